-- The slabs (by symbol) that the groundwork takeoff takes as slab on ground, and whether each needs no damp-proofing or insulation.
CREATE TABLE JigyoBuiSlab (
    [KIGO] TEXT,
    [SENTAKU_FLG] INTEGER,
    [BOUSHITSU_FUYO_FLG] INTEGER,
    [DANNETSU_FUYO_FLG] INTEGER
);
