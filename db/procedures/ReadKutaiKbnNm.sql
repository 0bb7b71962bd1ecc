-- The names of the structural divisions of the property.
SELECT * FROM KutaiKbnNm ORDER BY KUTAI_KBN_CD;
