-- The FKS properties of the property: their row type carries nothing that the server reads, so none is stored.
SELECT NULL AS INPUT_KBN WHERE 0;
