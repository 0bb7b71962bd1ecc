-- The bar grades and diameters of the calculation that have no unit weight (CheckTanjuUnMatch).
CREATE TABLE TaniJuryoUnmatchList (
    [ZAI_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TEKIN_SURYO] NUMERIC
);
