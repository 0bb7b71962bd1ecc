-- The largest key and display order of the rows of HariList (nulls when it has none).
SELECT MAX([KEY]) AS [KEY], MAX(HYOJI_JUN) AS HYOJI_JUN FROM HariList;
