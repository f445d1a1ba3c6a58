-- Salary database of one mandate, schema version 10.11.160. Run inside the new, empty database
-- (SalaryDatabase.CreateEmptyDatabase); update scripts for older databases are in Update/.
-- Every period-bound table keys its rows by Period, yyMMddyyMMdd (for example 240101241231).

CREATE TABLE `Bancs` (
    `BancID` INT NOT NULL AUTO_INCREMENT,
    `Period` VARCHAR(12) NOT NULL,
    `Name` VARCHAR(100) NULL,
    `Address` VARCHAR(100) NULL,
    `PostalCode` VARCHAR(10) NULL,
    `City` VARCHAR(60) NULL,
    `IBAN` VARCHAR(40) NULL,
    `BIC` VARCHAR(15) NULL,
    `ISO20022` TINYINT(1) NULL,
    `PostalAccount` VARCHAR(20) NULL,
    `PostalTax` VARCHAR(20) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`BancID`, `Period`)
);

CREATE TABLE `Brirelio` (
    `RequestId` INT NOT NULL AUTO_INCREMENT,
    `Period` VARCHAR(12) NOT NULL,
    `FromDate` DATETIME NULL,
    `ToDate` DATETIME NULL,
    `TransmissionDate` DATETIME NULL,
    `AcceptedState` TINYINT(1) NULL,
    `CompletedDomains` LONGTEXT NULL,
    `RequestFile` LONGTEXT NULL,
    `ResponseFile` LONGTEXT NULL,
    `ResponseID` VARCHAR(100) NULL,
    `SubstituteOf` VARCHAR(20) NULL,
    `SubstitutedBy` VARCHAR(200) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`RequestId`, `Period`)
);

CREATE TABLE `CodeList` (
    `CodeId` INT NOT NULL AUTO_INCREMENT,
    `Period` VARCHAR(12) NOT NULL,
    `CodeType` VARCHAR(30) NULL,
    `Description` VARCHAR(200) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`CodeId`, `Period`)
);

CREATE TABLE `Contributions` (
    `Period` VARCHAR(12) NOT NULL,
    `ContributionType` VARCHAR(20) NOT NULL,
    `Description` VARCHAR(100) NULL,
    `Value` DECIMAL(28,10) NULL,
    `ValueSecond` DECIMAL(28,10) NULL,
    `MinWage` DECIMAL(28,10) NULL,
    `MaxWage` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`Period`, `ContributionType`)
);

CREATE TABLE `Employees` (
    `EmployeeID` INT NOT NULL AUTO_INCREMENT,
    `Period` VARCHAR(12) NOT NULL,
    `EmployeeNumber` VARCHAR(20) NULL,
    `FirstName` VARCHAR(50) NULL,
    `LastName` VARCHAR(50) NULL,
    `AdressLine1` VARCHAR(100) NULL,
    `AdressLine2` VARCHAR(100) NULL,
    `AdressLine5` VARCHAR(100) NULL,
    `PostalCode` VARCHAR(10) NULL,
    `City` VARCHAR(60) NULL,
    `Phone` VARCHAR(30) NULL,
    `CellPhone` VARCHAR(30) NULL,
    `Email` VARCHAR(100) NULL,
    `Birthday` DATETIME NULL,
    `Sex` VARCHAR(1) NULL,
    `CivilState` VARCHAR(5) NULL,
    `Nationality` VARCHAR(5) NULL,
    `Language` VARCHAR(2) NULL,
    `AHVNumber` VARCHAR(20) NULL,
    `SVNumber` VARCHAR(20) NULL,
    `EntryDate` DATETIME NULL,
    `RetireDate` DATETIME NULL,
    `Department` INT NULL,
    `Head` VARCHAR(50) NULL,
    `Model` TINYINT(1) NULL,
    `CurrentlyPayed` TINYINT(1) NULL,
    `Trainee` TINYINT(1) NULL,
    `Activity` VARCHAR(10) NULL,
    `EducationLevel` VARCHAR(10) NULL,
    `ProfessionalPosition` VARCHAR(10) NULL,
    `RequiredCapabilities` VARCHAR(10) NULL,
    `ResidencePermit` VARCHAR(10) NULL,
    `WageForm` VARCHAR(10) NULL,
    `HoursPerWeek` DECIMAL(28,10) NULL,
    `LessonsPerWeek` DECIMAL(28,10) NULL,
    `ChildrenCheques` TINYINT(1) NULL,
    `ExpenseGuidance52` TINYINT(1) NULL,
    `ExpenseRegulation` TINYINT(1) NULL,
    `ExpenseRegulationCanton` VARCHAR(2) NULL,
    `ExpenseRegulationDate` DATETIME NULL,
    `FreeTransport` TINYINT(1) NULL,
    `IncomesApproved` TINYINT(1) NULL,
    `IncomesApprovedCanton` VARCHAR(2) NULL,
    `IncomesApprovedDate` DATETIME NULL,
    `IncomesInterdiction` TINYINT(1) NULL,
    `IncomesNotQuoted` TINYINT(1) NULL,
    `IncomesNotValuable` TINYINT(1) NULL,
    `IncomesRights` TINYINT(1) NULL,
    `IncomesThirdParties` TINYINT(1) NULL,
    `IncomesThirdPartiesName` VARCHAR(100) NULL,
    `LunchCheques` TINYINT(1) NULL,
    `OtherIncomes` TINYINT(1) NULL,
    `Relocation` TINYINT(1) NULL,
    `RelocationAmount` DECIMAL(28,10) NULL,
    `Remarks` LONGTEXT NULL,
    `SingleParent` TINYINT(1) NULL,
    `VeichleClarify` TINYINT(1) NULL,
    `VeichleRegulation` TINYINT(1) NULL,
    `VeichleRegulationCanton` VARCHAR(2) NULL,
    `VeichleRegulationDate` DATETIME NULL,
    `Title` VARCHAR(30) NULL,
    `Origin` VARCHAR(60) NULL,
    `BVGNumber` VARCHAR(30) NULL,
    `Notes` LONGTEXT NULL,
    `Picture` LONGBLOB NULL,
    `CertificateRental` TINYINT(1) NULL DEFAULT 0,
    `Expatriates` TINYINT(1) NULL DEFAULT 0,
    `TravelCharges` TINYINT(1) NULL DEFAULT 0,
    `Charges` VARCHAR(200) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EmployeeID`, `Period`)
);

CREATE TABLE `EmployeesAccountDistribution` (
    `AccountDistributionID` INT NOT NULL AUTO_INCREMENT,
    `EmployeeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `WageTypeID` INT NULL,
    `DebitAccount` VARCHAR(30) NULL,
    `CreditAccount` VARCHAR(30) NULL,
    `Percentage` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`AccountDistributionID`, `Period`)
);

CREATE TABLE `EmployeesBancs` (
    `EmployeeBancID` INT NOT NULL AUTO_INCREMENT,
    `EmployeeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Method` VARCHAR(2) NULL,
    `Amount` DECIMAL(28,10) NULL,
    `Cash` TINYINT(1) NULL,
    `BancName` VARCHAR(100) NULL,
    `BancZip` VARCHAR(10) NULL,
    `BancCity` VARCHAR(60) NULL,
    `IBAN` VARCHAR(40) NULL,
    `Bic` VARCHAR(15) NULL,
    `PostalAccount` VARCHAR(20) NULL,
    `PaymentReference` VARCHAR(100) NULL,
    `BeneficiaryName` VARCHAR(100) NULL,
    `BeneficiaryAddress` VARCHAR(100) NULL,
    `BeneficiaryStreet` VARCHAR(100) NULL,
    `BeneficiaryBuildingNumber` VARCHAR(20) NULL,
    `BeneficiaryZip` VARCHAR(10) NULL,
    `BeneficiaryCity` VARCHAR(60) NULL,
    `BeneficiaryCountry` VARCHAR(2) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EmployeeBancID`, `Period`)
);

CREATE TABLE `EmployeesChildren` (
    `ChildID` INT NOT NULL AUTO_INCREMENT,
    `EmployeeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Name` VARCHAR(100) NULL,
    `Birthday` DATETIME NULL,
    `Expiry` DATETIME NULL,
    `Notes` LONGTEXT NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`ChildID`, `Period`)
);

CREATE TABLE `EmployeesCostCentreDistribution` (
    `EmployeeID` INT NOT NULL,
    `CodeId` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Percentage` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EmployeeID`, `CodeId`, `Period`)
);

CREATE TABLE `EmployeesEvents` (
    `EventID` INT NOT NULL AUTO_INCREMENT,
    `EmployeeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `FromDate` DATETIME NULL,
    `ToDate` DATETIME NULL,
    `Notes` LONGTEXT NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EventID`, `Period`)
);

CREATE TABLE `EmployeesMutations` (
    `EmployeeID` INT NOT NULL,
    `Suffix` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `FromDate` DATETIME NULL,
    `ToDate` DATETIME NULL,
    `MutationType` VARCHAR(20) NULL,
    `ChangeReason` VARCHAR(50) NULL,
    `AHVCode` VARCHAR(2) NULL,
    `ALVCode` VARCHAR(2) NULL,
    `UVGCode` VARCHAR(2) NULL,
    `UVGCat` VARCHAR(2) NULL,
    `BVGCode` VARCHAR(5) NULL,
    `KTGCode` VARCHAR(5) NULL,
    `UVGZCode1` VARCHAR(5) NULL,
    `UVGZCode2` VARCHAR(5) NULL,
    `WithHoldCat` VARCHAR(5) NULL,
    `WithHoldCode` VARCHAR(20) NULL,
    `WorkingCanton` VARCHAR(2) NULL,
    `WorkplaceCity` VARCHAR(60) NULL,
    `WorkplaceZip` VARCHAR(10) NULL,
    `ResidenceCanton` VARCHAR(2) NULL,
    `ResidenceZip` VARCHAR(10) NULL,
    `ResidenceCity` VARCHAR(60) NULL,
    `OccupationGrade` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EmployeeID`, `Suffix`, `Period`)
);

CREATE TABLE `EmployeesWageTypes` (
    `EmployeeID` INT NOT NULL,
    `WageTypeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Quantity` DECIMAL(28,10) NULL,
    `Base` DECIMAL(28,10) NULL,
    `ToPrint` TINYINT(1) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EmployeeID`, `WageTypeID`, `Period`)
);

CREATE TABLE `Entries` (
    `EmployeeID` INT NOT NULL,
    `WageTypeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Suffix` INT NOT NULL,
    `Valuta` DATETIME NOT NULL,
    `BookingDate` DATETIME NULL,
    `Quantity` DECIMAL(28,10) NULL,
    `Base` DECIMAL(28,10) NULL,
    `Operator` DECIMAL(28,10) NULL,
    `Result` DECIMAL(28,10) NULL,
    `MinMax` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`EmployeeID`, `WageTypeID`, `Period`, `Suffix`, `Valuta`)
);

CREATE TABLE `EntriesFinancialAccounting` (
    `LineID` INT NOT NULL AUTO_INCREMENT,
    `Period` VARCHAR(12) NOT NULL,
    `Valuta` DATETIME NULL,
    `VoucherNumber` VARCHAR(30) NULL,
    `EmployeeId` INT NULL,
    `EmployeeNumber` VARCHAR(20) NULL,
    `WageTypeId` INT NULL,
    `WageTypeNumber` VARCHAR(10) NULL,
    `WageTypeDescription` VARCHAR(100) NULL,
    `Description` VARCHAR(200) NULL,
    `Debit` VARCHAR(30) NULL,
    `Credit` VARCHAR(30) NULL,
    `CostCentreDebit` INT NULL,
    `CostCentreCredit` INT NULL,
    `Amount` DECIMAL(28,10) NULL,
    `Balance` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`LineID`)
);

CREATE TABLE `Insurances` (
    `InsuranceType` VARCHAR(20) NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `CompanyName` VARCHAR(100) NULL,
    `AddressLine1` VARCHAR(100) NULL,
    `AddressLine2` VARCHAR(100) NULL,
    `PostalCode` VARCHAR(10) NULL,
    `City` VARCHAR(60) NULL,
    `CustomerID` VARCHAR(30) NULL,
    `ContractID` VARCHAR(30) NULL,
    `InsuranceID` VARCHAR(30) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`InsuranceType`, `Period`)
);

CREATE TABLE `ReportTemplates` (
    `Name` VARCHAR(50) NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Report` LONGTEXT NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`Name`, `Period`)
);

CREATE TABLE `Texts` (
    `PostingDate` DATETIME NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `TextType` VARCHAR(20) NOT NULL,
    `FieldText` LONGTEXT NULL,
    `Field1` VARCHAR(200) NULL,
    `Field2` VARCHAR(200) NULL,
    `Field3` VARCHAR(200) NULL,
    `Field4` VARCHAR(200) NULL,
    `Field5` VARCHAR(200) NULL,
    `Field6` VARCHAR(200) NULL,
    `Field7` VARCHAR(200) NULL,
    `Field8` VARCHAR(200) NULL,
    `Field9` VARCHAR(200) NULL,
    `Field10` VARCHAR(200) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`PostingDate`, `Period`, `TextType`)
);

CREATE TABLE `WageTypeCumulations` (
    `WageTypeID` INT NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `Cumulative` INT NOT NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`WageTypeID`, `Period`, `Cumulative`)
);

CREATE TABLE `WageTypes` (
    `WageTypeID` INT NOT NULL AUTO_INCREMENT,
    `Period` VARCHAR(12) NOT NULL,
    `WageTypeNumber` VARCHAR(10) NULL,
    `Description` VARCHAR(100) NULL,
    `ExplanationNote` LONGTEXT NULL,
    `Classification` VARCHAR(5) NULL,
    `InsuranceCategory` VARCHAR(10) NULL,
    `StatisticCategory` VARCHAR(10) NULL,
    `WageCertificate` VARCHAR(10) NULL,
    `SignNumber` VARCHAR(1) NULL,
    `SignBase` VARCHAR(1) NULL,
    `Operator` DECIMAL(28,10) NULL,
    `Min` DECIMAL(28,10) NULL,
    `Max` DECIMAL(28,10) NULL,
    `BaseWageType` INT NULL,
    `Debit` VARCHAR(30) NULL,
    `Credit` VARCHAR(30) NULL,
    `CostCenter` INT NULL,
    `CostDebit` TINYINT(1) NULL,
    `Round` TINYINT(1) NULL,
    `ProRata` TINYINT(1) NULL,
    `ResetWT` TINYINT(1) NULL,
    `AuxiliaryWT` TINYINT(1) NULL,
    `EmptyLines` INT NULL,
    `PrintWT` TINYINT(1) NULL,
    `PrintOnReports` TINYINT(1) NULL,
    `PrintNumber` TINYINT(1) NULL,
    `PrintDescription` TINYINT(1) NULL,
    `PrintBase` TINYINT(1) NULL,
    `PrintSignNumber` TINYINT(1) NULL,
    `PrintSignBase` TINYINT(1) NULL,
    `PrintOperator` TINYINT(1) NULL,
    `PrintResult` TINYINT(1) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`WageTypeID`, `Period`)
);

CREATE TABLE `WithHoldTaxes` (
    `TaxCode` VARCHAR(20) NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `MonthlyLimit` DECIMAL(28,10) NOT NULL,
    `CantonID` VARCHAR(2) NULL,
    `TaxPercentage` DECIMAL(28,10) NULL,
    PRIMARY KEY (`TaxCode`, `Period`, `MonthlyLimit`)
);

CREATE TABLE `WithholdStatus` (
    `CantonID` VARCHAR(2) NOT NULL,
    `Period` VARCHAR(12) NOT NULL,
    `CantonName` VARCHAR(60) NULL,
    `IssueDate` DATETIME NULL,
    `Commission1` DECIMAL(28,10) NULL,
    `Commission2` DECIMAL(28,10) NULL,
    `MinValue1` DECIMAL(28,10) NULL,
    `MinValue2` DECIMAL(28,10) NULL,
    `MaxValue1` DECIMAL(28,10) NULL,
    `MaxValue2` DECIMAL(28,10) NULL,
    `MutationDate` DATETIME NULL,
    `UserID` VARCHAR(20) NULL,
    PRIMARY KEY (`CantonID`, `Period`)
);

CREATE TABLE `WorkingTable` (
    `Description` VARCHAR(100) NOT NULL,
    `Value` LONGTEXT NULL,
    PRIMARY KEY (`Description`)
);

CREATE TABLE `UserSettings` (
    `UserID` VARCHAR(20) NOT NULL,
    `NameSpace` VARCHAR(200) NOT NULL,
    `Object` VARCHAR(200) NOT NULL,
    `Setting` VARCHAR(200) NOT NULL,
    `Value` LONGTEXT NULL,
    PRIMARY KEY (`UserID`, `NameSpace`, `Object`, `Setting`)
);

CREATE TABLE `DatabaseVersion` (
    `Version` VARCHAR(20) NOT NULL
);

INSERT INTO `DatabaseVersion` (`Version`) VALUES ('10.11.160');
