-- The slab takeoff rows for the groundwork takeoff: each row with the name, part, symbol and floors of its line.
SELECT t.TORI_KEY, t.INPUT_KBN, t.TORI_NM, t.BUI_MOJI, t.KIGO, t.KAI_CD_S, t.KAI_CD_E, h.MINUS_SHIJI, h.UCHI_SUNPO_X, h.UCHI_SUNPO_Y, h.KASHO,
       h.TEI_KBN_X_1, h.TEI_KBN_X_2, h.TEI_KBN_Y_1, h.TEI_KBN_Y_2, h.KISO_TORIAI_SUNPO_X, h.KISO_TORIAI_SUNPO_Y, h.KISO_TORIAI_KASHO
FROM YukaToriInfo t JOIN YukaHiroi h ON h.INPUT_KBN = t.INPUT_KBN AND h.TORI_KEY = t.TORI_KEY
ORDER BY t.INPUT_KBN, t.HYOJI_JUN, t.TORI_KEY, h.HYOJI_JUN, h.HIROI_KEY;
