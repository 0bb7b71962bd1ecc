-- The earthwork specification names.
SELECT * FROM DokojiKikakuNm ORDER BY rowid;
