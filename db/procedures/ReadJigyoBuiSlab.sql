-- The slabs that the groundwork takeoff takes as slab on ground, by symbol.
SELECT KIGO, SENTAKU_FLG, BOUSHITSU_FUYO_FLG, DANNETSU_FUYO_FLG FROM JigyoBuiSlab ORDER BY KIGO, rowid;
