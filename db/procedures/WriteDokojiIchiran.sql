-- The earthwork takeoffs given: UPDATE_CD 'I' adds them under new keys (after the last key and display order), 'U' renames them, 'D' deletes them with their sheet and subject rows.
-- Returns the rows added or renamed.
INSERT INTO DokojiIchiran (DOKOJI_KEY, HIROI_PRINT_TITLE, HYOJI_JUN, NM, CREATE_DATETIME, LOGIN_ID, UPDATE_DATETIME, KUTAI_KBN_CD)
    SELECT (SELECT IFNULL(MAX(DOKOJI_KEY), 0) FROM DokojiIchiran) + u.rowid, u.HIROI_PRINT_TITLE,
           (SELECT IFNULL(MAX(HYOJI_JUN), 0) FROM DokojiIchiran) + u.rowid, u.NM,
           strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), u.LOGIN_ID, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), u.KUTAI_KBN_CD
    FROM temp.UdtDokojiIchiran u WHERE @UPDATE_CD = 'I' ORDER BY u.rowid;
UPDATE DokojiIchiran SET NM = (SELECT u.NM FROM temp.UdtDokojiIchiran u WHERE u.DOKOJI_KEY = DokojiIchiran.DOKOJI_KEY),
                         HIROI_PRINT_TITLE = IFNULL((SELECT u.HIROI_PRINT_TITLE FROM temp.UdtDokojiIchiran u WHERE u.DOKOJI_KEY = DokojiIchiran.DOKOJI_KEY), HIROI_PRINT_TITLE),
                         UPDATE_DATETIME = strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')
    WHERE @UPDATE_CD = 'U' AND DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran);
DELETE FROM DokojiHiroi WHERE @UPDATE_CD = 'D' AND DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran);
DELETE FROM DokojiHiroiKamoku WHERE @UPDATE_CD = 'D' AND DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran);
DELETE FROM DokojiIchiran WHERE @UPDATE_CD = 'D' AND DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran);
SELECT DOKOJI_KEY, HIROI_PRINT_TITLE, HYOJI_JUN, NM, CREATE_DATETIME, LOGIN_ID, UPDATE_DATETIME, KUTAI_KBN_CD FROM DokojiIchiran
    WHERE (@UPDATE_CD = 'I' AND DOKOJI_KEY > (SELECT MAX(DOKOJI_KEY) FROM DokojiIchiran) - (SELECT COUNT(*) FROM temp.UdtDokojiIchiran))
       OR (@UPDATE_CD = 'U' AND DOKOJI_KEY IN (SELECT DOKOJI_KEY FROM temp.UdtDokojiIchiran))
    ORDER BY DOKOJI_KEY;
