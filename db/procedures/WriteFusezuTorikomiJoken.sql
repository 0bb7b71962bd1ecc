-- The drawing import conditions: replaces all of them.
DELETE FROM FusezuTorikomiJoken;
INSERT INTO FusezuTorikomiJoken ([KEY], [KISO_KAI_TORIKOMI_FLG])
    SELECT [KEY], [KISO_KAI_TORIKOMI_FLG] FROM UdtFusezuTorikomiJoken ORDER BY rowid;
