CREATE TABLE Category (ID INTEGER PRIMARY KEY, CategoryName TEXT, CategoryIcon TEXT);
CREATE TABLE CrimePost (ID INTEGER PRIMARY KEY, DatePosted TEXT, FKUserID INTEGER, FKCategoryID INTEGER REFERENCES Category, Message TEXT, Location TEXT, LocationLatitude TEXT, LocationLongitude TEXT);
CREATE TABLE Image (ID INTEGER PRIMARY KEY, FKCrimePostID INTEGER REFERENCES CrimePost, ImageBase64 TEXT);
INSERT INTO Category (CategoryName) VALUES ('Theft'), ('Murder');
