-- Recreates the system data table of a 2015 error database from the blank database.
-- {0}: the error database, {1}: the blank one.
DROP TABLE [{0}].dbo.SYSData;
CREATE TABLE [{0}].dbo.SYSData (ID INT NOT NULL PRIMARY KEY, Name NVARCHAR(255) NOT NULL, Value NVARCHAR(4000) NULL);
INSERT INTO [{0}].dbo.SYSData (ID, Name, Value) SELECT ID, Name, Value FROM [{1}].dbo.SYSData;
