-- Puts back into the error database the system data that the recovery tools leave out,
-- from the blank database of the same version. {0}: the blank database, {1}: the error one.
DELETE FROM [{1}].dbo.SYSData;
INSERT INTO [{1}].dbo.SYSData (ID, Name, Value) SELECT ID, Name, Value FROM [{0}].dbo.SYSData;
