-- The wire meshes of the property.
SELECT * FROM WireZaishu ORDER BY rowid;
