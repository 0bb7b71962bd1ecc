-- The placements of the parapets of the property: their row type carries nothing that the server reads, so none is stored.
SELECT NULL AS [KEY] WHERE 0;
