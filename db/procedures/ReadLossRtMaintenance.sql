-- The loss rates to maintain: those of the national standard or not (KOKUSAI_FLG), of the bar
-- materials that the caller gives (UdtTekinZaishu), with the name that the material shows.
SELECT l.KOKUSAI_FLG, l.ZAI_CD, COALESCE(NULLIF(z.HENKO_NM, ''), z.HYOJUN_NM) AS ZAI_NM, l.KEI, l.LOSS_RT
    FROM LossRt l JOIN UdtTekinZaishu z ON z.ZAI_CD = l.ZAI_CD
    WHERE l.KOKUSAI_FLG = @KOKUSAI_FLG
    ORDER BY z.rowid, l.KEI;
