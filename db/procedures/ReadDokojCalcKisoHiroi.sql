-- The foundation takeoff rows for the groundwork takeoff: each row with the name, symbol and floor of its line.
SELECT t.TORI_NM, t.KIGO, t.KAI_CD, h.SHIN_SUNPO, h.HIDARI_KBN, h.HIDARI_KIGO, h.HIDARI_SUNPO, h.MIGI_KBN, h.MIGI_KIGO, h.MIGI_SUNPO, h.DAISU
FROM KisoToriInfo t JOIN KisoHiroi h ON h.INPUT_KBN = t.INPUT_KBN AND h.TORI_KEY = t.TORI_KEY
ORDER BY t.INPUT_KBN, t.HYOJI_JUN, t.TORI_KEY, h.HYOJI_JUN, h.HIROI_KEY;
