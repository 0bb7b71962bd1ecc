-- The anchor plate totals (SumTeichakuPlate): KOSU plates per part, bar grade, diameter and plate type.
CREATE TABLE TeichakuPlateShukeiChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [ZAI_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TEKIN_TYPE] INTEGER,
    [KOSU] INTEGER
);
