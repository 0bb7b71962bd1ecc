-- The titles and comments of the outline replace the stored ones (the outline row is made where the property has none).
INSERT INTO BukenGaiyo ([KEY]) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM BukenGaiyo);
UPDATE BukenGaiyo SET
    [COMMENT_1] = (SELECT [COMMENT_1] FROM UdtBukenGaiyo),
    [COMMENT_2] = (SELECT [COMMENT_2] FROM UdtBukenGaiyo),
    [COMMENT_3] = (SELECT [COMMENT_3] FROM UdtBukenGaiyo),
    [COMMENT_4] = (SELECT [COMMENT_4] FROM UdtBukenGaiyo),
    [COMMENT_5] = (SELECT [COMMENT_5] FROM UdtBukenGaiyo),
    [TITLE_1] = (SELECT [TITLE_1] FROM UdtBukenGaiyo),
    [TITLE_2] = (SELECT [TITLE_2] FROM UdtBukenGaiyo),
    [TITLE_3] = (SELECT [TITLE_3] FROM UdtBukenGaiyo),
    [TITLE_4] = (SELECT [TITLE_4] FROM UdtBukenGaiyo),
    [TITLE_5] = (SELECT [TITLE_5] FROM UdtBukenGaiyo)
    WHERE EXISTS (SELECT 1 FROM UdtBukenGaiyo);
