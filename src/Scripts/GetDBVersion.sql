-- The product version that the database keeps in its one-row system table. {0}: the database.
SELECT TOP 1 DBVersion FROM [{0}].dbo.SYSDBInfo
