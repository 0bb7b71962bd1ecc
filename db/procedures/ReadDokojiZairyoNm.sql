-- The earthwork material names.
SELECT * FROM DokojiZairyoNm ORDER BY rowid;
