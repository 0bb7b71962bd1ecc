-- The HariSleeve of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM HariSleeve WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY TORI_KEY, HIROI_KEY, HYOJI_JUN, HARI_SLEEVE_KEY;
