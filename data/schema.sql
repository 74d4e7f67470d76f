-- The add-in's tables. Yes/No columns are declared YESNO, which the database hands back as Boolean.
CREATE TABLE languages (Id INTEGER PRIMARY KEY, titleEnglish TEXT, titleOther TEXT, directionRTL YESNO);
CREATE TABLE mainGroup (Id INTEGER PRIMARY KEY, groupTitle TEXT);
CREATE TABLE bookGroups (Id INTEGER PRIMARY KEY, bookGroupName TEXT, mainGroupId INTEGER);
CREATE TABLE chapterGroup (Id INTEGER PRIMARY KEY, bookGroupId INTEGER, chapterGroupName TEXT, hasText YESNO, dataOrdering INTEGER);
CREATE TABLE bookNames (Id INTEGER PRIMARY KEY, bookGroupId INTEGER, languageId INTEGER, bookTitle TEXT, bookNarration TEXT, directionRTL YESNO, contribution TEXT, original YESNO);
CREATE TABLE chapterData (Id INTEGER PRIMARY KEY, chapterGroupId INTEGER, bookNameId INTEGER, languageId INTEGER, titleChapter TEXT, hasText YESNO, original YESNO, txtData TEXT, contribution TEXT, dataOrdering INTEGER, directionRTL YESNO);
-- Saved queries, run by name with their parameters bound in order to the ? markers of sqlText.
CREATE TABLE savedQueries (name TEXT PRIMARY KEY, sqlText TEXT);
