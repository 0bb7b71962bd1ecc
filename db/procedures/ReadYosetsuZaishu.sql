-- The welding rod materials.
SELECT * FROM YosetsuZaishu ORDER BY rowid;
