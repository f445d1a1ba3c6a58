-- Update of a salary database from version 10.11.152 to 10.11.160: the archive of the salary
-- declarations (Brirelio), the users' screen settings (UserSettings), and the employees' fields of the
-- employee screen (title, origin, BVG number, notes, picture, wage certificate boxes) and of their change
-- records (postal code of the workplace).

CREATE TABLE IF NOT EXISTS `Brirelio` (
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

CREATE TABLE IF NOT EXISTS `UserSettings` (
    `UserID` VARCHAR(20) NOT NULL,
    `NameSpace` VARCHAR(200) NOT NULL,
    `Object` VARCHAR(200) NOT NULL,
    `Setting` VARCHAR(200) NOT NULL,
    `Value` LONGTEXT NULL,
    PRIMARY KEY (`UserID`, `NameSpace`, `Object`, `Setting`)
);

ALTER TABLE `Employees`
    ADD COLUMN IF NOT EXISTS `Title` VARCHAR(30) NULL,
    ADD COLUMN IF NOT EXISTS `Origin` VARCHAR(60) NULL,
    ADD COLUMN IF NOT EXISTS `BVGNumber` VARCHAR(30) NULL,
    ADD COLUMN IF NOT EXISTS `Notes` LONGTEXT NULL,
    ADD COLUMN IF NOT EXISTS `Picture` LONGBLOB NULL,
    ADD COLUMN IF NOT EXISTS `CertificateRental` TINYINT(1) NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS `Expatriates` TINYINT(1) NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS `TravelCharges` TINYINT(1) NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS `Charges` VARCHAR(200) NULL;

ALTER TABLE `EmployeesMutations`
    ADD COLUMN IF NOT EXISTS `WorkplaceZip` VARCHAR(10) NULL;

UPDATE `DatabaseVersion` SET `Version` = '10.11.160';
