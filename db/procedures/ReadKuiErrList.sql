-- The pile error list.
SELECT ROW_NO FROM KuiErrorList ORDER BY rowid;
