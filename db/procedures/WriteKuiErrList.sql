-- Replaces the pile error list with the rows given.
DELETE FROM KuiErrorList;
INSERT INTO KuiErrorList (ROW_NO, KIGO) SELECT ROW_NO, KIGO FROM temp.UdtKuiErrorList ORDER BY rowid;
