-- The hook lengths to maintain: those of the standard KIJUN_CD (all where it is null), of the bar
-- materials that the caller gives (UdtTekinZaishu), with the name that the material shows.
SELECT f.KIJUN_CD, f.ZAI_CD, COALESCE(NULLIF(z.HENKO_NM, ''), z.HYOJUN_NM) AS ZAI_NM, f.KEI, f.FOOK_LEN
    FROM Fook f JOIN UdtTekinZaishu z ON z.ZAI_CD = f.ZAI_CD
    WHERE @KIJUN_CD IS NULL OR f.KIJUN_CD = @KIJUN_CD
    ORDER BY f.KIJUN_CD, z.rowid, f.KEI;
