-- The miscellaneous member takeoff rows for the groundwork takeoff: each row with the name, symbol, floors and repetitions of its line.
SELECT t.TORI_NM, t.KIGO, t.KAI_CD_S, t.KAI_CD_E, t.TORI_BAISU, h.CON_HABA, h.CON_LEN, h.CON_KASHO
FROM ZatsuToriInfo t JOIN ZatsuHiroi h ON h.INPUT_KBN = t.INPUT_KBN AND h.TORI_KEY = t.TORI_KEY
ORDER BY t.INPUT_KBN, t.HYOJI_JUN, t.TORI_KEY, h.HYOJI_JUN, h.HIROI_KEY;
