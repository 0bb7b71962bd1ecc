-- The drawing folders recorded: ShoriKbn 1 deletes those given, any other records them.
DELETE FROM FusezuKanri WHERE @ShoriKbn = 1 AND FUSEZU_NM IN (SELECT FUSEZU_NM FROM UdtFusezuKanri);
INSERT OR REPLACE INTO FusezuKanri (FUSEZU_NM, UPDATE_DATETIME)
    SELECT FUSEZU_NM, UPDATE_DATETIME FROM UdtFusezuKanri WHERE @ShoriKbn <> 1;
