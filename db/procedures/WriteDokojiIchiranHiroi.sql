-- Saves an earthwork takeoff with its sheet rows: the takeoff given (under its key, else the next key and display order, with the creation time) replaces any of that key, and the rows given become its rows.
-- Returns the takeoff saved.
CREATE TEMP TABLE IF NOT EXISTS DokojiSave (NEW_KEY INTEGER, NEW_JUN INTEGER);
DELETE FROM temp.DokojiSave;
INSERT INTO temp.DokojiSave (NEW_KEY, NEW_JUN)
    SELECT IFNULL(u.DOKOJI_KEY, (SELECT IFNULL(MAX(DOKOJI_KEY), 0) FROM DokojiIchiran) + 1),
           IFNULL(u.HYOJI_JUN, (SELECT IFNULL(MAX(HYOJI_JUN), 0) FROM DokojiIchiran) + 1)
    FROM temp.UdtDokojiIchiran u ORDER BY u.rowid LIMIT 1;
DELETE FROM DokojiHiroi WHERE DOKOJI_KEY IN (SELECT NEW_KEY FROM temp.DokojiSave);
DELETE FROM DokojiIchiran WHERE DOKOJI_KEY IN (SELECT NEW_KEY FROM temp.DokojiSave);
INSERT INTO DokojiIchiran (DOKOJI_KEY, HIROI_PRINT_TITLE, HYOJI_JUN, NM, CREATE_DATETIME, LOGIN_ID, UPDATE_DATETIME, KUTAI_KBN_CD)
    SELECT c.NEW_KEY, u.HIROI_PRINT_TITLE, c.NEW_JUN, u.NM,
           IFNULL(u.CREATE_DATETIME, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')), u.LOGIN_ID, u.UPDATE_DATETIME, u.KUTAI_KBN_CD
    FROM temp.UdtDokojiIchiran u, temp.DokojiSave c ORDER BY u.rowid LIMIT 1;
INSERT INTO DokojiHiroi (DOKOJI_KEY, HYOJI_JUN, NM, CALC_SHIKI, TOTAL_SHIJI_S, TOTAL_SHIJI_E, MEMORY_KIGO, ZOKUSEI, CALC_KEKA, ROW_TOTAL, TANI_NM, BUI_CD, KAMOKU_CD, KAIPAGE_SHIJI, SHITA_KEISEN_FLG)
    SELECT c.NEW_KEY, h.HYOJI_JUN, h.NM, h.CALC_SHIKI, h.TOTAL_SHIJI_S, h.TOTAL_SHIJI_E, h.MEMORY_KIGO, h.ZOKUSEI, h.CALC_KEKA, h.ROW_TOTAL, h.TANI_NM, h.BUI_CD, h.KAMOKU_CD, h.KAIPAGE_SHIJI, h.SHITA_KEISEN_FLG
    FROM temp.UdtDokojiHiroi h, temp.DokojiSave c ORDER BY h.rowid;
SELECT DOKOJI_KEY, HIROI_PRINT_TITLE, HYOJI_JUN, NM, CREATE_DATETIME, LOGIN_ID, UPDATE_DATETIME, KUTAI_KBN_CD FROM DokojiIchiran
    WHERE DOKOJI_KEY IN (SELECT NEW_KEY FROM temp.DokojiSave);
