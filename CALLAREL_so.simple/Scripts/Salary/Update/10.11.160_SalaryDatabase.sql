-- Update of a salary database from version 10.11.152 to 10.11.160: the archive of the salary
-- declarations (Brirelio) and the users' screen settings (UserSettings).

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

UPDATE `DatabaseVersion` SET `Version` = '10.11.160';
