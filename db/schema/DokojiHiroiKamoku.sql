-- The subjects of each earthwork takeoff (by DOKOJI_KEY): material, size, quantity and unit.
CREATE TABLE DokojiHiroiKamoku (
    [BIKO] TEXT,
    [DOKOJI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [KAMOKU_CD] TEXT,
    [KIKAKU_NM] TEXT,
    [SURYO] NUMERIC,
    [TANI_NM] TEXT,
    [ZAIRYO_NM] TEXT
);
