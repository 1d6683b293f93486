-- The survey database: one table for each entity set of Models/SweetSurveyModel.ssdl.
CREATE TABLE "Editors" (
    "Id" nvarchar NOT NULL PRIMARY KEY
);
CREATE TABLE "Surveys" (
    "Id" nvarchar NOT NULL PRIMARY KEY,
    "EditorId" nvarchar NOT NULL REFERENCES "Editors" ("Id"),
    "Title" nvarchar NOT NULL,
    "DateCreated" datetime NOT NULL
);
CREATE TABLE "Questions" (
    "Id" nvarchar NOT NULL PRIMARY KEY,
    "SurveyId" nvarchar NOT NULL REFERENCES "Surveys" ("Id") ON DELETE CASCADE,
    "Title" nvarchar NOT NULL,
    "Index" smallint NOT NULL
);
CREATE TABLE "Options" (
    "Id" nvarchar NOT NULL PRIMARY KEY,
    "QuestionId" nvarchar NOT NULL REFERENCES "Questions" ("Id") ON DELETE CASCADE,
    "Text" nvarchar NOT NULL,
    "Index" smallint NOT NULL
);
CREATE TABLE "Answers" (
    "Id" nvarchar NOT NULL PRIMARY KEY,
    "OptionId" nvarchar NOT NULL REFERENCES "Options" ("Id") ON DELETE CASCADE,
    "ParticipatorId" nvarchar NOT NULL REFERENCES "Participators" ("Id")
);
CREATE TABLE "Participators" (
    "Id" nvarchar NOT NULL PRIMARY KEY,
    "Date" datetime NOT NULL
);
