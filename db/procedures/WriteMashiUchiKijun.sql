-- The column extra-thickness criteria: replaces all of them, where it gives any.
DELETE FROM HashiraMashiuchiKijun WHERE EXISTS (SELECT 1 FROM UdtHashiraMashiuchiKijun);
INSERT INTO HashiraMashiuchiKijun ([KEY], [SHUKIN_NM], [SHUKIN_TEI_LEN_SHIKI])
    SELECT [KEY], [SHUKIN_NM], [SHUKIN_TEI_LEN_SHIKI] FROM UdtHashiraMashiuchiKijun ORDER BY rowid;
-- The beam extra-thickness criteria: replaces all of them, where it gives any.
DELETE FROM HariMashiuchiKijun WHERE EXISTS (SELECT 1 FROM UdtHariMashiuchiKijun);
INSERT INTO HariMashiuchiKijun ([KEY], [KIJUNCHI_FLG], [MIN_MASHI_ATSU], [SHUKIN_NM], [SHUKIN_ASETSU_FLG], [SHUKIN_KEI_TYPE], [SHUKIN_KOTEI_KEI], [SHUKIN_TEI_LEN_SHIKI], [SHUKIN_TGT_LEN_SHIKI], [SHUKIN_HON_TYPE], [SHUKIN_KOTEI_HON], [SHUKIN_HON_HARI_HABA], [SHUKIN_SHO_HON], [SHUKIN_DAI_HON], [SHUKIN_HON_PITCH], [ST_NM], [ST_KEI_TYPE], [ST_KOTEI_KEI], [ST_LEN_TYPE], [ST_LEN_KEISU_1], [ST_LEN_KEISU_2], [ST_TEI_LEN_SHIKI], [ST_TGT_LEN_SHIKI], [ST_HON_TYPE], [ST_HON_PITCH], [HARA_NM], [HARA_KEI_TYPE], [HARA_KOTEI_KEI], [HARA_TEI_LEN_SHIKI], [HARA_TGT_LEN_SHIKI], [HARA_HON_TYPE], [HARA_KOTEI_HON], [HARA_HON_PITCH])
    SELECT [KEY], [KIJUNCHI_FLG], [MIN_MASHI_ATSU], [SHUKIN_NM], [SHUKIN_ASETSU_FLG], [SHUKIN_KEI_TYPE], [SHUKIN_KOTEI_KEI], [SHUKIN_TEI_LEN_SHIKI], [SHUKIN_TGT_LEN_SHIKI], [SHUKIN_HON_TYPE], [SHUKIN_KOTEI_HON], [SHUKIN_HON_HARI_HABA], [SHUKIN_SHO_HON], [SHUKIN_DAI_HON], [SHUKIN_HON_PITCH], [ST_NM], [ST_KEI_TYPE], [ST_KOTEI_KEI], [ST_LEN_TYPE], [ST_LEN_KEISU_1], [ST_LEN_KEISU_2], [ST_TEI_LEN_SHIKI], [ST_TGT_LEN_SHIKI], [ST_HON_TYPE], [ST_HON_PITCH], [HARA_NM], [HARA_KEI_TYPE], [HARA_KOTEI_KEI], [HARA_TEI_LEN_SHIKI], [HARA_TGT_LEN_SHIKI], [HARA_HON_TYPE], [HARA_KOTEI_HON], [HARA_HON_PITCH] FROM UdtHariMashiuchiKijun ORDER BY rowid;
-- The slab extra-thickness criteria: replaces all of them, where it gives any.
DELETE FROM YukaMashiuchiKijun WHERE EXISTS (SELECT 1 FROM UdtYukaMashiuchiKijun);
INSERT INTO YukaMashiuchiKijun ([KEY], [TOSHI_TEI_LEN_SHIKI])
    SELECT [KEY], [TOSHI_TEI_LEN_SHIKI] FROM UdtYukaMashiuchiKijun ORDER BY rowid;
-- The wall extra-thickness criteria: replaces all of them, where it gives any.
DELETE FROM KabeMashiuchiKijun WHERE EXISTS (SELECT 1 FROM UdtKabeMashiuchiKijun);
INSERT INTO KabeMashiuchiKijun ([KEY], [YOKO_NM])
    SELECT [KEY], [YOKO_NM] FROM UdtKabeMashiuchiKijun ORDER BY rowid;
