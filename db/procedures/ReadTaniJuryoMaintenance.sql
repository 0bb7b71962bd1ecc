-- The unit weights to maintain: those of the standard KIJUN_CD (all where it is null), of the bar
-- materials that the caller gives (UdtTekinZaishu), with the name that the material shows.
SELECT t.KIJUN_CD, t.ZAI_CD, COALESCE(NULLIF(z.HENKO_NM, ''), z.HYOJUN_NM) AS ZAI_NM, t.KEI, t.JURYO
    FROM TaniJuryo t JOIN UdtTekinZaishu z ON z.ZAI_CD = t.ZAI_CD
    WHERE @KIJUN_CD IS NULL OR t.KIJUN_CD = @KIJUN_CD
    ORDER BY t.KIJUN_CD, z.rowid, t.KEI;
