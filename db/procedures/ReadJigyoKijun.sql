-- The groundwork criteria per member kind.
SELECT * FROM JigyoKijun ORDER BY rowid;
