-- The bar material by concrete strength and diameter: the international ones (KOKUSAI_FLG 1), the others, or all where KOKUSAI_FLG is null.
SELECT * FROM TekinKeiBetsuZaishu WHERE @KOKUSAI_FLG IS NULL OR KOKUSAI_FLG = @KOKUSAI_FLG ORDER BY CON_KYODO_CD, KEI;
