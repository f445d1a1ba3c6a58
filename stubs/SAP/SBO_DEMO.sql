-- Stand-in for an SAP Business One company database: the demo company of the SAP stand-in (SAPbobsCOM). The stand-in
-- runs this script in a new, empty database (setting SBO.CompanyDB, by default SBO_DEMO) when the database is missing.
-- Only the tables the salary add-on reads and writes, with the columns it names; a few rows.

-- The company: name, country, local currency, program version, colour (BoFormBackColors, 0 = standard).
CREATE TABLE OADM (CompnyName VARCHAR(100) NOT NULL, Country VARCHAR(3) NOT NULL, MainCurncy VARCHAR(3) NOT NULL,
    Version INT NOT NULL, Color INT NOT NULL);
INSERT INTO OADM VALUES ('Muster Handels AG', 'CH', 'CHF', 930000, 0);

-- The company's address.
CREATE TABLE ADM1 (Street VARCHAR(100), ZipCode VARCHAR(20), City VARCHAR(100));
INSERT INTO ADM1 VALUES ('Marktgasse 12', '3011', 'Bern');

-- Users, with the language of their client (a BoSuppLangs name).
CREATE TABLE OUSR (USERID INT NOT NULL PRIMARY KEY, USER_CODE VARCHAR(25) NOT NULL, U_NAME VARCHAR(155), Language VARCHAR(20));
INSERT INTO OUSR VALUES (1, 'manager', 'Manager', 'ln_German');

-- Posting periods, one a month, from five years before the year the database is made to five years after it.
CREATE TABLE OFPR (AbsEntry INT NOT NULL PRIMARY KEY, Code VARCHAR(20) NOT NULL, F_RefDate DATETIME NOT NULL, T_RefDate DATETIME NOT NULL);
INSERT INTO OFPR (AbsEntry, Code, F_RefDate, T_RefDate)
    WITH RECURSIVE m (n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM m WHERE n < 131)
    SELECT n + 1, DATE_FORMAT(DATE_ADD(MAKEDATE(YEAR(CURDATE()) - 5, 1), INTERVAL n MONTH), '%Y-%m'),
        DATE_ADD(MAKEDATE(YEAR(CURDATE()) - 5, 1), INTERVAL n MONTH),
        LAST_DAY(DATE_ADD(MAKEDATE(YEAR(CURDATE()) - 5, 1), INTERVAL n MONTH))
    FROM m;

-- Chart of accounts: Postable 'Y' is an active account that takes postings, 'N' a title or an inactive account.
CREATE TABLE OACT (AcctCode VARCHAR(15) NOT NULL PRIMARY KEY, AcctName VARCHAR(100) NOT NULL, Postable CHAR(1) NOT NULL);
INSERT INTO OACT VALUES
    ('1000', 'Kasse', 'Y'),
    ('1020', 'Bank', 'Y'),
    ('1090', 'Lohndurchlaufkonto', 'Y'),
    ('2000', 'Kurzfristiges Fremdkapital', 'N'),
    ('2270', 'Sozialversicherungen', 'Y'),
    ('2271', 'Unfallversicherung', 'Y'),
    ('2279', 'Quellensteuer', 'Y'),
    ('5000', 'Lohnaufwand', 'Y'),
    ('5700', 'Sozialversicherungsaufwand', 'Y'),
    ('5800', 'Uebriger Personalaufwand (inaktiv)', 'N');

-- Cost centres (profit centres) with their dimension.
CREATE TABLE OOCR (OcrCode VARCHAR(8) NOT NULL PRIMARY KEY, OcrName VARCHAR(30) NOT NULL, DimCode INT NOT NULL);
INSERT INTO OOCR VALUES ('100', 'Verwaltung', 1), ('300', 'Verkauf', 1), ('400', 'Projekte', 2);

-- Employees.
CREATE TABLE OHEM (empID INT NOT NULL PRIMARY KEY, firstName VARCHAR(50), lastName VARCHAR(50), homeStreet VARCHAR(100),
    homeBlock VARCHAR(100), homeZip VARCHAR(20), homeCity VARCHAR(100), homeTel VARCHAR(20), mobile VARCHAR(20),
    email VARCHAR(100), birthDate DATETIME, sex CHAR(1), startDate DATETIME, termDate DATETIME);
INSERT INTO OHEM VALUES
    (100, 'Anna', 'Muster', 'Seestrasse 5', '', '3600', 'Thun', '031 555 10 10', '', 'anna.muster@example.ch',
        '1980-04-12', 'F', '2015-03-01', NULL),
    (200, 'Hans', 'Meier', 'Bahnhofweg 3', '', '3011', 'Bern', '', '079 555 20 20', '', '1969-07-21', 'M', '2010-05-01', NULL);

-- Journal entries and their lines.
CREATE TABLE OJDT (TransId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, RefDate DATETIME NOT NULL, DueDate DATETIME NOT NULL,
    TaxDate DATETIME NOT NULL, Memo VARCHAR(50));
CREATE TABLE JDT1 (TransId INT NOT NULL, Line_ID INT NOT NULL, Account VARCHAR(15) NOT NULL, Debit DECIMAL(19, 6) NOT NULL,
    Credit DECIMAL(19, 6) NOT NULL, LineMemo VARCHAR(50), ProfitCode VARCHAR(8), OcrCode2 VARCHAR(8), OcrCode3 VARCHAR(8),
    OcrCode4 VARCHAR(8), ContraAct VARCHAR(15), PRIMARY KEY (TransId, Line_ID));
