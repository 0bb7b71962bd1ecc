-- The pile error list.
SELECT ROW_NO, KIGO FROM KuiErrorList ORDER BY rowid;
