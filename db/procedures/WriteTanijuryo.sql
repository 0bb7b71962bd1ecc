-- The unit weights of the bars, per standard: replaces those of the KIJUN_CD that it gives.
DELETE FROM TaniJuryo WHERE KIJUN_CD IN (SELECT KIJUN_CD FROM UdtTaniJuryo);
INSERT INTO TaniJuryo ([KIJUN_CD], [ZAI_CD], [KEI], [JURYO])
    SELECT [KIJUN_CD], [ZAI_CD], [KEI], [JURYO] FROM UdtTaniJuryo ORDER BY rowid;
