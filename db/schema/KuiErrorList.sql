-- The pile error list: one row an error, the pile takeoff row (its display order) and its symbol.
CREATE TABLE KuiErrorList (
    [ROW_NO] INTEGER,
    [KIGO] TEXT
);
