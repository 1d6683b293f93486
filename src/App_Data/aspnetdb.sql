-- The membership database that Mono's SQLite membership and role providers read.
CREATE TABLE "Users" (
    "pId" char(36) NOT NULL PRIMARY KEY,
    "Username" nvarchar(255) NOT NULL,
    "ApplicationName" nvarchar(255) NOT NULL,
    "Email" nvarchar(128),
    "Comment" nvarchar(128),
    "Password" nvarchar(255) NOT NULL,
    "PasswordQuestion" nvarchar(255),
    "PasswordAnswer" nvarchar(255),
    "IsApproved" bit,
    "LastActivityDate" datetime,
    "LastLoginDate" datetime,
    "LastPasswordChangedDate" datetime,
    "CreationDate" datetime,
    "IsOnLine" bit,
    "IsLockedOut" bit,
    "LastLockedOutDate" datetime,
    "FailedPasswordAttemptCount" integer,
    "FailedPasswordAttemptWindowStart" datetime,
    "FailedPasswordAnswerAttemptCount" integer,
    "FailedPasswordAnswerAttemptWindowStart" datetime,
    UNIQUE ("Username", "ApplicationName")
);
CREATE TABLE "Roles" (
    "Rolename" nvarchar(255) NOT NULL,
    "ApplicationName" nvarchar(255) NOT NULL,
    PRIMARY KEY ("Rolename", "ApplicationName")
);
CREATE TABLE "UsersInRoles" (
    "Username" nvarchar(255) NOT NULL,
    "Rolename" nvarchar(255) NOT NULL,
    "ApplicationName" nvarchar(255) NOT NULL,
    PRIMARY KEY ("Username", "Rolename", "ApplicationName")
);
