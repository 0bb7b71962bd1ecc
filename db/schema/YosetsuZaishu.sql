-- The welding rod materials.
CREATE TABLE YosetsuZaishu (
    [YOSETSU_CD] TEXT,
    [HYOJUN_NM] TEXT,
    [HENKO_NM] TEXT
);
