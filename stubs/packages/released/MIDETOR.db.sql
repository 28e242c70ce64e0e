-- The application database that the id-Solutions installer stand-in lays down, in its plainest form:
-- the tables that the updater reads, exports and imports.
CREATE TABLE Configuration (Parameter_name TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE UserConfiguration (Parameter_name TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE OasisBlacklist (Id INTEGER PRIMARY KEY, Value TEXT);
CREATE TABLE Dossiers (Id INTEGER PRIMARY KEY, Name TEXT, Path TEXT);
INSERT INTO UserConfiguration VALUES ('language', 'Deutsch');
