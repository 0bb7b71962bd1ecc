-- The bar supports (pieces) by frame division, part, floor and beam size.
CREATE TABLE TekinKadaiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [HARI_HABA] INTEGER,
    [HARI_SEI] INTEGER,
    [SURYO] INTEGER
);
