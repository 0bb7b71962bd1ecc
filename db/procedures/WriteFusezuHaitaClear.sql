-- Clears the exclusion information of the drawings given: who has them open.
DELETE FROM FusezuHaita WHERE FUSEZU_NM IN (SELECT FUSEZU_NM FROM UdtFusezuKanri);
