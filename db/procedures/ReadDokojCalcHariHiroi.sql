-- The beam takeoff rows for the groundwork takeoff: each span row with the name, floor and repetitions of its line.
SELECT t.TORI_KEY, t.INPUT_KBN, t.TORI_NM, t.KAI_CD_S, t.TORI_BAISU, h.BUI_MOJI, h.KIGO, h.SPAN, h.HIDARI_KBN, h.HIDARI_SUNPO, h.MIGI_KBN, h.MIGI_SUNPO,
       h.HARI_MAHASHIRA_HABA_SUNPO, h.HIDARI_I, h.MIGI_I, h.HARI_SU
FROM HariToriInfo t JOIN HariHiroi h ON h.INPUT_KBN = t.INPUT_KBN AND h.TORI_KEY = t.TORI_KEY
ORDER BY t.INPUT_KBN, t.HYOJI_JUN, t.TORI_KEY, h.HYOJI_JUN, h.HIROI_KEY;
