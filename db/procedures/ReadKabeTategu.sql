-- The KabeTategu of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM KabeTategu WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY TORI_KEY, HIROI_KEY, HYOJI_JUN, KABE_TATEGU_KAIKO_KEY;
