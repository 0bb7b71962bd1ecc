-- Makes the unit weight mismatch list anew: each bar grade and diameter of the calculation (members and exterior members) that
-- has no unit weight (TaniJuryo), with the length of such bars; returns 1 (EXEC_GOOD_END_EXIST) where there is one, else 0.
DELETE FROM TaniJuryoUnmatchList;
INSERT INTO TaniJuryoUnmatchList (ZAI_CD, TEKIN_KEI, TEKIN_SURYO)
SELECT IFNULL(k.ZAI_CD, ''), IFNULL(k.TEKIN_KEI, 0), ROUND(SUM(IFNULL(k.TEKIN_SURYO, 0)), 2)
FROM (SELECT ZAI_CD, TEKIN_KEI, TEKIN_SURYO FROM Keisan WHERE BUZAI_CD = 3 UNION ALL SELECT ZAI_CD, TEKIN_KEI, TEKIN_SURYO FROM GaikoKeisan WHERE BUZAI_CD = 3) k
WHERE NOT EXISTS (SELECT 1 FROM TaniJuryo j WHERE j.ZAI_CD = k.ZAI_CD AND j.KEI = k.TEKIN_KEI)
GROUP BY 1, 2 ORDER BY 1, 2;
SELECT CASE WHEN EXISTS (SELECT 1 FROM TaniJuryoUnmatchList) THEN 1 ELSE 0 END AS RETURN_VALUE;
