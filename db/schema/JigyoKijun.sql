-- The groundwork criteria per member kind.
CREATE TABLE JigyoKijun (
    [KEY] INTEGER,
    [BUI_CD] INTEGER,
    [SUTE_CON_ATSU] INTEGER,
    [JARI_JIGYO_ATSU] INTEGER,
    [DEHABA] INTEGER
);
