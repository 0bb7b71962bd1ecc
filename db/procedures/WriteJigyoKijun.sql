-- The groundwork criteria per member kind: replaces all of them.
DELETE FROM JigyoKijun;
INSERT INTO JigyoKijun ([KEY], [BUI_CD], [SUTE_CON_ATSU], [JARI_JIGYO_ATSU], [DEHABA])
    SELECT [KEY], [BUI_CD], [SUTE_CON_ATSU], [JARI_JIGYO_ATSU], [DEHABA] FROM UdtJigyoKijun ORDER BY rowid;
