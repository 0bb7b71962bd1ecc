-- The error list that the client gives (N030) replaces the stored one, its rows numbered in its order where they have no number.
DELETE FROM ErrorList;
INSERT INTO ErrorList ([SEQ_NO], [LIST_NM], [LIST_KEY], [BUI_CD], [KAI_SEQ], [KIGO], [ERROR_LEVEL], [ERROR_NAIYO], [ERROR_LIST_TAISHO_FLG])
SELECT COALESCE([SEQ_NO], ROW_NUMBER() OVER (ORDER BY rowid)), [LIST_NM], [LIST_KEY], [BUI_CD], [KAI_SEQ], [KIGO], [ERROR_LEVEL], [ERROR_NAIYO], [ERROR_LIST_TAISHO_FLG] FROM UdtErrorList ORDER BY rowid;
