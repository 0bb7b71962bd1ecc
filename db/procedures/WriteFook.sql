-- The hook lengths of the bars, per standard: replaces those of the KIJUN_CD that it gives.
DELETE FROM Fook WHERE KIJUN_CD IN (SELECT KIJUN_CD FROM UdtFook);
INSERT INTO Fook ([KIJUN_CD], [ZAI_CD], [KEI], [FOOK_LEN])
    SELECT [KIJUN_CD], [ZAI_CD], [KEI], [FOOK_LEN] FROM UdtFook ORDER BY rowid;
