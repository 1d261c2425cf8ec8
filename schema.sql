-- The one database of the scheduler, its tasks and the web site: sqlite3 valravia.db < schema.sql
-- Tables and columns are named after the entity classes and their properties.
CREATE TABLE Log (
    LogId INTEGER PRIMARY KEY AUTOINCREMENT,
    CreatedTime datetime NOT NULL,
    Verb nvarchar(10) NOT NULL,
    TaskName nvarchar(50) NOT NULL,
    Message text NOT NULL,
    Exception text
);
CREATE TABLE Email (
    EmailId INTEGER PRIMARY KEY AUTOINCREMENT,
    CreatedTime datetime NOT NULL,
    "From" nvarchar(50) NOT NULL,
    "To" nvarchar(2500) NOT NULL,
    Cc nvarchar(2500),
    Bcc nvarchar(2500),
    ReplyTo nvarchar(2500),
    Subject nvarchar(250) NOT NULL,
    Body nvarchar(5000) NOT NULL,
    IsSent bit NOT NULL DEFAULT 0,
    Priority int NOT NULL DEFAULT 0,
    SentTime datetime
);
CREATE TABLE ShelveInfo (
    ShelvesetId INTEGER PRIMARY KEY AUTOINCREMENT,
    Name text,
    Owner text,
    CreateTime datetime NOT NULL,
    Comment text,
    CodeReviewer text,
    IsApproved bit NOT NULL DEFAULT 0,
    ApplyComment text,
    IsCheck bit NOT NULL DEFAULT 0,
    IsApproverCheck bit NOT NULL DEFAULT 0,
    IsAlreadyCheckin bit NOT NULL DEFAULT 0,
    IsNeedFeedBackToAapplicant bit NOT NULL DEFAULT 0,
    IsAlreadyFeedBackToAapplicant bit NOT NULL DEFAULT 0,
    AddToSQLTime datetime NOT NULL
);
CREATE TABLE Employee (
    Alias text PRIMARY KEY NOT NULL,
    Name text NOT NULL,
    EnglishName text NOT NULL,
    Pinyin text NOT NULL,
    Email text NOT NULL
);
CREATE TABLE ChangesetInfo (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ShelvesetId int NOT NULL,
    FileName text,
    ChangeType text,
    LocalOrServerFolder text
);
CREATE TABLE WorkItemInfo (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ShelvesetId int NOT NULL,
    WorkItemId int NOT NULL,
    Title text
);
CREATE TABLE Constant (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name text,
    Value text
);
