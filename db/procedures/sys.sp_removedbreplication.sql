-- SQL Server's removal of a database's replication (run on master): the stand-in replicates nothing.
SELECT 0 AS RETURN_VALUE;
