-- Replaces the criteria values for making the added concrete on beam tops with the row given.
DELETE FROM HariUeMashiuchiSakuseiKijunchi;
INSERT INTO HariUeMashiuchiSakuseiKijunchi ([KEY], [KAI_CD], [CON_KYODO_CD], [MASHI_ATSU])
    SELECT IFNULL([KEY], 1), [KAI_CD], [CON_KYODO_CD], [MASHI_ATSU] FROM temp.UdtHariUeMashiuchiSakuseiKijunchi;
