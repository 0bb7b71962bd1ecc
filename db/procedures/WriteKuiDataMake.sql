-- Makes an earthwork takeoff (the one given by the parameter DokojiIchiran, which shadows the table: main.DokojiIchiran is the table) from the piles: for each pile takeoff row whose symbol is in the pile list,
-- the concrete of its piles (diameter CHOKEI_1 and length KUI_SENTAN_LEN - KUI_TENBA_LEN, in mm: d*d*0.785*L*HON, times 1 + @CONCRETE_LOSS %)
-- and, where the list gives head bars, their length (KUITO_SHUKIN_HON*L*HON, times 1 + @TEKIN_LOSS %). Returns the takeoff made.
CREATE TEMP TABLE IF NOT EXISTS KuiSave (NEW_KEY INTEGER, NEW_JUN INTEGER);
DELETE FROM temp.KuiSave;
INSERT INTO temp.KuiSave (NEW_KEY, NEW_JUN)
    SELECT (SELECT IFNULL(MAX(DOKOJI_KEY), 0) FROM main.DokojiIchiran) + 1, (SELECT IFNULL(MAX(HYOJI_JUN), 0) FROM main.DokojiIchiran) + 1;
INSERT INTO main.DokojiIchiran (DOKOJI_KEY, HIROI_PRINT_TITLE, HYOJI_JUN, NM, CREATE_DATETIME, LOGIN_ID, UPDATE_DATETIME, KUTAI_KBN_CD)
    SELECT c.NEW_KEY, u.HIROI_PRINT_TITLE, c.NEW_JUN, u.NM, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), u.LOGIN_ID, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), u.KUTAI_KBN_CD
    FROM temp.DokojiIchiran u, temp.KuiSave c ORDER BY u.rowid LIMIT 1;
CREATE TEMP TABLE IF NOT EXISTS KuiRows (JUN INTEGER, NM TEXT, CALC_SHIKI TEXT, TANI_NM TEXT);
DELETE FROM temp.KuiRows;
INSERT INTO temp.KuiRows (JUN, NM, CALC_SHIKI, TANI_NM)
    SELECT h.HYOJI_JUN * 2, '    ' || h.KIGO,
           printf('%.2f*%.2f*0.785*%.2f*%d', l.CHOKEI_1 / 1000.0, l.CHOKEI_1 / 1000.0, (IFNULL(h.KUI_SENTAN_LEN, 0) - IFNULL(h.KUI_TENBA_LEN, 0)) / 1000.0, IFNULL(h.HON, 0))
               || CASE WHEN IFNULL(@CONCRETE_LOSS, 0) <> 0 THEN printf('*%.2f', 1 + @CONCRETE_LOSS / 100.0) ELSE '' END, 'm3'
    FROM KuiHiroi h JOIN KuiList l ON l.KIGO = h.KIGO WHERE l.CHOKEI_1 IS NOT NULL;
INSERT INTO temp.KuiRows (JUN, NM, CALC_SHIKI, TANI_NM)
    SELECT h.HYOJI_JUN * 2 + 1, '    ' || h.KIGO || ' D' || IFNULL(l.KUITO_SHUKIN_KEI, ''),
           printf('%d*%.2f*%d', l.KUITO_SHUKIN_HON, (IFNULL(h.KUI_SENTAN_LEN, 0) - IFNULL(h.KUI_TENBA_LEN, 0)) / 1000.0, IFNULL(h.HON, 0))
               || CASE WHEN IFNULL(@TEKIN_LOSS, 0) <> 0 THEN printf('*%.2f', 1 + @TEKIN_LOSS / 100.0) ELSE '' END, 'ｍ'
    FROM KuiHiroi h JOIN KuiList l ON l.KIGO = h.KIGO WHERE l.KUITO_SHUKIN_HON IS NOT NULL;
INSERT INTO DokojiHiroi (DOKOJI_KEY, HYOJI_JUN, NM, CALC_SHIKI, TANI_NM, SHITA_KEISEN_FLG)
    SELECT c.NEW_KEY, (SELECT COUNT(*) FROM temp.KuiRows p WHERE p.JUN < r.JUN OR (p.JUN = r.JUN AND p.rowid < r.rowid)) + 1, r.NM, r.CALC_SHIKI, r.TANI_NM, 0
    FROM temp.KuiRows r, temp.KuiSave c ORDER BY r.JUN, r.rowid;
SELECT DOKOJI_KEY, HIROI_PRINT_TITLE, HYOJI_JUN, NM, CREATE_DATETIME, LOGIN_ID, UPDATE_DATETIME, KUTAI_KBN_CD FROM main.DokojiIchiran
    WHERE DOKOJI_KEY IN (SELECT NEW_KEY FROM temp.KuiSave);
