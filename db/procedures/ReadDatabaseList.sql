-- The databases of the server and their files (what the stand-in records of attached databases).
SELECT BUKEN_NM, BUKEN_FOLDER FROM DatabaseList ORDER BY BUKEN_NM;
