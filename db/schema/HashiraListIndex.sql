CREATE TABLE HashiraListIndex (
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [KIGO] TEXT
);
