-- The largest key and display order of the rows of SleeveList (nulls when there is none).
SELECT MAX([KEY]) AS [KEY], MAX(HYOJI_JUN) AS HYOJI_JUN FROM SleeveList;
