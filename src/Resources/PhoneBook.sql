-- The empty database that Program.cs deploys from Properties.Resources.PhoneBook (a SQLite file behind the
-- Jet stand-in). Make it with: sqlite3 PhoneBook.mdb < PhoneBook.sql
-- Names compare and sort without case, as Jet's text does.
CREATE TABLE VersionInfo (Version TEXT);
INSERT INTO VersionInfo (Version) VALUES ('1.0.0.4');
CREATE TABLE ContactRank (ContactId INTEGER PRIMARY KEY,Rank INTEGER);
-- Source: '1' entered by hand, '2' imported from Outlook.
CREATE TABLE PhoneBook (ID INTEGER PRIMARY KEY AUTOINCREMENT, ContactName TEXT COLLATE NOCASE, TelHome TEXT,
    TelWork TEXT, TelMobile TEXT, TelOther TEXT, Source TEXT);
-- LogType: the PhoneLogMode value, 0 incoming, 1 outgoing, 2 missed.
CREATE TABLE CallLog (ID INTEGER PRIMARY KEY AUTOINCREMENT, CallerName TEXT COLLATE NOCASE, PhoneNumber TEXT,
    CallTime DATETIME, LogType INTEGER);
