-- The anchor plates (pieces) by frame division, part (or exterior kind where GAIKO_FLG 1), floor, bar grade, diameter and type.
CREATE TABLE TeichakuPlateShukei (
    [GAIKO_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [ZAI_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TEKIN_TYPE] INTEGER,
    [SURYO] INTEGER
);
