/*
 * Builds beam calculation records for the enclosing partial class from sleeve reinforcement lists,
 * side and bottom dimensions, PC column joins, anchor plates and gas pressure welds. Sleeve work
 * runs in a fixed order: setCalTetsuSleeveData picks the sleeve list entries linked to the current
 * beam and stores each in the shared field SL. setCalTetsuSleevekinDataSb then refills the
 * nine-slot uSlvTbl table from SL and emits one record per slot with a non-zero diameter. The
 * other methods each read the shared H and T fields and hand finished records to the Set…Record
 * methods, skipping records whose computed quantity or count is zero.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 梁計算。
    /// </summary>
    /// <remarks>梁計算を行う。</remarks>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        //梁計算固定情報値セット
        private void setCalTetsuInitSleeveData(UdtSleeveList uSleevelist)
        {
            //1.側面左材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.SHAKIN_ZAI_CD) != "")
            {
                uSlvTbl[0].sZai = uSleevelist.SHAKIN_ZAI_CD;
            }
            else
            {
                uSlvTbl[0].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.SHAKIN_KEI ?? 0);
            }
            // Slots 0–4 take their length from the *_HON fields and leave iHon untouched. Only
            // slots 5–8 also set iHon, from the separate HOKA_n_HON fields.
            uSlvTbl[0].iKei = uSleevelist.SHAKIN_KEI ?? 0;
            uSlvTbl[0].dTekinLen = uSleevelist.SHAKIN_HON ?? 0;

            //2.間接側面 & 側面右材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.TATEKIN_ZAI_CD) != "")
            {
                uSlvTbl[1].sZai = uSleevelist.TATEKIN_ZAI_CD;
            }
            else
            {
                uSlvTbl[1].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.TATEKIN_KEI ?? 0);
            }
            uSlvTbl[1].iKei = uSleevelist.TATEKIN_KEI ?? 0;
            uSlvTbl[1].dTekinLen = uSleevelist.TATEKIN_HON ?? 0;

            //3.あばら横筋材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.YOKO_ZAI_CD) != "")
            {
                uSlvTbl[2].sZai = uSleevelist.YOKO_ZAI_CD;
            }
            else
            {
                uSlvTbl[2].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.YOKO_KEI ?? 0);
            }
            uSlvTbl[2].iKei = uSleevelist.YOKO_KEI ?? 0;
            uSlvTbl[2].dTekinLen = uSleevelist.YOKO_HON ?? 0;

            //4.上面 & 間接上面材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.UE_TATEKIN_ZAI_CD) != "")
            {
                uSlvTbl[3].sZai = uSleevelist.UE_TATEKIN_ZAI_CD;
            }
            else
            {
                uSlvTbl[3].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.UE_TATEKIN_KEI ?? 0);
            }
            uSlvTbl[3].iKei = uSleevelist.UE_TATEKIN_KEI ?? 0;
            uSlvTbl[3].dTekinLen = uSleevelist.UE_TATEKIN_HON ?? 0;

            //5.底面 & 間接底面材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.SHITA_TATEKIN_ZAI_CD) != "")
            {
                uSlvTbl[4].sZai = uSleevelist.SHITA_TATEKIN_ZAI_CD;
            }
            else
            {
                uSlvTbl[4].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.SHITA_TATEKIN_KEI ?? 0);
            }
            uSlvTbl[4].iKei = uSleevelist.SHITA_TATEKIN_KEI ?? 0;
            uSlvTbl[4].dTekinLen = uSleevelist.SHITA_TATEKIN_HON ?? 0;

            //6.補強筋（その他－１）材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.HOKA_1_ZAI_CD) != "")
            {
                uSlvTbl[5].sZai = uSleevelist.HOKA_1_ZAI_CD;
            }
            else
            {
                uSlvTbl[5].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.HOKA_1_KEI ?? 0);
            }

            // From here the other-reinforcement slots read length and count from separate fields
            // (HOKA_n_LEN and HOKA_n_HON).
            uSlvTbl[5].iKei = uSleevelist.HOKA_1_KEI ?? 0;
            uSlvTbl[5].dTekinLen = uSleevelist.HOKA_1_LEN ?? 0;
            uSlvTbl[5].iHon = uSleevelist.HOKA_1_HON ?? 0;

            //7.補強筋（その他－２）材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.HOKA_2_ZAI_CD) != "")
            {
                uSlvTbl[6].sZai = uSleevelist.HOKA_2_ZAI_CD;
            }
            else
            {
                uSlvTbl[6].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.HOKA_2_KEI ?? 0);
            }
            uSlvTbl[6].iKei = uSleevelist.HOKA_2_KEI ?? 0;
            uSlvTbl[6].dTekinLen = uSleevelist.HOKA_2_LEN ?? 0;
            uSlvTbl[6].iHon = uSleevelist.HOKA_2_HON ?? 0;

            //8.補強筋（その他－３）材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.HOKA_3_ZAI_CD) != "")
            {
                uSlvTbl[7].sZai = uSleevelist.HOKA_3_ZAI_CD;
            }
            else
            {
                uSlvTbl[7].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.HOKA_3_KEI ?? 0);
            }
            uSlvTbl[7].iKei = uSleevelist.HOKA_3_KEI ?? 0;
            uSlvTbl[7].dTekinLen = uSleevelist.HOKA_3_LEN ?? 0;
            uSlvTbl[7].iHon = uSleevelist.HOKA_3_HON ?? 0;

            //9.補強筋（その他－４）材料CD
            if (CommonUtility.IsNullSpace(uSleevelist.HOKA_4_ZAI_CD) != "")
            {
                uSlvTbl[8].sZai = uSleevelist.HOKA_4_ZAI_CD;
            }
            else
            {
                uSlvTbl[8].sZai = getTekinKeibetsuZaicd(sCal2.sConKyodoCd, uSleevelist.HOKA_4_KEI ?? 0);
            }
            uSlvTbl[8].iKei = uSleevelist.HOKA_4_KEI ?? 0;
            uSlvTbl[8].dTekinLen = uSleevelist.HOKA_4_LEN ?? 0;
            uSlvTbl[8].iHon = uSleevelist.HOKA_4_HON ?? 0;

        }

        //梁情報より４辺鉄筋計算データをセット
        private void setCalTetsuSleeveData()
        {
            // Keeps only the sleeve links whose TORI_KEY, HIROI_KEY and INPUT_KBN all equal the
            // current H values. An empty match produces no records.
            var ie1 = ieHariSleeve.Where(x => x.TORI_KEY == H.TORI_KEY
                                        && x.HIROI_KEY == H.HIROI_KEY
                                        && x.INPUT_KBN == H.INPUT_KBN);

            foreach (var hs in ie1)
            {
                // Only the first sleeve list entry with the same SLEEVE_KIGO is used. A link with
                // no matching entry is skipped silently.
                UdtSleeveList uSley = ieSleeveList.FirstOrDefault(x => x.SLEEVE_KIGO == hs.SLEEVE_KIGO);

                if (uSley != null)
                {
                    // SL must be set before the call below, because setCalTetsuSleevekinDataSb
                    // reads it both to fill the table and to choose where records go.
                    SL = uSley;

                    setCalTetsuSleevekinDataSb(hs.SLEEVE_KASHO);
                }
            }
        }

        /// <summary>
        /// Turns the current SL entry into up to nine calculation records, one per table slot with
        /// a non-zero diameter. iSleeveKasho becomes each record's TEKIN_KASHO.
        /// </summary>
        private void setCalTetsuSleevekinDataSb(int? iSleeveKasho)
        {
            iSleeveKasho = iSleeveKasho ?? 0;

            // The table is rebuilt from SL on every call, so the slot values always belong to the
            // current entry.
            setCalTetsuInitSleeveData(SL);

            // Runs before the loop so that sCal2.sPc and sCal2.sPcsb are ready when they are
            // copied into each record.
            setPCKbn_PC();

            //出力判定
            for (int i = 0; i < 9; i++)
            {
                // A zero diameter means the slot was not entered, so it produces no record.
                if (uSlvTbl[i].iKei != 0)
                {
                    //梁鉄筋計算レコード作成
                    var k = getHariKeisanRrecord();

                    k.BUZAI_CD = 3;
                    k.TEKIN_NM = getCalSleeveName(i);
                    k.ZAI_CD = uSlvTbl[i].sZai;
                    k.TEKIN_KEI = (int?)uSlvTbl[i].iKei;
                    k.TEKIN_LEN = getCalSleeveTekinLen(i);
                    k.HIDARI_TEI_LEN = getCalSleeveTeiL(i);
                    // The right anchorage copies the left one and TEI_LEN is their sum, so a left
                    // value of 300 gives a TEI_LEN of 600.
                    k.MIGI_TEI_LEN = k.HIDARI_TEI_LEN;
                    k.TEI_LEN = k.HIDARI_TEI_LEN + k.MIGI_TEI_LEN;
                    k.TEKIN_HON = (int?)(getCalSleeveTekinHon(i));
                    // The helpers from here on read fields already set on k, so the order matters.
                    // TEKIN_HON is set before the joint count, and TEKIN_KASHO and TEKIN_BAISU are
                    // set before the total length and quantity.
                    k.TGT_KASHO = CalTsugiteKashoResult(k);
                    k.TEKIN_BAISU = T.TORI_BAISU;
                    k.TGT_LEN = getCalSleeveTekinTgtLen(i);
                    k.TEKIN_KASHO = iSleeveKasho;
                    k.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(k);
                    k.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(k.TEKIN_TOTAL_LEN);
                    // TEKIN_BAISU is written again with a null multiplier turned into 0, and
                    // SetCalcTekinSuryo reads this second value.
                    k.TEKIN_BAISU = (int?)(T.TORI_BAISU ?? 0);
                    k.TEKIN_SURYO = SetCalcTekinSuryo(k);
                    k.TEKIN_JURYO = 0;

                    k.PC_KBN_CD = sCal2.sPc;
                    k.PC_KBN_CD_SUB = sCal2.sPcsb;

                    // When SL names a GAIKO target code, the record takes that code as BUI_CD and
                    // the sleeve symbol as KIGO, then goes through SetKeisanToGaikoRecord.
                    // Otherwise it is stored unchanged through SetKeisanRecord.
                    if (SL.SHUKEI_SAKI_GAIKO_CD.HasValue)
                    {
                        k.BUI_CD = SL.SHUKEI_SAKI_GAIKO_CD;
                        k.KIGO = SL.SLEEVE_KIGO;
                        SetKeisanToGaikoRecord(k);

                    }
                    else
                    {
                        SetKeisanRecord(k);
                    }
                }
            }
        }

        //配筋表１出力区分の取得
        //配筋表１出力区分 '0':対象外、'1':出力対象(入力なしは先に対象外で判定している)。
        string getCalTetsuHashiraListSyuKbn(string sKigo, int iKaiSEQ)
        {
            // Returns the HASHIRA_SHUBETSU_KBN of the column found for the symbol and floor
            // sequence, or "1" when no column is found.
            var uCalHariHara = GetHashiraListidxKK(sKigo, iKaiSEQ);

            return (uCalHariHara != null) ? uCalHariHara.HASHIRA_SHUBETSU_KBN : "1";
        }

        //ＰＣ連続連結材柱種別に合わせ配筋表１出力区分の取得
        //配筋表１出力区分 '0'：対象外、'1'：出力対象、'5'：区画ﾌｧｲﾙ出力（梁PC接合部を参照）。
        string getCalTetsuHaListSyuKbnPCJoin(string sPcJoin, string sKigo, int iKaiSEQ)
        {
            // The column lookup happens only when the join part letter, as returned by
            // CommonUtility.IsNullSpace, equals "C". Any other value returns "0" without a lookup.
            if (CommonUtility.IsNullSpace(sPcJoin) != "C")
            {
                return "0";
            }
            else
            {
                return getCalTetsuHashiraListSyuKbn(sKigo, iKaiSEQ);
            }
        }


        /// <summary>
        /// 梁情報の側面・底面の長さと厚みより計算データをセット
        /// </summary>
        void setCalKoshoData()
        {
            // KS holds the side values and KT holds the bottom values. Each pair is a length and a
            // thickness in metres.
            decimal lenKS, lenKT, thickKS, thickKT;

            decimal cal;
            UdtKosho uKoshoK, uKoshoT;
            lenKS = H.KOSHO_BUN_SOKUMEN_LEN_METER ?? 0;
            thickKS = H.KOSHO_BUN_SOKUMEN_ATSU_METER ?? 0;
            lenKT = H.KOSHO_BUN_TEIMEN_LEN_METER ?? 0;
            thickKT = H.KOSHO_BUN_TEIMEN_ATSU_METER ?? 0;


            // When all four inputs are zero or null, no records are built at all.
            if (lenKS == 0 && thickKS == 0 && lenKT == 0 && thickKT == 0)
            {
                return;
            }

            // Side quantity is length × thickness × HARI_SU × TORI_BAISU, rounded by MRnd20, with
            // nulls counting as 0. For example, 2.5 × 0.1 × 4 × 2 gives 2.0 before rounding.
            cal = (lenKS * thickKS);

            uKoshoK = GetNewKoshoRecord();
            uKoshoK.BUI_CD = H.BUI_CD;
            uKoshoK.KAI_SEQ = getHiroiKaiSeq("1");
            uKoshoK.KIGO = H.KIGO;
            uKoshoK.TORI_NM = T.TORI_NM;
            uKoshoK.SURYO = CommonUtility.MRnd20(cal * (H.HARI_SU ?? 0) * (T.TORI_BAISU ?? 0));
            uKoshoK.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            uKoshoK.WAKU_FLG = false;
            uKoshoK.CALC_SHIKI = GetKoshoShiki(lenKS, thickKS, H.HARI_SU ?? 0, T.TORI_BAISU ?? 0);

            //算出数量ゼロは登録を行わない
            if (uKoshoK.SURYO != 0 || uKoshoK.SURYO == null)
            {
                SetKoshoRecord(uKoshoK);
            }

            // The bottom record repeats the side steps using the bottom length and thickness.
            cal = (lenKT * thickKT);

            uKoshoT = GetNewKoshoRecord();
            uKoshoT.BUI_CD = H.BUI_CD;
            uKoshoT.KAI_SEQ = getHiroiKaiSeq("1");
            uKoshoT.KIGO = H.KIGO;
            uKoshoT.TORI_NM = T.TORI_NM;
            uKoshoT.SURYO = CommonUtility.MRnd20(cal * (H.HARI_SU ?? 0) * (T.TORI_BAISU ?? 0));
            uKoshoT.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            uKoshoT.WAKU_FLG = false;
            uKoshoT.CALC_SHIKI = GetKoshoShiki(lenKT, thickKT, H.HARI_SU ?? 0, T.TORI_BAISU ?? 0);

            //算出数量ゼロは登録を行わない
            if (uKoshoT.SURYO != 0 || uKoshoT.SURYO == null)
            {
                SetKoshoRecord(uKoshoT);
            }
        }


        /// <summary>
        /// ＰＣ柱定着明細データの作成と出力区分の取得
        /// </summary>
        string getCalPcHashiraTeichakuMeisaiData(eLR eLRKbn, string sZai, int iKei, int iKai, decimal dTekinlen, int iHon)
        {
            int kai;

            // The column floor is one below the beam floor, and floors 1 and lower map to 1. For
            // example, iKai 3 gives 2, and iKai 1 gives 1.
            if (iKai > 1)
            {
                kai = iKai - 1;
            }
            else
            {
                kai = 1;
            }

            string s0;
            // The left and right branches differ only in which of H's PC join letter and symbol
            // fields they read.
            if (eLRKbn == eLR.左)
            {
                s0 = getCalTetsuHaListSyuKbnPCJoin(H.PC_JOIN_BUI_MOJI_HIDARI, H.PC_JOIN_KIGO_HIDARI, kai);

                // A lookup result of "2" writes a column anchorage detail record and is reported
                // as "1". A result of "5" is returned unchanged. Every other result, including "1"
                // and "0", is reported as "0".
                if (s0 == "2")
                {
                    setCalPcHashiraTeiMeiDataSb(sZai, H.PC_JOIN_KIGO_HIDARI, iKei, kai, dTekinlen, iHon);
                    s0 = "1";
                }
                else if (s0 == "5")
                {
                    //5:区画ﾌｧｲﾙ出力
                }
                else
                {
                    s0 = "0";
                }
            }
            else
            {
                s0 = getCalTetsuHaListSyuKbnPCJoin(H.PC_JOIN_BUI_MOJI_MIGI, H.PC_JOIN_KIGO_MIGI, kai);

                if (s0 == "2")
                {
                    setCalPcHashiraTeiMeiDataSb(sZai, H.PC_JOIN_KIGO_MIGI, iKei, kai, dTekinlen, iHon);
                    s0 = "1";
                }
                else if (s0 == "5")
                {
                    //5:区画ﾌｧｲﾙ出力
                }
                else
                {
                    s0 = "0";
                }
            }

            return s0;
        }


        void setCalPcHashiraTeiMeiDataSb(string sZai, string sKigo, int iKei, int iKai, decimal dTekinlen, int iHon)
        {

            int h;
            decimal dlen;
            UdtPcHashiraTeichakuMeisai uPcHara;

            // The bar count is the per-beam count × HARI_SU × TORI_BAISU, with nulls counting as
            // 0. For example, 4 × 2 × 3 = 24 bars, and a length of 1.5 gives 36.
            h = (iHon * (H.HARI_SU ?? 0) * (T.TORI_BAISU ?? 0));
            dlen = dTekinlen * h;

            // A zero total length, caused by a zero count or zero length, writes nothing.
            if (dlen != 0)
            {
                uPcHara = GetNewPcHashiraTeiMeiRecord();
                uPcHara.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
                uPcHara.HASHIRA_KAI_SEQ = iKai;
                // The column symbol gets a "C" prefix, and the beam symbol gets the
                // sCal.sHariBuiCdToBuiMoji prefix.
                uPcHara.HASHIRA_KIGO = "C" + sKigo;
                uPcHara.ZAI_CD = sZai;
                uPcHara.TEKIN_KEI = iKei;
                uPcHara.TEKIN_LEN = dTekinlen;
                uPcHara.TEKIN_HON = h;
                uPcHara.TEKIN_SURYO_METER = CommonUtility.MRnd20(dlen);
                uPcHara.HARI_KIGO = sCal.sHariBuiCdToBuiMoji + H.KIGO;
                uPcHara.HARI_TORI_NM = T.TORI_NM;
                uPcHara.ID = H.ID ?? 0;
                SetPcHashiraTeiMeiRecord(uPcHara);
            }
        }

        /// <summary>
        /// 定着版計算データ作成
        /// </summary>
        void setCalTeiPlateData(int[] iPlatefg, UdtKeisan keisan)
        {
            // Builds one anchor plate record from a finished calculation record, with fixed
            // BUZAI_CD 8, SUICHOKU_SUIHEI_KBN "1" and PC codes "0".
            UdtTeichakuPlateKeisan uTei = GetNewTeichakuPlateKeisanRecord();
            uTei.BUI_CD = H.BUI_CD;
            uTei.KAI_SEQ = keisan.KAI_SEQ;
            uTei.SUICHOKU_SUIHEI_KBN = "1";
            uTei.KIGO = H.KIGO;
            uTei.PROOF_SEQ = H.SEQ;
            uTei.TORI_NM = T.TORI_NM;
            uTei.BUZAI_CD = 8;
            uTei.TEKIN_TYPE = keisan.TEKIN_TYPE;
            uTei.ZAI_CD = keisan.ZAI_CD;
            uTei.TEKIN_KEI = keisan.TEKIN_KEI;
            // TEKIN_HON.Value throws when keisan.TEKIN_HON is null, so callers must pass a record
            // with its count set.
            uTei.KASHO = getCalTetsuTeiPlateKasho(iPlatefg, keisan.TEKIN_HON.Value);
            // With nullable arithmetic, a null TEKIN_KASHO or TEKIN_BAISU makes BAISU null, and
            // TOTAL_KOSU null as well. For example, TEKIN_HON 5 with both ends flagged gives KASHO
            // 10. Then TEKIN_KASHO 2 × TEKIN_BAISU 3 gives BAISU 6, and TOTAL_KOSU is 60.
            uTei.BAISU = (keisan.TEKIN_KASHO * keisan.TEKIN_BAISU);
            uTei.TOTAL_KOSU = (uTei.KASHO * uTei.BAISU);
            uTei.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            uTei.PC_KBN_CD = ("0");
            uTei.PC_KBN_CD_SUB = ("0");
            SetTeichakuPlateKeisanRecord(uTei);
        }

        //定着版計算データの箇所取得
        int getCalTetsuTeiPlateKasho(int[] iPlatefg, int iHon)
        {
            // Elements 0 and 1 of iPlatefg each flag one bar end, and only the value 1 counts. The
            // result is iHon × the number of flagged ends, which is 0, iHon or iHon × 2. The array
            // must have at least two elements.
            int kasho = 0;

            if (iPlatefg[0] == 1)
            {
                if (iPlatefg[1] == 1)
                {
                    kasho = iHon * 2;
                }
                else
                {
                    kasho = iHon;
                }
            }
            else
            {
                if (iPlatefg[1] == 1)
                {
                    kasho = iHon;
                }
                else
                {
                    kasho = 0;
                }
            }
            return kasho;
        }

        /// <summary>
        /// 1本当たりのガス圧接数取得
        /// </summary>
        private decimal chkTgtKasho(int iType, typeTetsuInfo uTetsu)
        {
            // Returns the per-bar gas pressure weld count, computed with the same first step that
            // setCalTetsuGasAtsuData uses. A null length counts as 0, but tekin_kei.Value throws
            // when the diameter is null.
            decimal dTekinlen, dTeilen, dOut;
            dTekinlen = uTetsu.tekin_len ?? 0;
            dTeilen = uTetsu.tei_len ?? 0;
            dOut = getCalTetsuShukinGasAtsuHon1(iType, dTekinlen, dTeilen, uTetsu.tekin_kei.Value);
            return dOut;
        }



        /// <summary>
        /// 鉄筋ガス圧接計算データ作成追加
        /// </summary>
        void setCalTetsuGasAtsuData(int iType, typeTetsuInfo uTetsu)
        {
            // Writes a gas pressure weld record when the per-bar weld count is non-zero.
            decimal dTekinlen, dTeilen, dOut, dTotal;
            UdtKeisan uKei;

            dTekinlen = uTetsu.tekin_len ?? 0;
            dTeilen = uTetsu.tei_len ?? 0;
            dOut = getCalTetsuShukinGasAtsuHon1(iType, dTekinlen, dTeilen, uTetsu.tekin_kei.Value);
            // The total is the per-bar count × count × places × multiplier, with nulls counting as
            // 0. For example, 2 × 4 × 1 × 3 gives 24.
            dTotal = dOut * (uTetsu.tekin_hon ?? 0) * (uTetsu.tekin_kasho ?? 0) * (uTetsu.baisu ?? 0);

            // The check uses the per-bar count, not the total, so a record with total 0 is still
            // written when a count, place or multiplier is zero or null.
            if (dOut != 0)
            {
                uKei = getHariKeisanRrecord();
                uKei.BUZAI_CD = 4;
                // Both the small and large weld diameters take the bar's own diameter, since each
                // weld joins bars of one size.
                uKei.GASATSU_KEI_SHO = uTetsu.tekin_kei ?? 0;
                uKei.GASATSU_KEI_DAI = uKei.GASATSU_KEI_SHO;
                uKei.GASATSU_HON_1 = dOut;
                uKei.GASATSU_HON_2 = uTetsu.tekin_hon;
                uKei.GASATSU_KASHO = uTetsu.tekin_kasho;
                uKei.GASATSU_BAISU = uTetsu.baisu;
                uKei.GASATSU_SURYO = dTotal;
                uKei.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
                uKei.PC_KBN_CD = (sCal2.sPc);
                uKei.PC_KBN_CD_SUB = (sCal2.sPcsb);
                SetKeisanRecord(uKei);
            }
        }



    }
}
