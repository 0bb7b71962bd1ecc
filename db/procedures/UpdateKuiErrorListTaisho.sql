-- Makes the pile error list anew: one row (its display order and symbol) for each pile takeoff row whose symbol the pile list lacks.
DELETE FROM KuiErrorList;
INSERT INTO KuiErrorList (ROW_NO, KIGO)
    SELECT HYOJI_JUN, KIGO FROM KuiHiroi WHERE KIGO IS NULL OR KIGO NOT IN (SELECT KIGO FROM KuiList WHERE KIGO IS NOT NULL) ORDER BY HYOJI_JUN, rowid;
