-- The pile error list: one row an error (its row class has no members, so a row is only its number).
CREATE TABLE KuiErrorList (
    [ROW_NO] INTEGER
);
