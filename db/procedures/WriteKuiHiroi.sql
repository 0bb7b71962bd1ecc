-- The pile takeoff rows: replace all of them.
DELETE FROM KuiHiroi;
INSERT INTO KuiHiroi ([HON], [HYOJI_JUN], [KEY], [KIGO], [KUI_SENTAN_LEN], [KUI_TENBA_LEN], [SEQ])
    SELECT [HON], [HYOJI_JUN], [KEY], [KIGO], [KUI_SENTAN_LEN], [KUI_TENBA_LEN], [SEQ] FROM UdtKuiHiroi;
