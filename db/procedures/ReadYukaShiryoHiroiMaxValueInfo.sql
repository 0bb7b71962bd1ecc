-- The largest key and display order of the rows of YukaShiryoHiroi of one input kind (every kind where INPUT_KBN is null) (nulls when there is none).
SELECT MAX([KEY]) AS [KEY], MAX(HYOJI_JUN) AS HYOJI_JUN FROM YukaShiryoHiroi WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN);
