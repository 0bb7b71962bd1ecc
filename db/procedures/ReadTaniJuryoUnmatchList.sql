-- The unit weight mismatch list of the last check (CheckTanjuUnMatch).
SELECT * FROM TaniJuryoUnmatchList ORDER BY ZAI_CD, TEKIN_KEI, rowid;
