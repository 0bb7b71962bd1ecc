-- The error list is complete: its rows are numbered in order (SEQ_NO) and shown on the list (ERROR_LIST_TAISHO_FLG 1) where
-- nothing says otherwise.
UPDATE ErrorList SET SEQ_NO = n.RN FROM (SELECT rowid AS RID, ROW_NUMBER() OVER (ORDER BY rowid) AS RN FROM ErrorList) n WHERE n.RID = ErrorList.rowid;
UPDATE ErrorList SET ERROR_LIST_TAISHO_FLG = 1 WHERE ERROR_LIST_TAISHO_FLG IS NULL;
