-- Mandates database, schema version 10.11.160: the list of mandates (clients) with their salary databases, the program's users,
-- their rights on each mandate and their settings. Run by CALLAREL.Data.Mandate.MandateDatabase.Create in the
-- new, empty database, with the parameter @Language (language of the administrator user 000).
CREATE TABLE [Mandates] (
    [MandateID] varchar(10) NOT NULL,
    [Name] varchar(100) NOT NULL,
    [AddressLine1] varchar(100) NULL,
    [AddressLine2] varchar(100) NULL,
    [Zip] varchar(10) NULL,
    [City] varchar(50) NULL,
    [Country] varchar(3) NULL,
    [Language] varchar(2) NOT NULL,
    [Currency] varchar(3) NOT NULL,
    [BUR] varchar(20) NULL,
    [UID] varchar(20) NULL,
    [ContractType] varchar(10) NULL,
    [HoursPerWeek] decimal(9,2) NULL,
    [LessonsPerWeek] decimal(9,2) NULL,
    [DBName] varchar(128) NOT NULL,
    [ExternalDBName] varchar(128) NULL,
    [SynchronizeExternalDB] boolean NULL,
    [LastProgramVersion] varchar(20) NULL,
    [Picture] longblob NULL,
    [MutationDate] datetime NOT NULL,
    [UserID] varchar(10) NOT NULL,
    PRIMARY KEY ([MandateID])
);

CREATE TABLE [Users] (
    [UserID] varchar(10) NOT NULL,
    [FirstName] varchar(50) NOT NULL,
    [LastName] varchar(50) NOT NULL,
    [Language] varchar(2) NOT NULL,
    [Password] varchar(100) NULL,
    [B1UserID] int NULL,
    [MutationDate] datetime NOT NULL,
    [MutationUserID] varchar(10) NOT NULL,
    PRIMARY KEY ([UserID])
);

CREATE TABLE [UserRights] (
    [UserID] varchar(10) NOT NULL,
    [MandateID] varchar(10) NOT NULL,
    [RightRule] varchar(20) NOT NULL,
    [ReadRight] boolean NOT NULL,
    [WriteRight] boolean NOT NULL,
    [MutationDate] datetime NOT NULL,
    [MutationUserID] varchar(10) NOT NULL,
    PRIMARY KEY ([UserID], [MandateID], [RightRule]),
    FOREIGN KEY ([UserID]) REFERENCES [Users] ([UserID]) ON DELETE CASCADE,
    FOREIGN KEY ([MandateID]) REFERENCES [Mandates] ([MandateID]) ON DELETE CASCADE ON UPDATE CASCADE
);

CREATE TABLE [UserSettings] (
    [UserID] varchar(10) NOT NULL,
    [NameSpace] varchar(100) NOT NULL,
    [Setting] varchar(100) NOT NULL,
    [Value] text NOT NULL,
    PRIMARY KEY ([UserID], [NameSpace], [Setting]),
    FOREIGN KEY ([UserID]) REFERENCES [Users] ([UserID]) ON DELETE CASCADE
);

CREATE TABLE [DatabaseVersion] (
    [Version] varchar(20) NOT NULL
);

INSERT INTO [DatabaseVersion] ([Version]) VALUES ('10.11.160');

-- The administrator, who holds the rights of every mandate.
INSERT INTO [Users] ([UserID], [FirstName], [LastName], [Language], [Password], [MutationDate], [MutationUserID])
VALUES ('000', 'CALLAREL', 'Administrator', @Language, '', CURRENT_TIMESTAMP, '000');
