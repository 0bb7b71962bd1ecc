-- The drawing import conditions.
CREATE TABLE FusezuTorikomiJoken (
    [KEY] INTEGER,
    [KISO_KAI_TORIKOMI_FLG] INTEGER
);
