-- The pile takeoff rows of the property.
CREATE TABLE KuiHiroi (
    [HON] INTEGER,
    [HYOJI_JUN] INTEGER,
    [KEY] INTEGER,
    [KIGO] TEXT,
    [KUI_SENTAN_LEN] INTEGER,
    [KUI_TENBA_LEN] INTEGER,
    [SEQ] INTEGER
);
