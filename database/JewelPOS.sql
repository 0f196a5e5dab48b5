-- The JewelPOS database (MariaDB dialect): tables, views, procedures and seed rows.
-- Procedure parameters are named p_<Name>; the SQL Server stand-in matches them to @<Name>.
-- Writes answer one row (Result, Message): Result > 0 is success, 0 or less a refusal.
DROP DATABASE IF EXISTS JewelPOS;
CREATE DATABASE JewelPOS CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE JewelPOS;

-- ---------------------------------------------------------------- users, company, menu
CREATE TABLE tbl_UserType (
  UserType_Id INT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL
);

CREATE TABLE tbl_City (
  City_Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL
);

CREATE TABLE CompanyDetails (
  Company_Id INT AUTO_INCREMENT PRIMARY KEY,
  Company_Name VARCHAR(100) NOT NULL,
  Address VARCHAR(200),
  Phone VARCHAR(20)
);

CREATE TABLE tbl_UserProfile (
  UserProfile_Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL,
  Mobile VARCHAR(20) NOT NULL,
  Landline VARCHAR(20),
  City_Id INT,
  Address TEXT,
  ShopName VARCHAR(100),
  CareOf VARCHAR(50),
  Agent_Id INT,
  Commission DOUBLE,
  Image VARCHAR(200),
  UserType_Id INT NOT NULL,
  sUser_Id VARCHAR(100) NOT NULL,
  Password VARCHAR(100) NOT NULL,
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedBy VARCHAR(50),
  ModifiedOn DATETIME,
  ModifiedBy VARCHAR(50)
);

-- A menu page; a role is one page given to one user.
CREATE TABLE tbl_Pages (
  Page_Id INT AUTO_INCREMENT PRIMARY KEY,
  Section VARCHAR(50) NOT NULL,
  Name VARCHAR(50) NOT NULL,
  URL VARCHAR(200) NOT NULL
);

CREATE TABLE tbl_RoleMember (
  RoleMember_Id INT AUTO_INCREMENT PRIMARY KEY,
  Page_Id INT NOT NULL,
  UserProfile_Id INT NOT NULL,
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedBy VARCHAR(50),
  ModifiedOn DATETIME,
  ModifiedBy VARCHAR(50)
);

DELIMITER //

CREATE PROCEDURE identifyLogin(IN p_Username VARCHAR(20), IN p_Password VARCHAR(100))
BEGIN
  SELECT UserProfile_Id, UserType_Id, sUser_Id, Name
  FROM tbl_UserProfile
  WHERE Mobile = p_Username AND Password = p_Password AND isActive = 1;
END //

CREATE PROCEDURE sp_GetNavByUserRole(IN p_UserProfile_Id INT)
BEGIN
  SELECT p.Section, p.Name AS Page, p.URL
  FROM tbl_RoleMember r JOIN tbl_Pages p ON p.Page_Id = r.Page_Id
  WHERE r.UserProfile_Id = p_UserProfile_Id AND r.isActive = 1
  ORDER BY p.Section, p.Page_Id;
END //

DELIMITER ;

-- ---------------------------------------------------------------- seed rows
INSERT INTO tbl_UserType (UserType_Id, Name) VALUES
  (1, 'Supplier'), (2, 'Jeweller'), (3, 'Agent'), (4, 'Salesman'), (5, 'Administrator'), (6, 'Retailer');

INSERT INTO tbl_City (Name) VALUES ('Lahore'), ('Karachi'), ('Islamabad'), ('Faisalabad');

INSERT INTO CompanyDetails (Company_Name, Address, Phone) VALUES ('Garnodex Jewellers', 'Anarkali Bazaar, Lahore', '042-0000000');

INSERT INTO tbl_UserProfile (Name, Mobile, UserType_Id, sUser_Id, Password, CreatedBy)
VALUES ('Administrator', '03000000000', 5, 'admin', 'admin123', 'setup');

INSERT INTO tbl_Pages (Section, Name, URL) VALUES
  ('General', 'Dashboard', 'General/dashboard.aspx'),
  ('Account', 'Accounts', 'accounts.aspx'),
  ('Account', 'Role Management', 'Account/RoleManagement.aspx'),
  ('Account', 'Allow Jewellers', 'Account/Allow_Jewellers.aspx'),
  ('Account', 'Form Sample', 'Account/FormSample.aspx'),
  ('Account', 'Login', 'login.aspx'),
  ('Stock', 'Categories', 'stock/categories.aspx'),
  ('Stock', 'Add Stock', 'stock/add_stock.aspx'),
  ('Stock', 'Temporary Receipts', 'stock/transactions.aspx'),
  ('Stock', 'Confirmed Receipts', 'stock/StockConformTransaction.aspx'),
  ('Stock', 'Stock Return', 'stock/StockReturn.aspx'),
  ('Stock', 'Stock Details', 'stock/details.aspx'),
  ('Stock', 'Stock Check', 'stock/stockcheck.aspx'),
  ('Sales', 'Wholesale', 'sales/wholesale.aspx'),
  ('Sales', 'Wholesale Return', 'sales/wholesale_return.aspx'),
  ('Sales', 'Retail', 'sales/retail.aspx'),
  ('Sales', 'Retail Invoices', 'Sale/confirmretail.aspx'),
  ('Sales', 'Receipt', 'Sale/Receipt.aspx'),
  ('Sales', 'Order Advance', 'sales/orderadvance.aspx'),
  ('Sales', 'Sale Transactions', 'sales/transactions.aspx'),
  ('Ledger', 'Ledger Update', 'ledger/ledger_update.aspx'),
  ('Ledger', 'Ledger Details', 'ledger/GetLedgerDetails.aspx'),
  ('Ledger', 'Ledger Transactions', 'ledger/transactions.aspx'),
  ('Reporting', 'Today', 'reporting/today.aspx'),
  ('Reporting', 'Sales Report', 'reporting/sales.aspx'),
  ('Reporting', 'Stock Report', 'reporting/stock.aspx'),
  ('Reporting', 'Ledger Report', 'reporting/ledger.aspx'),
  ('Reporting', 'Profit and Loss', 'reporting/profitloss.aspx');

INSERT INTO tbl_RoleMember (Page_Id, UserProfile_Id, CreatedBy) SELECT Page_Id, 1, 'setup' FROM tbl_Pages;
