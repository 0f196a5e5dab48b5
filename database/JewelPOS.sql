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
  City_Id INT NOT NULL DEFAULT 0,
  Address TEXT,
  ShopName VARCHAR(100),
  CareOf VARCHAR(50),
  Agent_Id INT NOT NULL DEFAULT 0,
  Commission DOUBLE NOT NULL DEFAULT 0,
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

CREATE VIEW vw_GetCities AS SELECT City_Id AS Id, Name FROM tbl_City //

CREATE VIEW vw_GetUserType AS SELECT UserType_Id AS Id, Name FROM tbl_UserType //

CREATE PROCEDURE sp_GetUsersTypeWise(IN p_UserType_Id INT)
BEGIN
  SELECT UserProfile_Id, Name, Mobile, sUser_Id
  FROM tbl_UserProfile
  WHERE UserType_Id = p_UserType_Id AND isActive = 1
  ORDER BY Name;
END //

-- -2: the mobile number is taken; -3: the user name is taken; else the new UserProfile_Id.
-- The user name is the short name when one is given, else the mobile number, which is also the
-- first password. An agent's Agent_Id holds its own UserProfile_Id.
CREATE PROCEDURE sp_InsertUserProfile(IN p_Name VARCHAR(50), IN p_Mobile VARCHAR(20), IN p_Landline VARCHAR(20),
  IN p_City_Id INT, IN p_Address TEXT, IN p_CareOf VARCHAR(50), IN p_Agent_Id INT, IN p_Commission DOUBLE,
  IN p_Image VARCHAR(200), IN p_UserType_Id INT, IN p_CreatedBy INT, IN p_CreatedByUserType INT,
  IN p_ShopName VARCHAR(100), IN p_ShortName VARCHAR(100))
BEGIN
  DECLARE v_User VARCHAR(100) DEFAULT COALESCE(NULLIF(TRIM(p_ShortName), ''), p_Mobile);
  IF EXISTS (SELECT 1 FROM tbl_UserProfile WHERE Mobile = p_Mobile) THEN
    SELECT -2 AS Result, 'Duplicate Mobile Number' AS Message;
  ELSEIF EXISTS (SELECT 1 FROM tbl_UserProfile WHERE sUser_Id = v_User) THEN
    SELECT -3 AS Result, 'Duplicate sUserId/Username' AS Message;
  ELSE
    INSERT INTO tbl_UserProfile (Name, Mobile, Landline, City_Id, Address, ShopName, CareOf, Agent_Id, Commission,
      Image, UserType_Id, sUser_Id, Password, CreatedBy)
    VALUES (p_Name, p_Mobile, p_Landline, COALESCE(p_City_Id, 0), p_Address, p_ShopName, p_CareOf, COALESCE(p_Agent_Id, 0),
      COALESCE(p_Commission, 0), p_Image, p_UserType_Id, v_User, p_Mobile, p_CreatedBy);
    UPDATE tbl_UserProfile SET Agent_Id = UserProfile_Id WHERE UserProfile_Id = LAST_INSERT_ID() AND UserType_Id = 3;
    SELECT LAST_INSERT_ID() AS Result, 'Record Submitted Successfully' AS Message;
  END IF;
END //

CREATE PROCEDURE sp_UpdateUserProfile(IN p_UserProfile_Id INT, IN p_Name VARCHAR(50), IN p_Mobile VARCHAR(20),
  IN p_Landline VARCHAR(20), IN p_City_Id INT, IN p_Address TEXT, IN p_CareOf VARCHAR(50), IN p_Agent_Id INT,
  IN p_Commission DOUBLE, IN p_Image VARCHAR(200), IN p_UserType_Id INT, IN p_ModifiedBy VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_UserProfile WHERE Mobile = p_Mobile AND UserProfile_Id <> p_UserProfile_Id) THEN
    SELECT -2 AS Result, 'Duplicate Mobile Number' AS Message;
  ELSE
    UPDATE tbl_UserProfile
    SET Name = p_Name, Mobile = p_Mobile, Landline = p_Landline, City_Id = COALESCE(p_City_Id, 0), Address = p_Address,
      CareOf = p_CareOf, Agent_Id = IF(p_UserType_Id = 3, p_UserProfile_Id, COALESCE(p_Agent_Id, 0)),
      Commission = COALESCE(p_Commission, 0), Image = p_Image, UserType_Id = p_UserType_Id,
      ModifiedBy = p_ModifiedBy, ModifiedOn = NOW()
    WHERE UserProfile_Id = p_UserProfile_Id;
    SELECT p_UserProfile_Id AS Result, 'Record Submitted Successfully' AS Message;
  END IF;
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
  ('Account', 'Accounts', 'Account/accounts.aspx'),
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

-- ---------------------------------------------------------------- staff access: roles and allowed jewellers (issue 11)
CREATE TABLE tbl_AllowJeweller (
  AllowJeweller_Id INT AUTO_INCREMENT PRIMARY KEY,
  UserProfile_Id INT NOT NULL,   -- the salesman
  Jeweller_Id INT NOT NULL,
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(50),
  ModifiedOn DATETIME
);

DELIMITER //

CREATE PROCEDURE sp_GetUnAssignedRole(IN p_UserProfile_Id INT)
BEGIN
  SELECT p.Page_Id AS Id, p.Name
  FROM tbl_Pages p
  WHERE NOT EXISTS (SELECT 1 FROM tbl_RoleMember r WHERE r.Page_Id = p.Page_Id AND r.UserProfile_Id = p_UserProfile_Id)
  ORDER BY p.Section, p.Page_Id;
END //

CREATE PROCEDURE sp_GetAssignedUserRole(IN p_UserProfile_Id INT)
BEGIN
  SELECT r.RoleMember_Id, p.Name AS Page, p.Section, IF(r.isActive = 1, 'Active', 'Deactive') AS Status
  FROM tbl_RoleMember r JOIN tbl_Pages p ON p.Page_Id = r.Page_Id
  WHERE r.UserProfile_Id = p_UserProfile_Id
  ORDER BY p.Section, p.Page_Id;
END //

CREATE PROCEDURE spAssignRole(IN p_Page_Id INT, IN p_UserProfile_Id INT, IN p_CreatedBy VARCHAR(50))
BEGIN
  IF COALESCE(p_Page_Id, 0) <= 0 OR COALESCE(p_UserProfile_Id, 0) <= 0 THEN
    SELECT 0 AS Result, 'Please select the user and the page' AS Message;
  ELSEIF EXISTS (SELECT 1 FROM tbl_RoleMember r WHERE r.Page_Id = p_Page_Id AND r.UserProfile_Id = p_UserProfile_Id) THEN
    SELECT -1 AS Result, 'This page is already assigned to the user' AS Message;
  ELSE
    INSERT INTO tbl_RoleMember (Page_Id, UserProfile_Id, CreatedBy) VALUES (p_Page_Id, p_UserProfile_Id, p_CreatedBy);
    SELECT LAST_INSERT_ID() AS Result, 'Role Assigned Successfully' AS Message;
  END IF;
END //

CREATE PROCEDURE sp_UpdateAssignRole(IN p_RoleMember_Id INT, IN p_RoleStatus TINYINT(1), IN p_ModifiedBy VARCHAR(50))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tbl_RoleMember r WHERE r.RoleMember_Id = p_RoleMember_Id) THEN
    SELECT 0 AS Result, 'Role not found' AS Message;
  ELSE
    UPDATE tbl_RoleMember r SET r.isActive = p_RoleStatus, r.ModifiedBy = p_ModifiedBy, r.ModifiedOn = NOW()
    WHERE r.RoleMember_Id = p_RoleMember_Id;
    SELECT p_RoleMember_Id AS Result, IF(p_RoleStatus = 1, 'Role Activated', 'Role Deactivated') AS Message;
  END IF;
END //

CREATE PROCEDURE sp_GetUnAssignedJeweller(IN p_UserProfile_Id INT)
BEGIN
  SELECT u.UserProfile_Id AS Id, u.Name
  FROM tbl_UserProfile u
  WHERE u.UserType_Id = 2 AND u.isActive = 1
    AND NOT EXISTS (SELECT 1 FROM tbl_AllowJeweller a WHERE a.Jeweller_Id = u.UserProfile_Id AND a.UserProfile_Id = p_UserProfile_Id)
  ORDER BY u.Name;
END //

CREATE PROCEDURE GET_Assigned_Jewellers(IN p_User_Profile_Id INT)
BEGIN
  SELECT a.AllowJeweller_Id, u.Name, IF(a.isActive = 1, 'Active', 'Deactive') AS Status
  FROM tbl_AllowJeweller a JOIN tbl_UserProfile u ON u.UserProfile_Id = a.Jeweller_Id
  WHERE a.UserProfile_Id = p_User_Profile_Id
  ORDER BY u.Name;
END //

CREATE PROCEDURE sp_AssignJewellerToSaleman(IN p_UserProfile_Id INT, IN p_Jeweller_Id INT, IN p_CreatedBy VARCHAR(50))
BEGIN
  IF COALESCE(p_UserProfile_Id, 0) <= 0 OR COALESCE(p_Jeweller_Id, 0) <= 0 THEN
    SELECT 0 AS Result, 'Please select the sales person and the jeweller' AS Message;
  ELSEIF EXISTS (SELECT 1 FROM tbl_AllowJeweller a WHERE a.UserProfile_Id = p_UserProfile_Id AND a.Jeweller_Id = p_Jeweller_Id) THEN
    SELECT -1 AS Result, 'This jeweller is already assigned to the sales person' AS Message;
  ELSE
    INSERT INTO tbl_AllowJeweller (UserProfile_Id, Jeweller_Id, CreatedBy) VALUES (p_UserProfile_Id, p_Jeweller_Id, p_CreatedBy);
    SELECT LAST_INSERT_ID() AS Result, 'Jeweller Assigned Successfully' AS Message;
  END IF;
END //

CREATE PROCEDURE sp_UpdateAssignJeweller(IN p_AllowJeweller_Id INT, IN p_RoleStatus TINYINT(1), IN p_ModifiedBy VARCHAR(50))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tbl_AllowJeweller a WHERE a.AllowJeweller_Id = p_AllowJeweller_Id) THEN
    SELECT 0 AS Result, 'Jeweller assignment not found' AS Message;
  ELSE
    UPDATE tbl_AllowJeweller a SET a.isActive = p_RoleStatus, a.ModifiedBy = p_ModifiedBy, a.ModifiedOn = NOW()
    WHERE a.AllowJeweller_Id = p_AllowJeweller_Id;
    SELECT p_AllowJeweller_Id AS Result, IF(p_RoleStatus = 1, 'Jeweller Activated', 'Jeweller Deactivated') AS Message;
  END IF;
END //

DELIMITER ;
