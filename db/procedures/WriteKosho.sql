-- Adds the rows of a calculation to Kosho: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO Kosho ([BUI_CD], [BUZAI_CD], [CALC_SHIKI], [KAI_SEQ], [KIGO], [KUTAI_KBN_CD], [RENBAN], [SURYO], [TORI_NM], [WAKU_FLG])
SELECT [BUI_CD], [BUZAI_CD], [CALC_SHIKI], [KAI_SEQ], [KIGO], [KUTAI_KBN_CD], [RENBAN], [SURYO], [TORI_NM], [WAKU_FLG] FROM temp.UdtKosho;
