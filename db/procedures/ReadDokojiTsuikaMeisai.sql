-- The additional earthwork items.
SELECT * FROM DokojiTsuikaMeisai ORDER BY rowid;
