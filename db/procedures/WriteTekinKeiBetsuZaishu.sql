-- The bar material by concrete strength and diameter: replaces those of the KOKUSAI_FLG that it gives.
DELETE FROM TekinKeiBetsuZaishu WHERE KOKUSAI_FLG IN (SELECT KOKUSAI_FLG FROM UdtTekinKeiBetsuZaishu);
INSERT INTO TekinKeiBetsuZaishu ([KOKUSAI_FLG], [CON_KYODO_CD], [KEI], [ZAI_CD])
    SELECT [KOKUSAI_FLG], [CON_KYODO_CD], [KEI], [ZAI_CD] FROM UdtTekinKeiBetsuZaishu ORDER BY rowid;
