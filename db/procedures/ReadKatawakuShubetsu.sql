-- The formwork kinds of the property.
SELECT * FROM KatawakuShubetsu ORDER BY rowid;
