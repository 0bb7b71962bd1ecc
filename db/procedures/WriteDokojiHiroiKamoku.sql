-- The subject rows given become the subjects of the earthwork takeoff given (UdtDokojiIchiran), which is marked updated.
DELETE FROM DokojiHiroiKamoku WHERE DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran);
INSERT INTO DokojiHiroiKamoku (BIKO, DOKOJI_KEY, HYOJI_JUN, KAMOKU_CD, KIKAKU_NM, SURYO, TANI_NM, ZAIRYO_NM)
    SELECT k.BIKO, i.DOKOJI_KEY, IFNULL(k.HYOJI_JUN, k.rowid), k.KAMOKU_CD, k.KIKAKU_NM, k.SURYO, k.TANI_NM, k.ZAIRYO_NM
    FROM temp.UdtDokojiHiroiKamoku k, (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran ORDER BY rowid LIMIT 1) i ORDER BY k.rowid;
UPDATE DokojiIchiran SET UPDATE_DATETIME = strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime') WHERE DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran);
