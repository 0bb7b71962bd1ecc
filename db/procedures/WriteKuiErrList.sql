-- Replaces the pile error list with the rows given.
DELETE FROM KuiErrorList;
INSERT INTO KuiErrorList (ROW_NO) SELECT ROW_NO FROM temp.UdtKuiErrorList ORDER BY rowid;
