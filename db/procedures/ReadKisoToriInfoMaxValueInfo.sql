-- The largest key and display order of the rows of KisoToriInfo of one input kind (every kind where INPUT_KBN is null) (nulls when there is none).
SELECT MAX([TORI_KEY]) AS [KEY], MAX(HYOJI_JUN) AS HYOJI_JUN FROM KisoToriInfo WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN);
