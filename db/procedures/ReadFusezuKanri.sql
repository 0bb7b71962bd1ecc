-- The drawing folders recorded.
SELECT FUSEZU_NM, UPDATE_DATETIME FROM FusezuKanri ORDER BY FUSEZU_NM;
