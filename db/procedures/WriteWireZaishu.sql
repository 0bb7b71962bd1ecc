-- The wire mesh materials: replaces all of them.
DELETE FROM WireZaishu;
INSERT INTO WireZaishu ([WIRE_CD], [HENKO_NM], [HYOJUN_NM])
    SELECT [WIRE_CD], [HENKO_NM], [HYOJUN_NM] FROM UdtWireZaishu ORDER BY rowid;
