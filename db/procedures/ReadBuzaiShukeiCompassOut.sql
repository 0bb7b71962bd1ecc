-- The quantities by member for the Compass text, the bars counted by their lengths.
SELECT KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM, TANI_NM, SUM(SURYO) AS SURYO FROM BuzaiShukei WHERE IFNULL(TEIJAKU_FLG, 0) = 0
    GROUP BY KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM, TANI_NM ORDER BY KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM;
