-- The formwork kinds: replaces all of them.
DELETE FROM KatawakuShubetsu;
INSERT INTO KatawakuShubetsu ([KATASHU_CD], [HENKO_NM], [SENTAKU_FLG], [HYOJUN_NM], [BUGAKARI_TAISHOGAI_FLG])
    SELECT [KATASHU_CD], [HENKO_NM], [SENTAKU_FLG], [HYOJUN_NM], [BUGAKARI_TAISHOGAI_FLG] FROM UdtKatawakuShubetsu ORDER BY rowid;
