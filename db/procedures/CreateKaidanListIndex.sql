-- The placements of the stairs: their row type carries nothing that the server reads (ReadKaidanListIndex), so none is stored;
-- the stair calculation reads the list itself (ReadKaidanKeisanData).
DELETE FROM ListDispNum WHERE 0;
