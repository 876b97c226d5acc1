-- Schema of the inventory database JKTTDB for the SQL Server stand-in: only the tables and columns the suite names.
CREATE TABLE IF NOT EXISTS rItem (ItemIDN INTEGER PRIMARY KEY, UPC NVARCHAR(20), Name NVARCHAR(100), Price DECIMAL(19,4), DepartmentIDN INTEGER, OnHand DECIMAL(19,4));
CREATE TABLE IF NOT EXISTS rList (ListIDN INTEGER PRIMARY KEY, Name NVARCHAR(100));
CREATE TABLE IF NOT EXISTS tEmployee (EmployeeIDN INTEGER PRIMARY KEY, FirstName NVARCHAR(50), LastName NVARCHAR(50), Password NVARCHAR(50));
