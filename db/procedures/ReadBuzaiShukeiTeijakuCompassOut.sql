-- The quantities by member for the Compass text, the bars counted in stock lengths.
SELECT KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM, TANI_NM, SUM(SURYO) AS SURYO FROM BuzaiShukei WHERE TEIJAKU_FLG = 1
    GROUP BY KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM, TANI_NM ORDER BY KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM;
