-- The criteria values for making the added concrete on beam tops: the floor, the concrete strength and the added thickness.
CREATE TABLE HariUeMashiuchiSakuseiKijunchi (
    [KEY] INTEGER,
    [KAI_CD] TEXT,
    [CON_KYODO_CD] TEXT,
    [MASHI_ATSU] INTEGER
);
