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

-- An Update without a new file sends an empty image name; the stored one stays.
CREATE PROCEDURE sp_UpdateUserProfile(IN p_UserProfile_Id INT, IN p_Name VARCHAR(50), IN p_Mobile VARCHAR(20),
  IN p_Landline VARCHAR(20), IN p_City_Id INT, IN p_Address TEXT, IN p_CareOf VARCHAR(50), IN p_Agent_Id INT,
  IN p_Commission DOUBLE, IN p_Image VARCHAR(200), IN p_UserType_Id INT, IN p_ShopName VARCHAR(100), IN p_ModifiedBy VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tbl_UserProfile WHERE Mobile = p_Mobile AND UserProfile_Id <> p_UserProfile_Id) THEN
    SELECT -2 AS Result, 'Duplicate Mobile Number' AS Message;
  ELSE
    UPDATE tbl_UserProfile
    SET Name = p_Name, Mobile = p_Mobile, Landline = p_Landline, City_Id = COALESCE(p_City_Id, 0), Address = p_Address,
      CareOf = p_CareOf, Agent_Id = IF(p_UserType_Id = 3, p_UserProfile_Id, COALESCE(p_Agent_Id, 0)),
      Commission = COALESCE(p_Commission, 0), Image = IF(COALESCE(p_Image, '') = '', Image, p_Image), UserType_Id = p_UserType_Id,
      ShopName = COALESCE(p_ShopName, ShopName), ModifiedBy = p_ModifiedBy, ModifiedOn = NOW()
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

-- ---------------------------------------------------------------- stock receiving
CREATE TABLE tbl_PoductCategory (
  PC_Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL,
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE tbl_Product (
  Product_Id INT AUTO_INCREMENT PRIMARY KEY,
  ProductCategory_Id INT NOT NULL,
  Name VARCHAR(50) NOT NULL,
  Karat VARCHAR(10) NOT NULL,
  isActive TINYINT(1) NOT NULL DEFAULT 1
);
-- A receipt of stock from a supplier: temporary until saved (Status 'Temporary' -> 'Confirmed'),
-- isDiscarded = 1 when discarded.
CREATE TABLE tbl_ProductReceive (
  PR_Id INT AUTO_INCREMENT PRIMARY KEY,
  Supplier_Id INT NOT NULL,
  InvoiceNumber VARCHAR(30) NOT NULL,
  ContactType VARCHAR(30),
  GoldRate INT,
  ReturnDate VARCHAR(30),
  StoneToGold TINYINT(1) NOT NULL DEFAULT 0,
  GrossWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  NetWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  TotalStoneWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  TotalStonePrice DECIMAL(18,0) NOT NULL DEFAULT 0,
  TotalPure DECIMAL(18,3) NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT 'Temporary',
  isDiscarded TINYINT(1) NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(50),
  ModifiedOn DATETIME
);
-- One received item; Barcode is its tag number. isReturned/ReturnedOn set by the stock return.
-- An item is available for sale while its receipt is not discarded, it is not returned, and no
-- active wholesale line (tbl_SaleDetail.isActive = 1) nor retail line of a not-deleted retail
-- invoice (tbl_RetailDetail.isActive = 1 and tbl_Retail.isActive = 1) holds it.
CREATE TABLE tbl_ProductReceivingDetail (
  PRD_Id INT AUTO_INCREMENT PRIMARY KEY,
  PR_Id INT NOT NULL,
  Product_Id INT NOT NULL,
  Barcode VARCHAR(20),
  Weight DECIMAL(18,3) NOT NULL DEFAULT 0,
  NetWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  IncludeStoneWeight TINYINT(1) NOT NULL DEFAULT 0,
  StoneWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  StonePrice INT NOT NULL DEFAULT 0,
  MotiWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  MotiPrice INT NOT NULL DEFAULT 0,
  DiamondWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  DiamondPrice INT NOT NULL DEFAULT 0,
  Ratti DECIMAL(18,3) NOT NULL DEFAULT 0,
  Pure DECIMAL(18,3) NOT NULL DEFAULT 0,
  Description TEXT,
  Image VARCHAR(200),
  isReturned TINYINT(1) NOT NULL DEFAULT 0,
  ReturnedOn VARCHAR(30),
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(50),
  ModifiedOn DATETIME
);

CREATE VIEW vw_GetProductCategory AS SELECT PC_Id AS Id, Name FROM tbl_PoductCategory WHERE isActive = 1;

DELIMITER //

-- An empty name adds nothing.
CREATE PROCEDURE Insert_Product_Category(IN p_Name VARCHAR(50), IN p_CreatedBy VARCHAR(50))
BEGIN
  IF TRIM(COALESCE(p_Name, '')) = '' THEN
    SELECT 0 AS Result, 'Please Enter Category Name' AS Message;
  ELSE
    INSERT INTO tbl_PoductCategory (Name, CreatedBy) VALUES (TRIM(p_Name), p_CreatedBy);
    SELECT LAST_INSERT_ID() AS Result, 'Category Added Successfully' AS Message;
  END IF;
END //

CREATE PROCEDURE sp_GetProducts(IN p_ProductCategory_Id INT)
BEGIN
  SELECT Product_Id, Name FROM tbl_Product WHERE ProductCategory_Id = p_ProductCategory_Id AND isActive = 1 ORDER BY Name;
END //

-- Adds one received item; PR_Id 0 first creates the temporary receipt. Result is the PR_Id.
-- The item's tag number (Barcode) is 100000 + its PRD_Id.
CREATE PROCEDURE sp_InsertProductRecevingdetail(IN p_PR_Id VARCHAR(50), IN p_Supplier_Id INT, IN p_InvoiceNumber VARCHAR(30),
  IN p_ContractType VARCHAR(30), IN p_Product_Id INT, IN p_Weight DECIMAL(18,3), IN p_IncludeStoneWeight TINYINT(1),
  IN p_StoneWeight DECIMAL(18,3), IN p_StronePrice INT, IN p_MotiWeight DECIMAL(18,3), IN p_MotiPrice INT,
  IN p_DiamondWeight DECIMAL(18,3), IN p_DiamondPrice INT, IN p_Ratti DECIMAL(18,3), IN p_Pure DECIMAL(18,3),
  IN p_Description TEXT, IN p_Image VARCHAR(200), IN p_CreatedBy VARCHAR(50))
BEGIN
  DECLARE v_PR_Id INT DEFAULT CAST(p_PR_Id AS SIGNED);
  IF v_PR_Id = 0 THEN
    INSERT INTO tbl_ProductReceive (Supplier_Id, InvoiceNumber, ContactType, CreatedBy)
    VALUES (p_Supplier_Id, '', p_ContractType, p_CreatedBy);
    SET v_PR_Id = LAST_INSERT_ID();
    UPDATE tbl_ProductReceive SET InvoiceNumber = CONCAT('PR-', LPAD(v_PR_Id, 6, '0')) WHERE PR_Id = v_PR_Id;
  END IF;
  INSERT INTO tbl_ProductReceivingDetail (PR_Id, Product_Id, Weight, NetWeight, IncludeStoneWeight, StoneWeight, StonePrice,
    MotiWeight, MotiPrice, DiamondWeight, DiamondPrice, Ratti, Pure, Description, Image, CreatedBy)
  VALUES (v_PR_Id, p_Product_Id, p_Weight, p_Weight - (p_MotiWeight + p_StoneWeight), COALESCE(p_IncludeStoneWeight, 0),
    p_StoneWeight, p_StronePrice, p_MotiWeight, p_MotiPrice, p_DiamondWeight, p_DiamondPrice, p_Ratti, p_Pure,
    p_Description, p_Image, p_CreatedBy);
  UPDATE tbl_ProductReceivingDetail SET Barcode = CAST(100000 + PRD_Id AS CHAR) WHERE PRD_Id = LAST_INSERT_ID();
  SELECT v_PR_Id AS Result, 'Record Added Successfully' AS Message;
END //

CREATE PROCEDURE sp_UpdateProductRecevingdetail(IN p_PRD_Id VARCHAR(50), IN p_Product_Id INT, IN p_Weight DECIMAL(18,3),
  IN p_IncludeStoneWeight TINYINT(1), IN p_StoneWeight DECIMAL(18,3), IN p_StonePrice INT, IN p_MotiWeight DECIMAL(18,3),
  IN p_MotiPrice INT, IN p_DiamondWeight DECIMAL(18,3), IN p_DiamondPrice INT, IN p_Ratti DECIMAL(18,3),
  IN p_Pure DECIMAL(18,3), IN p_Description TEXT, IN p_Image VARCHAR(200), IN p_ModifyBy VARCHAR(50))
BEGIN
  UPDATE tbl_ProductReceivingDetail
  SET Product_Id = p_Product_Id, Weight = p_Weight, NetWeight = p_Weight - (p_MotiWeight + p_StoneWeight),
    IncludeStoneWeight = COALESCE(p_IncludeStoneWeight, 0), StoneWeight = p_StoneWeight, StonePrice = p_StonePrice,
    MotiWeight = p_MotiWeight, MotiPrice = p_MotiPrice, DiamondWeight = p_DiamondWeight, DiamondPrice = p_DiamondPrice,
    Ratti = p_Ratti, Pure = p_Pure, Description = p_Description, Image = p_Image, ModifiedBy = p_ModifyBy, ModifiedOn = NOW()
  WHERE PRD_Id = CAST(p_PRD_Id AS SIGNED);
  IF ROW_COUNT() > 0 THEN
    SELECT CAST(p_PRD_Id AS SIGNED) AS Result, 'Record Updated Successfully' AS Message;
  ELSE
    SELECT 0 AS Result, 'Stock Item Not Found' AS Message;
  END IF;
END //

-- Table 0 the receipt's header; table 1 its items, then one row 'Total' with the sums.
CREATE PROCEDURE sp_GetProductReceived(IN p_PR_Id INT)
BEGIN
  SELECT pr.PR_Id, pr.Supplier_Id, u.Name AS SupplierName, pr.ContactType, pr.InvoiceNumber, pr.GoldRate, pr.ReturnDate,
    pr.StoneToGold, pr.GrossWeight, pr.NetWeight, pr.TotalStoneWeight, pr.TotalStonePrice, pr.TotalPure, pr.Status, pr.CreatedOn
  FROM tbl_ProductReceive pr LEFT JOIN tbl_UserProfile u ON u.UserProfile_Id = pr.Supplier_Id
  WHERE pr.PR_Id = p_PR_Id;
  SELECT * FROM (
    SELECT d.PRD_Id, d.Barcode, p.Name AS ProductName, d.Weight, d.NetWeight, d.StoneWeight, d.StonePrice, d.MotiWeight,
      d.MotiPrice, d.DiamondWeight, d.DiamondPrice, d.Ratti, d.Pure, d.Description
    FROM tbl_ProductReceivingDetail d JOIN tbl_Product p ON p.Product_Id = d.Product_Id
    WHERE d.PR_Id = p_PR_Id
    UNION ALL
    SELECT NULL, NULL, 'Total', SUM(d.Weight), SUM(d.NetWeight), SUM(d.StoneWeight), SUM(d.StonePrice), SUM(d.MotiWeight),
      SUM(d.MotiPrice), SUM(d.DiamondWeight), SUM(d.DiamondPrice), NULL, SUM(d.Pure), NULL
    FROM tbl_ProductReceivingDetail d
    WHERE d.PR_Id = p_PR_Id
  ) t ORDER BY t.PRD_Id IS NULL, t.PRD_Id;
END //

CREATE PROCEDURE sp_GetProductReceivingDetailById(IN p_PRD_Id INT)
BEGIN
  SELECT d.Weight, d.DiamondWeight, d.DiamondPrice, d.MotiWeight, d.MotiPrice, d.StoneWeight, d.StonePrice, d.Ratti, d.Pure,
    d.Description, p.ProductCategory_Id, d.Product_Id, d.PRD_Id
  FROM tbl_ProductReceivingDetail d JOIN tbl_Product p ON p.Product_Id = d.Product_Id
  WHERE d.PRD_Id = p_PRD_Id;
END //

-- Save: stores the gold rate, return date, stone-to-gold and totals, and confirms the receipt.
CREATE PROCEDURE sp_InsertProductReceive(IN p_PR_Id INT, IN p_Supplier_Id INT, IN p_ReturnDate VARCHAR(30), IN p_GoldRate INT,
  IN p_StoneToGold TINYINT(1), IN p_GrossWeight DECIMAL(18,3), IN p_NetWeight DECIMAL(18,3), IN p_TotalStoneWeight DECIMAL(18,3),
  IN p_TotalStonePrice DECIMAL(18,0), IN p_TotalPure DECIMAL(18,3), IN p_ModifiedBy VARCHAR(50))
BEGIN
  -- The totals are the sums of the receipt's lines; the page's running totals miss the lines of a resumed receipt.
  SELECT COALESCE(SUM(Weight), 0), COALESCE(SUM(NetWeight), 0), COALESCE(SUM(StoneWeight), 0), COALESCE(SUM(StonePrice), 0),
    COALESCE(SUM(Pure), 0)
  INTO p_GrossWeight, p_NetWeight, p_TotalStoneWeight, p_TotalStonePrice, p_TotalPure
  FROM tbl_ProductReceivingDetail WHERE PR_Id = p_PR_Id;
  UPDATE tbl_ProductReceive
  SET ReturnDate = p_ReturnDate, GoldRate = p_GoldRate, StoneToGold = COALESCE(p_StoneToGold, 0), GrossWeight = p_GrossWeight,
    NetWeight = p_NetWeight, TotalStoneWeight = p_TotalStoneWeight, TotalStonePrice = p_TotalStonePrice, TotalPure = p_TotalPure,
    Status = 'Confirmed', ModifiedBy = p_ModifiedBy, ModifiedOn = NOW()
  WHERE PR_Id = p_PR_Id AND isDiscarded = 0;
  IF ROW_COUNT() > 0 THEN
    SELECT p_PR_Id AS Result, 'Stock Added Sucessfully' AS Message;
  ELSE
    SELECT 0 AS Result, 'Receipt Not Found' AS Message;
  END IF;
END //

DELIMITER ;

INSERT INTO tbl_PoductCategory (Name, CreatedBy) VALUES ('Ring', 'setup'), ('Necklace', 'setup'), ('Bangle', 'setup');
INSERT INTO tbl_Product (ProductCategory_Id, Name, Karat) VALUES
  (1, 'Ladies Ring', '22K'), (1, 'Gents Ring', '21K'), (2, 'Gold Necklace', '22K'), (2, 'Bridal Set', '22K'),
  (3, 'Plain Bangle', '21K'), (3, 'Stone Bangle', '18K');

-- ---------------------------------------------------------------- stock lists and return
CREATE VIEW vw_GetTemporaryProductReceived AS
SELECT pr.PR_Id, pr.InvoiceNumber, u.Name AS SupplierName, pr.ContactType,
  COALESCE(SUM(d.Weight), 0) AS GrossWeight, COALESCE(SUM(d.NetWeight), 0) AS NetWeight, pr.CreatedOn
FROM tbl_ProductReceive pr
  LEFT JOIN tbl_UserProfile u ON u.UserProfile_Id = pr.Supplier_Id
  LEFT JOIN tbl_ProductReceivingDetail d ON d.PR_Id = pr.PR_Id
WHERE pr.Status = 'Temporary' AND pr.isDiscarded = 0
GROUP BY pr.PR_Id, pr.InvoiceNumber, u.Name, pr.ContactType, pr.CreatedOn;

CREATE VIEW vw_GetConformedProductReceived AS
SELECT pr.PR_Id, pr.InvoiceNumber, u.Name AS SupplierName, pr.ContactType, pr.GoldRate, pr.GrossWeight, pr.NetWeight,
  pr.TotalPure, pr.CreatedOn
FROM tbl_ProductReceive pr LEFT JOIN tbl_UserProfile u ON u.UserProfile_Id = pr.Supplier_Id
WHERE pr.Status = 'Confirmed' AND pr.isDiscarded = 0;

DELIMITER //

CREATE PROCEDURE sp_DiscardProductReceived(IN p_PR_Id INT, IN p_ModifiedBy VARCHAR(50))
BEGIN
  UPDATE tbl_ProductReceive SET isDiscarded = 1, ModifiedBy = p_ModifiedBy, ModifiedOn = NOW()
  WHERE PR_Id = p_PR_Id AND isDiscarded = 0;
  IF ROW_COUNT() > 0 THEN
    SELECT p_PR_Id AS Result, 'Invoice Discarded Successfully' AS Message;
  ELSE
    SELECT 0 AS Result, 'Invoice Not Found' AS Message;
  END IF;
END //

-- The item with that tag while it is available (vw_AvailableProduct, with the retail tables).
CREATE PROCEDURE sp_GetProductusingBarcode(IN p_Barcode VARCHAR(20))
BEGIN
  SELECT d.PRD_Id, d.Product_Id, p.Name AS ProductName, d.Pure, d.Weight, d.NetWeight, d.DiamondWeight, d.DiamondPrice,
    d.MotiWeight, d.MotiPrice, d.StoneWeight, d.StonePrice, d.Ratti, d.Description, p.Karat
  FROM vw_AvailableProduct d JOIN tbl_Product p ON p.Product_Id = d.Product_Id
  WHERE d.Barcode = p_Barcode;
END //

-- Marks an item returned to its supplier on the given date.
CREATE PROCEDURE sp_ReturnProduct(IN p_PRD_Id INT, IN p_ReturnDate VARCHAR(30), IN p_ModifiedBy VARCHAR(50))
BEGIN
  UPDATE tbl_ProductReceivingDetail SET isReturned = 1, ReturnedOn = p_ReturnDate, ModifiedBy = p_ModifiedBy, ModifiedOn = NOW()
  WHERE PRD_Id = p_PRD_Id AND isReturned = 0;
  IF ROW_COUNT() > 0 THEN
    SELECT p_PRD_Id AS Result, 'Stock Returned Successfully' AS Message;
  ELSE
    SELECT 0 AS Result, 'Stock Item Not Found' AS Message;
  END IF;
END //

DELIMITER ;

-- ---------------------------------------------------------------- ledger
CREATE TABLE tbl_Ledger (
  Ledger_Id INT AUTO_INCREMENT PRIMARY KEY,
  UserProfile_Id INT NOT NULL,
  Cash_In DECIMAL(18,0) NOT NULL DEFAULT 0,
  Cash_Out DECIMAL(18,0) NOT NULL DEFAULT 0,
  Gold_In DECIMAL(18,3) NOT NULL DEFAULT 0,
  Gold_Out DECIMAL(18,3) NOT NULL DEFAULT 0,
  Description TEXT,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //

-- The amounts arrive as the page's text; an empty one counts as 0. 0: no such account.
CREATE PROCEDURE insertledger(IN p_UserProfile_Id INT, IN p_Cash_In VARCHAR(50), IN p_Cash_Out VARCHAR(50),
  IN p_Gold_In VARCHAR(50), IN p_Gold_Out VARCHAR(50), IN p_Dsecription TEXT, IN p_CreatedBy VARCHAR(50))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tbl_UserProfile u WHERE u.UserProfile_Id = p_UserProfile_Id) THEN
    SELECT 0 AS Result, 'Please Select Account' AS Message;
  ELSE
    INSERT INTO tbl_Ledger (UserProfile_Id, Cash_In, Cash_Out, Gold_In, Gold_Out, Description, CreatedBy)
    VALUES (p_UserProfile_Id, COALESCE(NULLIF(TRIM(p_Cash_In), ''), 0), COALESCE(NULLIF(TRIM(p_Cash_Out), ''), 0),
      COALESCE(NULLIF(TRIM(p_Gold_In), ''), 0), COALESCE(NULLIF(TRIM(p_Gold_Out), ''), 0), p_Dsecription, p_CreatedBy);
    SELECT LAST_INSERT_ID() AS Result, 'Record Submitted Successfully' AS Message;
  END IF;
END //

-- An account's entries, oldest first.
CREATE PROCEDURE GetLedgerDetail(IN p_Userprofile_Id INT)
BEGIN
  SELECT l.CreatedOn AS Date, l.Description, l.Cash_In, l.Cash_Out, l.Gold_In, l.Gold_Out
  FROM tbl_Ledger l
  WHERE l.UserProfile_Id = p_Userprofile_Id
  ORDER BY l.CreatedOn, l.Ledger_Id;
END //

DELIMITER ;

-- ---------------------------------------------------------------- staff access: roles and allowed jewellers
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

-- ---------------------------------------------------------------- wholesale
CREATE TABLE tbl_Sale (
  Sale_Id INT AUTO_INCREMENT PRIMARY KEY,
  UserProfile_Id INT NOT NULL,
  InvoiceNumber VARCHAR(30) NOT NULL,
  SaleType VARCHAR(20),
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(50),
  ModifiedOn DATETIME
);
CREATE TABLE tbl_SaleDetail (
  SD_Id INT AUTO_INCREMENT PRIMARY KEY,
  Sale_Id INT NOT NULL,
  PRD_Id INT NOT NULL,
  Product_Id INT NOT NULL,
  Weight DECIMAL(18,3) NOT NULL DEFAULT 0,
  NetWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  StoneWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  StonePrice INT NOT NULL DEFAULT 0,
  MotiWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  MotiPrice INT NOT NULL DEFAULT 0,
  DiamondWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  DiamondPrice INT NOT NULL DEFAULT 0,
  Polish DECIMAL(18,3) NOT NULL DEFAULT 0,
  Ratti DECIMAL(18,3) NOT NULL DEFAULT 0,
  Pure DECIMAL(18,3) NOT NULL DEFAULT 0,
  Description TEXT,
  Image VARCHAR(200),
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //

-- Adds one item to a wholesale; Sale_Id 0 first creates the sale for the jeweller. Result is the Sale_Id.
CREATE PROCEDURE sp_InsertSaleDetail(IN p_Sale_Id VARCHAR(50), IN p_PRD_Id VARCHAR(50), IN p_UserProfile_Id INT,
  IN p_InvoiceNumber VARCHAR(30), IN p_SaleType VARCHAR(20), IN p_Product_Id INT, IN p_Weight DECIMAL(18,3),
  IN p_StoneWeight DECIMAL(18,3), IN p_StonePrice INT, IN p_MotiWeight DECIMAL(18,3), IN p_MotiPrice INT,
  IN p_DiamondWeight DECIMAL(18,3), IN p_DiamondPrice INT, IN p_Description TEXT, IN p_Image VARCHAR(200),
  IN p_CreatedBy VARCHAR(50), IN p_Polish DECIMAL(18,3), IN p_Pure DECIMAL(18,3), IN p_Ratti DECIMAL(18,3))
BEGIN
  DECLARE v_Sale_Id INT DEFAULT CAST(p_Sale_Id AS SIGNED);
  IF v_Sale_Id = 0 THEN
    INSERT INTO tbl_Sale (UserProfile_Id, InvoiceNumber, SaleType, CreatedBy) VALUES (p_UserProfile_Id, '', p_SaleType, p_CreatedBy);
    SET v_Sale_Id = LAST_INSERT_ID();
    UPDATE tbl_Sale SET InvoiceNumber = CONCAT('WS-', LPAD(v_Sale_Id, 6, '0')) WHERE Sale_Id = v_Sale_Id;
  END IF;
  INSERT INTO tbl_SaleDetail (Sale_Id, PRD_Id, Product_Id, Weight, NetWeight, StoneWeight, StonePrice, MotiWeight, MotiPrice,
    DiamondWeight, DiamondPrice, Polish, Ratti, Pure, Description, Image, CreatedBy)
  VALUES (v_Sale_Id, CAST(p_PRD_Id AS SIGNED), p_Product_Id, p_Weight, p_Weight - (p_MotiWeight + p_StoneWeight), p_StoneWeight,
    p_StonePrice, p_MotiWeight, p_MotiPrice, p_DiamondWeight, p_DiamondPrice, COALESCE(p_Polish, 0), p_Ratti, p_Pure,
    p_Description, p_Image, p_CreatedBy);
  SELECT v_Sale_Id AS Result, 'Record Added Successfully' AS Message;
END //

-- Table 0 the sale's header; table 1 its active lines, then one row 'Total' with the sums.
CREATE PROCEDURE sp_GetSaleInvoice(IN p_Sale_Id INT)
BEGIN
  SELECT s.Sale_Id, s.InvoiceNumber, s.UserProfile_Id, u.Name AS JewellerName, s.SaleType, s.CreatedOn
  FROM tbl_Sale s LEFT JOIN tbl_UserProfile u ON u.UserProfile_Id = s.UserProfile_Id
  WHERE s.Sale_Id = p_Sale_Id;
  SELECT * FROM (
    SELECT sd.SD_Id, sd.PRD_Id, p.Name AS ProductName, sd.Weight, sd.NetWeight, sd.StoneWeight, sd.StonePrice, sd.MotiWeight,
      sd.MotiPrice, sd.DiamondWeight, sd.DiamondPrice, sd.Ratti, sd.Pure
    FROM tbl_SaleDetail sd JOIN tbl_Product p ON p.Product_Id = sd.Product_Id
    WHERE sd.Sale_Id = p_Sale_Id AND sd.isActive = 1
    UNION ALL
    SELECT NULL, NULL, 'Total', SUM(sd.Weight), SUM(sd.NetWeight), SUM(sd.StoneWeight), SUM(sd.StonePrice), SUM(sd.MotiWeight),
      SUM(sd.MotiPrice), SUM(sd.DiamondWeight), SUM(sd.DiamondPrice), NULL, SUM(sd.Pure)
    FROM tbl_SaleDetail sd
    WHERE sd.Sale_Id = p_Sale_Id AND sd.isActive = 1
  ) t ORDER BY t.SD_Id IS NULL, t.SD_Id;
END //

CREATE PROCEDURE sp_GetSaleDetailById(IN p_SaleDetail_Id INT)
BEGIN
  SELECT sd.Weight, sd.DiamondWeight, sd.DiamondPrice, sd.MotiWeight, sd.MotiPrice, sd.StoneWeight, sd.StonePrice, sd.PRD_Id
  FROM tbl_SaleDetail sd
  WHERE sd.SD_Id = p_SaleDetail_Id;
END //

DELIMITER ;

-- ---------------------------------------------------------------- retail sale and receipt
-- isSaved = 1 once Save Invoice stored it; isActive = 0 when deleted.
CREATE TABLE tbl_Retail (
  Retail_Id INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber VARCHAR(30) NOT NULL,
  Customer_Id INT NOT NULL DEFAULT 0,
  Name VARCHAR(50),
  Mobile VARCHAR(50),
  Email VARCHAR(50),
  TotalCash DECIMAL(18,0) NOT NULL DEFAULT 0,
  Recivedcash DECIMAL(18,0) NOT NULL DEFAULT 0,
  BalCash DECIMAL(18,0) NOT NULL DEFAULT 0,
  isSaved TINYINT(1) NOT NULL DEFAULT 0,
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy VARCHAR(50),
  ModifiedOn DATETIME
);
CREATE TABLE tbl_RetailDetail (
  RD_Id INT AUTO_INCREMENT PRIMARY KEY,
  Retail_Id INT NOT NULL,
  PRD_Id INT NOT NULL,
  Product_Id INT NOT NULL,
  ArticleNumber VARCHAR(20) NOT NULL,
  Karat VARCHAR(10),
  RatePerGram DECIMAL(18,0) NOT NULL DEFAULT 0,
  Weight DECIMAL(18,3) NOT NULL DEFAULT 0,
  StoneWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  StonePrice INT NOT NULL DEFAULT 0,
  MotiWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  MotiPrice INT NOT NULL DEFAULT 0,
  DiamondWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  DiamondPrice INT NOT NULL DEFAULT 0,
  Polish DECIMAL(18,3) NOT NULL DEFAULT 0,
  NetWeight DECIMAL(18,3) NOT NULL DEFAULT 0,
  MakingCharges DECIMAL(18,0) NOT NULL DEFAULT 0,
  Discount DECIMAL(18,0) NOT NULL DEFAULT 0,
  GoldCost DECIMAL(18,0) NOT NULL DEFAULT 0,
  NetPrice DECIMAL(18,0) NOT NULL DEFAULT 0,
  Description TEXT,
  Image VARCHAR(200),
  isActive TINYINT(1) NOT NULL DEFAULT 1,
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The items that can still be sold: their receipt not discarded, not returned, and no active
-- wholesale line nor retail line of a not-deleted invoice holding them.
CREATE VIEW vw_AvailableProduct AS
SELECT d.* FROM tbl_ProductReceivingDetail d JOIN tbl_ProductReceive pr ON pr.PR_Id = d.PR_Id
WHERE pr.isDiscarded = 0 AND d.isReturned = 0
    AND NOT EXISTS (SELECT 1 FROM tbl_SaleDetail sd WHERE sd.PRD_Id = d.PRD_Id AND sd.isActive = 1)
    AND NOT EXISTS (SELECT 1 FROM tbl_RetailDetail rd JOIN tbl_Retail r ON r.Retail_Id = rd.Retail_Id WHERE rd.PRD_Id = d.PRD_Id AND rd.isActive = 1 AND r.isActive = 1);

DELIMITER //

-- Adds the item with that tag to the invoice; Retail_Id 0 first creates the invoice header with
-- its number. Result is the Retail_Id. 0: no available item has that tag (vw_AvailableProduct).
CREATE PROCEDURE sp_InsertRetailDetail(IN p_Retail_Id VARCHAR(50), IN p_InvoiceNumber VARCHAR(30), IN p_Product_Id INT,
  IN p_Weight DECIMAL(18,3), IN p_StoneWeight DECIMAL(18,3), IN p_StonePrice INT, IN p_MotiWeight DECIMAL(18,3),
  IN p_MotiPrice INT, IN p_Makingcharges DECIMAL(18,3), IN p_Description TEXT, IN p_Image VARCHAR(200),
  IN p_CreatedBy VARCHAR(50), IN p_Polish DECIMAL(18,3), IN p_Discount DECIMAL(18,3), IN p_ArticleNumber VARCHAR(20),
  IN p_DiamondWeight DECIMAL(18,3), IN p_DiamondPrice INT, IN p_Karat VARCHAR(10), IN p_NetWeight DECIMAL(18,3),
  IN p_NetPrice DECIMAL(18,3), IN p_RatePerGram VARCHAR(50), IN p_GoldCost VARCHAR(50))
BEGIN
  DECLARE v_Retail_Id INT DEFAULT CAST(p_Retail_Id AS SIGNED);
  DECLARE v_PRD_Id INT DEFAULT NULL;
  SELECT d.PRD_Id INTO v_PRD_Id FROM vw_AvailableProduct d WHERE d.Barcode = p_ArticleNumber;
  IF v_PRD_Id IS NULL THEN
    SELECT 0 AS Result, 'Item Not Available' AS Message;
  ELSE
    IF v_Retail_Id = 0 THEN
      INSERT INTO tbl_Retail (InvoiceNumber, CreatedBy) VALUES ('', p_CreatedBy);
      SET v_Retail_Id = LAST_INSERT_ID();
      UPDATE tbl_Retail SET InvoiceNumber = CONCAT('RS-', LPAD(v_Retail_Id, 6, '0')) WHERE Retail_Id = v_Retail_Id;
    END IF;
    INSERT INTO tbl_RetailDetail (Retail_Id, PRD_Id, Product_Id, ArticleNumber, Karat, RatePerGram, Weight, StoneWeight,
      StonePrice, MotiWeight, MotiPrice, DiamondWeight, DiamondPrice, Polish, NetWeight, MakingCharges, Discount, GoldCost,
      NetPrice, Description, Image, CreatedBy)
    VALUES (v_Retail_Id, v_PRD_Id, p_Product_Id, p_ArticleNumber, p_Karat, ROUND(CAST(p_RatePerGram AS DECIMAL(18,3))),
      p_Weight, p_StoneWeight, p_StonePrice, p_MotiWeight, p_MotiPrice, p_DiamondWeight, p_DiamondPrice, p_Polish, p_NetWeight,
      ROUND(p_Makingcharges), ROUND(p_Discount), ROUND(CAST(p_GoldCost AS DECIMAL(18,3))), ROUND(p_NetPrice), p_Description,
      p_Image, p_CreatedBy);
    SELECT v_Retail_Id AS Result, 'Item Added Successfully' AS Message;
  END IF;
END //

-- The invoice's lines, then one row 'Total' carrying the sums in NetWeight and NetPrice.
CREATE PROCEDURE sp_GetRetailDetail(IN p_Retail_Id INT)
BEGIN
  SELECT * FROM (
    SELECT rd.RD_Id, rd.ArticleNumber, p.Name AS ProductName, rd.Karat, rd.Weight, rd.NetWeight, rd.RatePerGram,
      rd.GoldCost, rd.MakingCharges, rd.Discount, rd.NetPrice
    FROM tbl_RetailDetail rd JOIN tbl_Product p ON p.Product_Id = rd.Product_Id
    WHERE rd.Retail_Id = p_Retail_Id AND rd.isActive = 1
    UNION ALL
    SELECT NULL, NULL, 'Total', NULL, SUM(rd.Weight), SUM(rd.NetWeight), NULL, SUM(rd.GoldCost), SUM(rd.MakingCharges),
      SUM(rd.Discount), SUM(rd.NetPrice)
    FROM tbl_RetailDetail rd
    WHERE rd.Retail_Id = p_Retail_Id AND rd.isActive = 1
  ) t ORDER BY t.RD_Id IS NULL, t.RD_Id;
END //

-- Save Invoice: the customer (0 for a walk-in) or the walk-in's name, contact and cash; marks it saved.
CREATE PROCEDURE sp_InsertRetailSale(IN p_Retail_Id INT, IN p_Customer_Id INT, IN p_Name VARCHAR(50), IN p_Email VARCHAR(50),
  IN p_Mobile VARCHAR(50), IN p_TotalAmount VARCHAR(50), IN p_ReceiveCash VARCHAR(50), IN p_BalCash VARCHAR(50),
  IN p_ModifiedBy VARCHAR(50))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tbl_Retail r WHERE r.Retail_Id = p_Retail_Id AND r.isActive = 1) THEN
    SELECT 0 AS Result, 'Please Add Items to the Invoice' AS Message;
  ELSE
    UPDATE tbl_Retail r
    SET r.Customer_Id = COALESCE(p_Customer_Id, 0), r.Name = p_Name, r.Email = p_Email, r.Mobile = p_Mobile,
      r.TotalCash = ROUND(CAST(COALESCE(NULLIF(TRIM(p_TotalAmount), ''), 0) AS DECIMAL(18,3))),
      r.Recivedcash = ROUND(CAST(COALESCE(NULLIF(TRIM(p_ReceiveCash), ''), 0) AS DECIMAL(18,3))),
      r.BalCash = ROUND(CAST(COALESCE(NULLIF(TRIM(p_BalCash), ''), 0) AS DECIMAL(18,3))),
      r.isSaved = 1, r.ModifiedBy = p_ModifiedBy, r.ModifiedOn = NOW()
    WHERE r.Retail_Id = p_Retail_Id;
    SELECT p_Retail_Id AS Result, 'Invoice Saved Successfully' AS Message;
  END IF;
END //

-- The receipt: one row per line with the invoice's fields.
CREATE PROCEDURE sp_GetRetailSaleById(IN p_Retail_Id INT)
BEGIN
  SELECT r.Retail_Id, r.InvoiceNumber, r.Name, r.Mobile, r.Email, p.Name AS Product, rd.Karat, rd.RatePerGram,
    1 AS Qunatity, rd.Weight, rd.StoneWeight, rd.MotiWeight, rd.Polish, rd.DiamondWeight, rd.NetWeight, rd.Image,
    rd.GoldCost, rd.MakingCharges, rd.StonePrice, rd.MotiPrice, rd.DiamondPrice, rd.Discount, rd.NetPrice,
    r.TotalCash, r.Recivedcash AS RecivedCash, r.BalCash, rd.ArticleNumber, r.CreatedOn
  FROM tbl_Retail r
    JOIN tbl_RetailDetail rd ON rd.Retail_Id = r.Retail_Id
    JOIN tbl_Product p ON p.Product_Id = rd.Product_Id
  WHERE r.Retail_Id = p_Retail_Id AND r.isActive = 1 AND rd.isActive = 1
  ORDER BY rd.RD_Id;
END //

DELIMITER ;

-- ---------------------------------------------------------------- retail invoices
DELIMITER //

-- The saved, not deleted invoices made on those days, then a totals row whose Retail_Id is 99999.
CREATE PROCEDURE sp_GetRetailDateWise(IN p_From VARCHAR(30), IN p_To VARCHAR(30))
BEGIN
  SELECT * FROM (
    SELECT r.Retail_Id, r.CreatedOn, r.InvoiceNumber, r.Name,
      (SELECT COALESCE(SUM(rd.Weight), 0) FROM tbl_RetailDetail rd WHERE rd.Retail_Id = r.Retail_Id AND rd.isActive = 1) AS Weight,
      r.TotalCash
    FROM tbl_Retail r
    WHERE r.isSaved = 1 AND r.isActive = 1 AND DATE(r.CreatedOn) BETWEEN p_From AND p_To
    UNION ALL
    SELECT 99999, NULL, '', 'Total',
      (SELECT COALESCE(SUM(rd.Weight), 0) FROM tbl_RetailDetail rd JOIN tbl_Retail r ON r.Retail_Id = rd.Retail_Id
       WHERE rd.isActive = 1 AND r.isSaved = 1 AND r.isActive = 1 AND DATE(r.CreatedOn) BETWEEN p_From AND p_To),
      (SELECT COALESCE(SUM(r.TotalCash), 0) FROM tbl_Retail r
       WHERE r.isSaved = 1 AND r.isActive = 1 AND DATE(r.CreatedOn) BETWEEN p_From AND p_To)
  ) t ORDER BY t.Retail_Id = 99999, t.Retail_Id;
END //

-- Deletes an invoice: it leaves the lists and its items are available again.
CREATE PROCEDURE sp_DeleteRetail(IN p_Retail_Id VARCHAR(10), IN p_ModifyBy VARCHAR(50))
BEGIN
  UPDATE tbl_Retail SET isActive = 0, ModifiedBy = p_ModifyBy, ModifiedOn = NOW()
  WHERE Retail_Id = CAST(p_Retail_Id AS SIGNED) AND isActive = 1;
  IF ROW_COUNT() > 0 THEN
    SELECT CAST(p_Retail_Id AS SIGNED) AS Result, 'Invoice Deleted Successfully' AS Message;
  ELSE
    SELECT 0 AS Result, 'Invoice Not Found' AS Message;
  END IF;
END //

-- Table 0 the invoice's header; table 1 its lines, as sp_GetRetailDetail gives them.
CREATE PROCEDURE sp_GetRetailSale(IN p_Retail_Id VARCHAR(50))
BEGIN
  SELECT r.Retail_Id, r.InvoiceNumber, r.Customer_Id, r.Name, r.Mobile, r.Email, r.Recivedcash, r.BalCash, r.TotalCash
  FROM tbl_Retail r
  WHERE r.Retail_Id = CAST(p_Retail_Id AS SIGNED) AND r.isActive = 1;
  CALL sp_GetRetailDetail(CAST(p_Retail_Id AS SIGNED));
END //

DELIMITER ;
