-- Adds the rows of a calculation to TekinKadaiKeisan: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO TekinKadaiKeisan ([BUI_CD], [BUZAI_CD], [HARI_HABA], [HARI_SEI], [KAI_SEQ], [KIGO], [KOSU], [KUTAI_KBN_CD], [RENBAN], [TORI_NM])
SELECT [BUI_CD], [BUZAI_CD], [HARI_HABA], [HARI_SEI], [KAI_SEQ], [KIGO], [KOSU], [KUTAI_KBN_CD], [RENBAN], [TORI_NM] FROM temp.UdtTekinKadaiKeisan;
