-- Ends the other sessions of a database before it is detached: the stand-in keeps no session open between calls.
SELECT 0 AS RETURN_VALUE;
