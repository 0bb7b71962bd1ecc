-- The kanzashi bars of the SRC members (pieces) by frame division, part, floor and beam size.
CREATE TABLE KanzashiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [HARI_HABA] INTEGER,
    [HARI_SEI] INTEGER,
    [SURYO] INTEGER
);
