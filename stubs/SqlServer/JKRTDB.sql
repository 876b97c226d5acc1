-- Schema of the POS database JKRTDB for the SQL Server stand-in: only the tables and columns the suite names.
CREATE TABLE IF NOT EXISTS qtActivePayment (InvoiceIDN INTEGER, InvoiceNumber NVARCHAR(20), PaymentTypeIDC NVARCHAR(2), Amount DECIMAL(19,4), CreateDate DATETIME);
CREATE TABLE IF NOT EXISTS qtActiveInvoice (InvoiceNumber NVARCHAR(20), Discount DECIMAL(19,4), Tax DECIMAL(19,4), Subtotal DECIMAL(19,4));
CREATE TABLE IF NOT EXISTS sPreference (PrefKey NVARCHAR(50), PrefValue NVARCHAR(255), ModifyDate DATETIME);
CREATE TABLE IF NOT EXISTS rStore (StoreID INTEGER);
CREATE TABLE IF NOT EXISTS tEmployee (EmployeeIDN INTEGER PRIMARY KEY, FirstName NVARCHAR(50));
CREATE TABLE IF NOT EXISTS tCustomer (BonusAmount DECIMAL(19,4), BonusAdjustment DECIMAL(19,4));
CREATE TABLE IF NOT EXISTS tInvoiceStat (InvoiceNumber NVARCHAR(20));
