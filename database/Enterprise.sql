-- Enterprise applications: the database, for MariaDB, which stands in here for the SQL Server
-- that the BRIRIVEX and VELTAVIO data layers were written for. It creates the database, the login
-- the site and the tests use, the tables, every stored procedure the data objects name, and a few
-- seed rows. Loading it again starts the database afresh.
-- Inside a procedure a parameter hides a column of the same name, so columns are qualified.

DROP DATABASE IF EXISTS enterprise;
CREATE DATABASE enterprise CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'enterprise'@'localhost' IDENTIFIED BY 'enterprise';
CREATE USER IF NOT EXISTS 'enterprise'@'127.0.0.1' IDENTIFIED BY 'enterprise';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'localhost';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'127.0.0.1';
USE enterprise;

CREATE TABLE Departments (DepartmentID INT AUTO_INCREMENT PRIMARY KEY, D_Caption VARCHAR(50) NOT NULL);
CREATE TABLE Positions (PositionID INT AUTO_INCREMENT PRIMARY KEY, P_Caption VARCHAR(50) NOT NULL);
CREATE TABLE Users (
  UserID INT AUTO_INCREMENT PRIMARY KEY,
  Fullname VARCHAR(100) NOT NULL,
  Email VARCHAR(100) NOT NULL UNIQUE,
  DepartmentID INT NOT NULL REFERENCES Departments (DepartmentID),
  PositionID INT NOT NULL REFERENCES Positions (PositionID),
  IsInternet BOOLEAN NOT NULL DEFAULT FALSE);
CREATE TABLE Roles (RoleID INT AUTO_INCREMENT PRIMARY KEY, Title VARCHAR(50) NOT NULL);
CREATE TABLE UserRoles (
  UserID INT NOT NULL REFERENCES Users (UserID),
  RoleID INT NOT NULL,
  PRIMARY KEY (UserID, RoleID),
  FOREIGN KEY (RoleID) REFERENCES Roles (RoleID) ON DELETE CASCADE);
CREATE TABLE CaseTypes (TypeID INT AUTO_INCREMENT PRIMARY KEY, Caption VARCHAR(50) NOT NULL);
CREATE TABLE Districts (DistrictID INT AUTO_INCREMENT PRIMARY KEY, Caption VARCHAR(50) NOT NULL);
CREATE TABLE NodeCategories (CategoryID INT AUTO_INCREMENT PRIMARY KEY, Caption VARCHAR(50) NOT NULL);
CREATE TABLE UITypes (TypeID INT AUTO_INCREMENT PRIMARY KEY, Caption VARCHAR(50) NOT NULL);
CREATE TABLE Nodes (
  NodeID INT AUTO_INCREMENT PRIMARY KEY,
  CategoryID INT NOT NULL,
  CaseTypeID INT NOT NULL,
  DistrictID INT NOT NULL,
  Caption VARCHAR(100) NOT NULL,
  LAN VARCHAR(50),
  WAN VARCHAR(50),
  UI VARCHAR(50),
  Services VARCHAR(200),
  IsOnline BOOLEAN NOT NULL DEFAULT FALSE);

DELIMITER //

-- Roles, users, departments and positions: usp_ names of both families' StoredProcedureNames.
CREATE PROCEDURE usp_AddRole(IN Title VARCHAR(50))
  INSERT INTO Roles (Title) VALUES (Title)//
CREATE PROCEDURE usp_DeleteRole(IN RoleID INT)
  DELETE FROM Roles WHERE Roles.RoleID = RoleID//
CREATE PROCEDURE usp_UpdateRole(IN RoleID INT, IN Title VARCHAR(50))
  UPDATE Roles SET Roles.Title = Title WHERE Roles.RoleID = RoleID//
CREATE PROCEDURE usp_ListRole()
  SELECT RoleID, Title FROM Roles ORDER BY RoleID//
CREATE PROCEDURE usp_GetSingleRole(IN RoleID INT)
  SELECT r.RoleID, r.Title FROM Roles r WHERE r.RoleID = RoleID//
CREATE PROCEDURE usp_GetRoleByUser(IN Email VARCHAR(100))
  SELECT r.Title AS RoleTitle
  FROM Roles r JOIN UserRoles ur ON ur.RoleID = r.RoleID JOIN Users u ON u.UserID = ur.UserID
  WHERE u.Email = Email ORDER BY r.RoleID//
CREATE PROCEDURE usp_ListUser()
  SELECT u.UserID, u.Fullname, u.DepartmentID, d.D_Caption, u.PositionID, p.P_Caption, u.IsInternet
  FROM Users u JOIN Departments d ON d.DepartmentID = u.DepartmentID JOIN Positions p ON p.PositionID = u.PositionID
  ORDER BY u.UserID//
CREATE PROCEDURE usp_ListDepartment()
  SELECT DepartmentID, D_Caption FROM Departments ORDER BY DepartmentID//
CREATE PROCEDURE usp_ListPosition()
  SELECT PositionID, P_Caption FROM Positions ORDER BY PositionID//

-- VELTAVIO's case types, districts, node categories and UI types: each Add selects the new id.
CREATE PROCEDURE usp_ListCaseTypes()
  SELECT TypeID, Caption FROM CaseTypes ORDER BY TypeID//
CREATE PROCEDURE usp_AddCaseType(IN Caption VARCHAR(50))
BEGIN
  INSERT INTO CaseTypes (Caption) VALUES (Caption);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE usp_DeleteCaseType(IN TypeID INT)
  DELETE FROM CaseTypes WHERE CaseTypes.TypeID = TypeID//
CREATE PROCEDURE usp_UpdateCaseType(IN TypeID INT, IN Caption VARCHAR(50))
  UPDATE CaseTypes SET CaseTypes.Caption = Caption WHERE CaseTypes.TypeID = TypeID//
CREATE PROCEDURE usp_GetSingleCaseType(IN TypeID INT)
  SELECT t.TypeID, t.Caption FROM CaseTypes t WHERE t.TypeID = TypeID//
CREATE PROCEDURE usp_ListDistricts()
  SELECT DistrictID, Caption FROM Districts ORDER BY DistrictID//
CREATE PROCEDURE usp_AddDistrict(IN Caption VARCHAR(50))
BEGIN
  INSERT INTO Districts (Caption) VALUES (Caption);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE usp_DeleteDistrict(IN DistrictID INT)
  DELETE FROM Districts WHERE Districts.DistrictID = DistrictID//
CREATE PROCEDURE usp_UpdateDistrict(IN DistrictID INT, IN Caption VARCHAR(50))
  UPDATE Districts SET Districts.Caption = Caption WHERE Districts.DistrictID = DistrictID//
CREATE PROCEDURE usp_GetSingleDistrict(IN DistrictID INT)
  SELECT t.DistrictID, t.Caption FROM Districts t WHERE t.DistrictID = DistrictID//
CREATE PROCEDURE usp_ListNodeCategories()
  SELECT CategoryID, Caption FROM NodeCategories ORDER BY CategoryID//
CREATE PROCEDURE usp_AddNodeCategory(IN Caption VARCHAR(50))
BEGIN
  INSERT INTO NodeCategories (Caption) VALUES (Caption);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE usp_DeleteNodeCategory(IN CategoryID INT)
  DELETE FROM NodeCategories WHERE NodeCategories.CategoryID = CategoryID//
CREATE PROCEDURE usp_UpdateNodeCategory(IN CategoryID INT, IN Caption VARCHAR(50))
  UPDATE NodeCategories SET NodeCategories.Caption = Caption WHERE NodeCategories.CategoryID = CategoryID//
CREATE PROCEDURE usp_GetSingleNodeCategory(IN CategoryID INT)
  SELECT t.CategoryID, t.Caption FROM NodeCategories t WHERE t.CategoryID = CategoryID//
CREATE PROCEDURE usp_ListUITypes()
  SELECT TypeID, Caption FROM UITypes ORDER BY TypeID//
CREATE PROCEDURE usp_AddUIType(IN Caption VARCHAR(50))
BEGIN
  INSERT INTO UITypes (Caption) VALUES (Caption);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE usp_DeleteUIType(IN TypeID INT)
  DELETE FROM UITypes WHERE UITypes.TypeID = TypeID//
CREATE PROCEDURE usp_UpdateUIType(IN TypeID INT, IN Caption VARCHAR(50))
  UPDATE UITypes SET UITypes.Caption = Caption WHERE UITypes.TypeID = TypeID//
CREATE PROCEDURE usp_GetSingleUIType(IN TypeID INT)
  SELECT t.TypeID, t.Caption FROM UITypes t WHERE t.TypeID = TypeID//

-- VELTAVIO's nodes: added, listed and deleted, never updated.
CREATE PROCEDURE usp_ListNodes()
  SELECT NodeID, CategoryID, CaseTypeID, DistrictID, Caption, LAN, WAN, UI, Services, IsOnline
  FROM Nodes ORDER BY NodeID//
CREATE PROCEDURE usp_AddNode(IN CategoryID INT, IN CaseTypeID INT, IN DistrictID INT, IN Caption VARCHAR(100),
  IN LAN VARCHAR(50), IN WAN VARCHAR(50), IN UI VARCHAR(50), IN Services VARCHAR(200), IN IsOnline BOOLEAN)
BEGIN
  INSERT INTO Nodes (CategoryID, CaseTypeID, DistrictID, Caption, LAN, WAN, UI, Services, IsOnline)
  VALUES (CategoryID, CaseTypeID, DistrictID, Caption, LAN, WAN, UI, Services, IsOnline);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE usp_DeleteNode(IN NodeID INT)
  DELETE FROM Nodes WHERE Nodes.NodeID = NodeID//
CREATE PROCEDURE usp_GetSingleNode(IN NodeID INT)
  SELECT n.NodeID, n.CategoryID, n.CaseTypeID, n.DistrictID, n.Caption, n.LAN, n.WAN, n.UI, n.Services, n.IsOnline
  FROM Nodes n WHERE n.NodeID = NodeID//

DELIMITER ;

-- Seed rows. The site's sign-in knows admin@enterprise.local, who holds the Administrators role.
INSERT INTO Departments (D_Caption) VALUES ('Information Technology'), ('Finance'), ('Operations');
INSERT INTO Positions (P_Caption) VALUES ('Manager'), ('Engineer'), ('Clerk');
INSERT INTO Users (Fullname, Email, DepartmentID, PositionID, IsInternet) VALUES
  ('Alice Admin', 'admin@enterprise.local', 1, 1, TRUE),
  ('Bob Builder', 'bob@enterprise.local', 1, 2, TRUE),
  ('Carol Counter', 'carol@enterprise.local', 2, 3, FALSE);
INSERT INTO Roles (Title) VALUES ('Administrators');
INSERT INTO UserRoles (UserID, RoleID) VALUES (1, 1);
