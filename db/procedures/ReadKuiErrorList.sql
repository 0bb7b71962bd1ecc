-- The pile error list.
SELECT * FROM KuiErrorList ORDER BY rowid;
