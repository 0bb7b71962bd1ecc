/*
 * Builds material calculation rows from the izsL rows, then turns them into calculation-sheet
 * records for each izsT row and its izsH rows. CalMain first runs createTblZSMain. There,
 * createWorkTable groups each izsL row with the rows after it whose KAI_CD_S is blank, and splits
 * that series' floor range into chunks. createZSLWMain then builds header, CON, kata and material
 * rows for each chunk, and createTblGoukeiMain merges them before setZSKeisanRec writes one copy
 * per floor into keisanZatsuShiryoKeisan. CalMain then walks the izsT rows, sums the matching izsH
 * quantities in setCalHiroiSuryo, and hands each matching calculation row to the setCal...DataSb
 * method for its BUZAI_CD. Per-series state lives in sCalGrp and per-izsT state in sCal, so these
 * steps depend on running in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using CopyUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// CalMain is the entry point. Results go into the inherited lists keisanZatsuShiryoKeisan and
    /// keisanZatsuShiryoTekinMeisai, and through SetKeisanRecord, all reached via the base class.
    /// </summary>
    public class N010_ZatsuShiryoKeisan : N000_KeisanKyotsu
    {
        public N010_ZatsuShiryoKeisan(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin, IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku, IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm, IEnumerable<UdtBuiNm> ibuinm, IEnumerable<UdtKaiKijun> ikaikijun, IEnumerable<UdtTekinKeiBetsuZaishu> itekinkeibetsuzaishu, IEnumerable<UdtZatsuShiryoList> iZatsuShiryoList, IEnumerable<UdtZatsuShiryoToriInfo> iZatsuShiryoToriInfo, IEnumerable<UdtZatsuShiryoHiroi> iZatsuShiryoHiroi)
            : base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
        {
            // Series detection in createWorkTable walks this array in index order, so rows must
            // already be in HYOJI_JUN order: a series is one row followed by the rows whose
            // KAI_CD_S is blank.
            izsL = iZatsuShiryoList.OrderBy(x => x.HYOJI_JUN).ToArray();
            izsT = iZatsuShiryoToriInfo;
            izsH = iZatsuShiryoHiroi;
            // keisanKaikijun is the floor table that getKaiSEQ and getCalConC search; the other
            // fields keep the inputs for the base-class helpers used below.
            keisanKaikijun = ikaikijun;
            bukenGaiyo = ibuken;
            tekinZaishuList = itekin;
            teichakuHyoList = iteichaku;
            keisanshoTekinNmList = itekinnm;
            keisanshoZatsuTekinNmList = izatsutekinnm;
            uzsKsnJkn = ikeisan;
            buiNmList = ibuinm;
            keisanTekinKeiBetsuZaishu = itekinkeibetsuzaishu;
        }

        #region 当モジュールプロパティー入力

        private IEnumerable<UdtZatsuShiryoList> izsL { get; set; }
        private IEnumerable<UdtZatsuShiryoHiroi> izsH { get; set; }
        private IEnumerable<UdtZatsuShiryoToriInfo> izsT { get; set; }
        private UdtKeisanJoken uzsKsnJkn { get; set; }
        /// <summary>
        /// T is the izsT row CalMain is currently processing. setInitCal and setRecHiroiListMain
        /// read it, so CalMain assigns it before calling them.
        /// </summary>
        private UdtZatsuShiryoHiroi H { get; set; }
        private UdtZatsuShiryoToriInfo T { get; set; }

        #endregion

        #region 当モジュール定数

        /// <summary>
        /// Fixed values written into every output record. NON_BUICD is the marker that
        /// setZSKeisanTbl uses to drop a row.
        /// </summary>
        static class constr
        {
            public const string NON = "";
            /// <summary>
            /// Chosen as -1 so it cannot clash with a BUI_CD taken from GetBuicharToCode;
            /// setZSKeisanTbl skips records carrying it.
            /// </summary>
            public const int NON_BUICD = -1;
            public const int IYOSHI_NO = 10;
            public const int ISRY_HRI = 4;
            public const bool bDEF_K_P_FLG = false;
        }

        #endregion

        /// <summary>
        /// One izsL row after series filling, tied to one floor chunk: iKaiSeq1..iKaiSeq2 is the
        /// inclusive KAI_SEQ range the row will be written for.
        /// </summary>
        private struct _typZSListEx
        {
            public UdtZatsuShiryoList uzsL;
            public int iBuiCd;
            /// <summary>
            /// Receives proofSeq for the chunk; getSetLWHeadRec turns it into PROOF_SEQ on every
            /// row of that chunk.
            /// </summary>
            public int? iGrpKey;
            public int iKaiSeq1;
            public int iKaiSeq2;
        }
        /// <summary>
        /// Processes izsL one series at a time. Each pass expands one series into chunk rows and
        /// immediately writes its calculation rows, so sCalGrp only has to hold one series at a
        /// time.
        /// </summary>
        private void createTblZSMain()
        {
            int iKey = 0;
            int iGKey = 0;
            List<_typZSListEx> lstZSExNew = new List<_typZSListEx>();

            // icnt is advanced inside createWorkTable to the last row of the series, so the loop's
            // own increment lands on the first row of the next series.
            for(int icnt = 0; icnt < izsL.ToArray().Length; icnt++)
            {
                createWorkTable(izsL.ToArray(), ref icnt, ref iGKey, ref iKey, ref lstZSExNew);

                // lstZSExNew was cleared at the start of createWorkTable, so only the rows of the
                // series just built are passed on.
                createTblKeisanLoop(lstZSExNew.ToArray());
            }
        }

        #region 材料リスト展開ワーク個単位

        /// <summary>
        /// Collects one series starting at listZS[icnt] into lstZSNew, works out its floor range,
        /// and adds one _typZSListEx per series row per floor chunk to lstZSExNew. iGKey and iKey
        /// are running counters shared across series through ref. icnt is left on the series' last
        /// row.
        /// </summary>
        private void createWorkTable(UdtZatsuShiryoList[] listZS, ref int icnt, ref int iGKey, ref int iKey, ref List<_typZSListEx> lstZSExNew)
        {
            int iSS;
            int iGCnt = 0;
            int iGCon = 1;
            int iKaiSeq1, iKaiSeq2;
            List<UdtZatsuShiryoList> lstZSNew = new List<UdtZatsuShiryoList>();

            // The output list is reused across series, so leftovers from the previous series are
            // removed first.
            lstZSExNew.Clear();
            // The first row of the series, deep-copied and normalised by setInitCalGrp, supplies
            // defaults for blank fields of the rows that follow. The setInitCalGrp call also
            // resets sCalGrp for the new series.
            var uzsData = CopyUtility.DeepCopy<UdtZatsuShiryoList>(listZS[icnt]);
            setInitCalGrp(ref uzsData);

            while (icnt < listZS.Length)
            {
                //材料リスト　レコードセット
                var uzsNew = getZatsuShiryoList(listZS[icnt], uzsData);

                //シリーズでつながっているリストをリストに格納(不完全）
                iGKey = iGKey + 1;
                uzsNew.KEY = iGKey;
                iGCnt = iGCnt + 1;
                uzsNew.SEQ = iGCnt;
                // The first row's code (or "") becomes the series default, and a later row with a
                // blank code inherits it. For example, codes "A", "", "B" become "A", "A", "B".
                uzsNew.CON_KYODO_CD = getCalConKyodoCd(listZS[icnt].CON_KYODO_CD, iGCon);
                iGCon = iGCon + 1;
                lstZSNew.Add(uzsNew);

                //次のレコードからシリーズで繋がっている
                if (icnt + 1 >= listZS.Length || strChkNulTrim(listZS[icnt + 1].KAI_CD_S) != "")
                {
                    break;
                }
                icnt = icnt + 1;
            }
            //開始マイル終了マイル取得
            var uzsN = CopyUtility.DeepCopy<UdtZatsuShiryoList>(lstZSNew[0]);
            // With no CON_KYODO_CD, iKaiSeq2 is only a starting value; the loop below recomputes
            // it from the per-floor codes. With a code, the range runs straight from KAI_CD_S to
            // KAI_CD_E.
            if (uzsN.CON_KYODO_CD == "")
            {
                iKaiSeq1 = getKaiCdToKaiSeq(uzsN.KAI_CD_S);
                iKaiSeq2 = iKaiSeq1;
            }
            else
            {
                iKaiSeq1 = getKaiCdToKaiSeq(uzsN.KAI_CD_S);
                iKaiSeq2 = getKaiCdToKaiSeq(uzsN.KAI_CD_E);
            }

            //埋まり位置判定
            int cd = GetBuicharToCode(uzsN.BUI_MOJI);
            // intShijiGet turns the hanteiSuichokuSuihei result into 0 or 1 (anything else gives
            // 0). getCalConC uses this to choose which code column of keisanKaikijun to compare.
            iSS = intShijiGet(hanteiSuichokuSuihei(cd));
            // 始端レコードの連続項目分回せば良い
            var sKAI_CD_E = uzsN.CON_KYODO_CD;
            var iEnd = getKaiCdToKaiSeq(uzsN.KAI_CD_E);
            // Each pass emits one chunk. Example with a blank code, KAI_SEQ 3 to 6, and floor
            // codes 3,4 = X and 5,6 = Y: the first pass finds the change at 5, giving chunk 3..4;
            // the next starts at 5 and gives 5..6; iKaiSeq1 then becomes 7 > iEnd and the loop
            // ends. With a non-blank code there is a single pass covering KAI_CD_S..KAI_CD_E.
            do
            {
                // proofSeq is an instance field that is only incremented here, so each chunk of
                // every series gets a distinct group key.
                proofSeq = proofSeq + 1;
                if (sKAI_CD_E == "")
                {
                    //■カイコード
                    //開始カイの取得
                    if (iKaiSeq1 != iEnd)
                    {
                        //終了カイまでの連続した値を求める
                        iKaiSeq2 = iKaiSeq1;
                        // The scan moves iKaiSeq2 forward until the floor's code differs from the
                        // previous floor's, or it passes iEnd. The decrement afterwards steps back
                        // to the last floor that still shared the chunk's code.
                        while (iKaiSeq2 <= iEnd)
                        {
                            iKaiSeq2 = iKaiSeq2 + 1;
                            // The iKaiSeq2 > 1 test skips the comparison when the candidate is
                            // floor 1, because there is no floor 0 to compare with.
                            if (iKaiSeq2 > 1 && getCalConC(iKaiSeq2, iSS) != getCalConC(iKaiSeq2 - 1, iSS))
                            {
                                break;
                            }
                        }
                        iKaiSeq2 = iKaiSeq2 - 1;
                    }
                    else
                    {
                        iKaiSeq2 = iKaiSeq1;
                    }
                }
                // Every row of the series is copied once per chunk. The copies keep their SEQ, so
                // SEQ 1 marks the start of each chunk in lstZSExNew.
                foreach (var uzsLoop in lstZSNew.ToArray())
                {
                    _typZSListEx typZSNew;
                    typZSNew.uzsL = new UdtZatsuShiryoList();
                    typZSNew.uzsL = CopyUtility.DeepCopy<UdtZatsuShiryoList>(uzsLoop);
                    typZSNew.iGrpKey = proofSeq;
                    // KEY is renumbered from the shared iKey counter, so each expanded copy has
                    // its own key across the whole run.
                    iKey = iKey + 1;
                    typZSNew.uzsL.KEY = iKey;
                    typZSNew.iBuiCd = getBuiMojiToCodeEx(uzsLoop.BUI_MOJI);
                    typZSNew.iKaiSeq1 = iKaiSeq1;
                    typZSNew.iKaiSeq2 = iKaiSeq2;
                    // A row with no code takes the code of the chunk's first floor, looked up with
                    // that row's own BUI_MOJI type. Rows in one chunk can therefore end up with
                    // different codes.
                    if (strChkNulTrim(uzsLoop.CON_KYODO_CD) == "")
                    {
                        string iLSS = hanteiSuichokuSuihei(typZSNew.iBuiCd);
                        int iLSy = intShijiGet(iLSS);
                        typZSNew.uzsL.CON_KYODO_CD = getCalConC(iKaiSeq1, iLSy);
                    }
                    else
                    {
                        typZSNew.uzsL.CON_KYODO_CD = uzsLoop.CON_KYODO_CD;
                    }

                    lstZSExNew.Add(typZSNew);
                }
                // The next chunk starts one floor after the last floor of this chunk.
                iKaiSeq2 = iKaiSeq2 + 1;    //加算
                iKaiSeq1 = iKaiSeq2;
            } while (iKaiSeq1 <= iEnd);
        }

        /// <summary>
        /// Returns a deep copy of recZS with blanks filled from recDef, null numbers set to 0, and
        /// null or blank strings set to "", so later steps can read the fields without null checks.
        /// </summary>
        private UdtZatsuShiryoList getZatsuShiryoList(UdtZatsuShiryoList recZS, UdtZatsuShiryoList recDef)
        {
            UdtZatsuShiryoList recNew = new UdtZatsuShiryoList();
            recNew = CopyUtility.DeepCopy<UdtZatsuShiryoList>(recZS);

            //部位
            if (string.IsNullOrWhiteSpace(recNew.BUI_MOJI))
            {
                recNew.BUI_MOJI = recDef.BUI_MOJI;
            }
            //記号
            if (string.IsNullOrWhiteSpace(recNew.KIGO))
            {
                recNew.KIGO = recDef.KIGO;
            }
            //開始
            if (string.IsNullOrWhiteSpace(recNew.KAI_CD_S))
            {
                recNew.KAI_CD_S = recDef.KAI_CD_S;
            }
            //終了
            if (string.IsNullOrWhiteSpace(recNew.KAI_CD_E))
            {
                recNew.KAI_CD_E = recDef.KAI_CD_E;
                // If the end floor is still blank, or does not match any floor (KAI_SEQ 0), the
                // row covers only its start floor.
                if (strChkNulTrim(recNew.KAI_CD_E) == "" || getKaiCdToKaiSeq(recNew.KAI_CD_E) == 0)
                {
                    recNew.KAI_CD_E = recNew.KAI_CD_S;
                }
            }
            //単位指示区分
            if (string.IsNullOrWhiteSpace(recNew.TANI_SHIJI_KBN))
            {
                recNew.TANI_SHIJI_KBN = recDef.TANI_SHIJI_KBN;
            }
            //規準寸法1
            if (recNew.KIJUN_SUNPO_LEN_1 == null)
            {
                recNew.KIJUN_SUNPO_LEN_1 = 0;
            }
            //規準寸法2
            if (recNew.KIJUN_SUNPO_LEN_2 == null)
            {
                recNew.KIJUN_SUNPO_LEN_2 = 0;
            }
            //金物数量
            if (recNew.CON_SURYO == null)
            {
                recNew.CON_SURYO = 0;
            }
            //枠数量
            if (recNew.WAKU_SURYO == null)
            {
                recNew.WAKU_SURYO = 0;
            }
            //部材種別
            recNew.BUZAI_SHUBETSU_KBN = strChkNull(recNew.BUZAI_SHUBETSU_KBN);
            //呼称
            recNew.NM = strChkNull(recNew.NM);
            //スパイラル区分
            recNew.SPIRAL_KBN = strChkNull(recNew.SPIRAL_KBN);
            //備考
            recNew.TEKIN_ZAI_CD = strChkNull(recNew.TEKIN_ZAI_CD);
            //計１　計２設定
            setCalKei1_2(ref recNew, recNew.KEI_1, recNew.KEI_2);

            return recNew;
        }

        #endregion

        #region 材料リスト　ケース別行単位

        /// <summary>
        /// Runs two passes over one series. The first builds every chunk's rows into lstLWNew; the
        /// second merges and writes each chunk, splitting on EDABAN == 1.
        /// </summary>
        private void createTblKeisanLoop(_typZSListEx[] lstZSExNew)
        {
            int ni;
            List<_typZSKeisanEx> lstZSGK = new List<_typZSKeisanEx>();
            List<_typLW> lstLWNew = new List<_typLW>();

            //材料リスト　ケース別行作成
            for (ni = 0; ni < lstZSExNew.ToArray().Length; ni++)
            {
                // ni is advanced by ref to the last row of the chunk, so the for increment moves
                // to the next chunk's SEQ 1 row.
                createZSLWMain(ref ni, lstZSExNew, ref lstLWNew);
            }
            //材料リスト　合計項目作成　レコードセット
            for (ni = 0; ni < lstLWNew.ToArray().Length; ni++)
            {
                // The merge list holds one chunk only, so it is cleared before each chunk.
                lstZSGK.Clear();

                // This must finish before setZSKeisanTbl, because it captures the chunk's unit and
                // lengths in sCalGrp, which setZSKeisanRec reads.
                createTblGoukeiMain(ref ni, lstLWNew.ToArray(), ref lstZSGK);

                //レコードセット
                setZSKeisanTbl(lstZSGK);
            }
        }

        /// <summary>
        /// One calculation row of a chunk: uzsK holds the fields copied to keisanZatsuShiryoKeisan,
        /// uzsM holds the TEKIN detail, and uzsS holds the G, Y and W quantities.
        /// </summary>
        private struct _typLW
        {
            public UdtZatsuShiryoKeisan uzsK;
            public string sKAI_CD_S;
            public string sKAI_CD_E;
            public int iKaiSeq1;
            public int iKaiSeq2;
            public UdtZatsuShiryoTekinMeisai uzsM;
            public _typTSryo uzsS;
        }

        /// <summary>
        /// dGS, dYT and dWY are filled by setZSKeisanRecG, setZSKeisanRecY and setZSKeisanRecW
        /// respectively; the other setters leave them at 0.
        /// </summary>
        private struct _typTSryo
        {
            public decimal dGS;
            public decimal dYT;
            public decimal dWY;
        }
        /// <summary>
        /// Builds the rows of one chunk and accumulates its CON and WAKU totals in sCalGrp. For a
        /// series of two rows the chunk gets EDABAN 1 (header, BUZAI_CD 0), 2 (CON, 1), 3 (kata,
        /// 2), and 4 and 5 (one material row per series row).
        /// </summary>
        private void createZSLWMain(ref int li, _typZSListEx[] lstZSExNew, ref List<_typLW> lstLWNew)
        {
            decimal len_1 = 1;
            decimal len_2 = 1;
            decimal tsu_suryo;
            decimal wak_suryo;
            _typLW recLWZs = new _typLW();
            _typLW recLWWk = new _typLW();
            int iLWEdaban = 0;
            // The totals belong to one chunk. They are reset here and read later by setGoukei012
            // during the second pass.
            sCalGrp.dGC_Su = 0;
            sCalGrp.dGK_Su = 0;
            sCalGrp.dGC_Si = 0;
            sCalGrp.dGK_Si = 0;
            // The chunk's first row is kept as the fallback for unit and lengths in
            // setZSKeisanRec0.
            sCalGrp.uZSListToKsn0 = CopyUtility.DeepCopy<UdtZatsuShiryoList>(lstZSExNew[li].uzsL);
            while (li < lstZSExNew.Length)
            {
                //レコードを作成
                _typLW recLW;
                //開始レコードの時
                if (lstZSExNew[li].uzsL.SEQ == 1 && lstZSExNew[li].uzsL.SEQ.HasValue)
                {
                    //ヘッダー部分を作成
                    recLW = getSetLWHeadRec(ref iLWEdaban, lstZSExNew[li]);

                    //材料リスト計算テーブルレコードセット
                    setZSKeisanRec0(lstZSExNew[li], ref recLW);
                    // A zero or missing length is turned into 1 so that getCalShiryo never divides
                    // by zero. For example, LEN_1 0 and LEN_2 5 give divisors 1 and 5.
                    len_1 = recLW.uzsK.LEN_1 == null ? 0 : recLW.uzsK.LEN_1.Value;
                    len_2 = recLW.uzsK.LEN_2 == null ? 0 : recLW.uzsK.LEN_2.Value;
                    if (len_1 == 0)
                    {
                        len_1 = 1;
                    }
                    if (len_2 == 0)
                    {
                        len_2 = 1;
                    }
                    lstLWNew.Add(recLW);

                    //レコードコン
                    recLW = getSetLWHeadRec(ref iLWEdaban, lstZSExNew[li]);
                    //材料リスト計算テーブルレコードセット
                    setZSKeisanRecCon(lstZSExNew[li], ref recLW);
                    lstLWNew.Add(recLW);
                    // The CON and kata rows are remembered so that they can be marked after the
                    // totals are known.
                    recLWZs = recLW;

                    //レコード型
                    recLW = getSetLWHeadRec(ref iLWEdaban, lstZSExNew[li]);
                    //材料リスト計算テーブルレコードセット
                    setZSKeisanRecKata(lstZSExNew[li], ref recLW);
                    lstLWNew.Add(recLW);
                    recLWWk = recLW;
                }

                //レコード作成　
                recLW = getSetLWHeadRec(ref iLWEdaban, lstZSExNew[li]);
                //材料リスト計算テーブルレコードセット
                setZSKeisanRecTekinType(lstZSExNew[li], ref recLW);
                lstLWNew.Add(recLW);

                //グループ数量記録
                tsu_suryo = lstZSExNew[li].uzsL.CON_SURYO == null ? 0 : lstZSExNew[li].uzsL.CON_SURYO.Value;
                sCalGrp.dGC_Su = sCalGrp.dGC_Su + tsu_suryo;
                sCalGrp.dGC_Si = sCalGrp.dGC_Si + getCalShiryo(lstZSExNew[li].uzsL.TANI_SHIJI_KBN, len_1, len_2, tsu_suryo);

                wak_suryo = lstZSExNew[li].uzsL.WAKU_SURYO == null ? 0 : lstZSExNew[li].uzsL.WAKU_SURYO.Value;
                sCalGrp.dGK_Su = sCalGrp.dGK_Su + wak_suryo;
                sCalGrp.dGK_Si = sCalGrp.dGK_Si + getCalShiryo(lstZSExNew[li].uzsL.TANI_SHIJI_KBN, len_1, len_2, wak_suryo);

                if (li + 1 >= lstZSExNew.Length)
                {
                    break;
                }
                //次レコードからがシリーズ
                if (lstZSExNew[li + 1].uzsL.SEQ == 1)
                {
                    break;
                }
                li = li + 1;
            }
            // The CON row was already added to lstLWNew; the change reaches it through the shared
            // uzsK object. With BUI_CD set to NON_BUICD, setZSKeisanTbl drops it when the chunk
            // has no CON quantity. The kata row is handled the same way for WAKU.
            if (sCalGrp.dGC_Su == 0)
            {
                recLWZs.uzsK.BUI_CD = constr.NON_BUICD;
            }
            if (sCalGrp.dGK_Su == 0)
            {
                recLWWk.uzsK.BUI_CD = constr.NON_BUICD;
            }
        }

        /// <summary>
        /// Creates a row carrying the keys of recZSListEx and numbers it within the chunk. BUZAI_CD
        /// is set from BUZAI_SHUBETSU_KBN here; the three header setters then overwrite it with 0,
        /// 1 and 2.
        /// </summary>
        private _typLW getSetLWHeadRec(ref int iEdaban, _typZSListEx recZSListEx)
        {
            _typLW recLW = createLWRecord();

            //部位コード
            if (recZSListEx.iBuiCd != 0)
            {
                recLW.uzsK.BUI_CD = recZSListEx.iBuiCd;
                sCalGrp.iPrevBuiCd = recZSListEx.iBuiCd;
            }
            else
            {
                recLW.uzsK.BUI_CD = sCalGrp.iPrevBuiCd;
            }
            //記号
            if (strChkNulTrim(recZSListEx.uzsL.KIGO) != "")
            {
                recLW.uzsK.KIGO = recZSListEx.uzsL.KIGO;
                sCalGrp.sPrevKIGO = recZSListEx.uzsL.KIGO;
            }
            else
            {
                recLW.uzsK.KIGO = sCalGrp.sPrevKIGO;
            }
            //カイSEQ
            if (recZSListEx.iKaiSeq1 != 0)
            {
                recLW.iKaiSeq1 = recZSListEx.iKaiSeq1;
                sCalGrp.iPrevKaiSeq1 = recZSListEx.iKaiSeq1;
            }
            else
            {
                recLW.iKaiSeq1 = sCalGrp.iPrevKaiSeq1;
            }
            if (recZSListEx.iKaiSeq2 != 0)
            {
                recLW.iKaiSeq2 = recZSListEx.iKaiSeq2;
                sCalGrp.iPrevKaiSeq2 = recZSListEx.iKaiSeq2;
            }
            else
            {
                recLW.iKaiSeq2 = sCalGrp.iPrevKaiSeq2;
            }
            recLW.sKAI_CD_S = recZSListEx.uzsL.KAI_CD_S;
            recLW.sKAI_CD_E = recZSListEx.uzsL.KAI_CD_E;
            //行
            iEdaban = iEdaban + 1;      //加算
            // iEdaban starts at 0 for each createZSLWMain call, so EDABAN 1 is the chunk's header
            // row. createTblGoukeiMain splits on this.
            recLW.uzsK.EDABAN = iEdaban;

            // PROOF_SEQ is taken from the header row's iGrpKey, and the chunk's remaining rows
            // reuse it.
            if (iEdaban == 1)
            {
                //校正SEQ
                sCalGrp.iP_SEQ = recZSListEx.iGrpKey == null ? 0 : recZSListEx.iGrpKey.Value;
            }
            recLW.uzsK.PROOF_SEQ = sCalGrp.iP_SEQ;

            //部材区分
            recLW.uzsK.BUZAI_CD = getCalBuzaiCd(recZSListEx.uzsL.BUZAI_SHUBETSU_KBN);
            //グループコン協求
            sCalGrp.strGConKd = recZSListEx.uzsL.CON_KYODO_CD;

            return recLW;
        }

        /// <summary>
        /// Merges the rows of one chunk, from lstLWNew[ri] up to the next EDABAN 1 row, into
        /// lstZSGK. G, Y, W and TEKIN rows with equal keys are summed; rows with BUZAI_CD 0, 1, 2
        /// or any other value each become their own entry.
        /// </summary>
        private void createTblGoukeiMain(ref int ri, _typLW[] lstLWNew, ref List<_typZSKeisanEx> lstZSGK)
        {
            // Both counters number the entries of one chunk, so they restart here.
            sCalGrp.iG_Edaban = 0;
            sCalGrp.iM_Edaban = 0;
            while (ri < lstLWNew.Length)
            {
                switch (lstLWNew[ri].uzsK.BUZAI_CD)
                {
                    //テンプレート別のレコードをする
                    case 3:
                        // A TEKIN row without a diameter produces neither a merged entry nor a
                        // detail row.
                        if ((lstLWNew[ri].uzsK.TEKIN_KEI ?? 0) != 0)
                        {
                            setGoukeiT(lstLWNew[ri], ref lstZSGK);
                        }
                        break;
                    case 4:
                        setGoukeiG(lstLWNew[ri], ref lstZSGK);
                        break;
                    case 5:
                        setGoukeiY(lstLWNew[ri], ref lstZSGK);
                        break;
                    case 6:
                        setGoukeiW(lstLWNew[ri], ref lstZSGK);
                        break;
                    default:
                        setGoukei012(lstLWNew[ri], ref lstZSGK);
                        break;
                }
                //最終レコードの場合
                if (ri + 1 >= lstLWNew.Length)
                {
                    return;
                }
                //次レコードからがシリーズ
                if (lstLWNew[ri + 1].uzsK.EDABAN == 1)
                {
                    return;
                }
                ri = ri + 1;
            }
        }

        /// <summary>
        /// A merged row waiting to be written, with the inclusive floor range it will be copied
        /// over in setZSKeisanRec.
        /// </summary>
        private struct _typZSKeisanEx
        {
            public UdtZatsuShiryoKeisan uzsK;
            public string sKai_CD_S;
            public string sKai_CD_E;
            public int iKaiSeq1;
            public int iKaiSeq2;
        }
        /// <summary>
        /// Starts a new merged entry as a deep copy of the row, renumbers EDABAN in merge order,
        /// and zeroes the converted quantities that setZSKeisanRec recomputes.
        /// </summary>
        private _typZSKeisanEx initZSGKRecord(_typLW recLWNew)
        {
            _typZSKeisanEx recZSGK = new _typZSKeisanEx();

            recZSGK.uzsK = CopyUtility.DeepCopy<UdtZatsuShiryoKeisan>(recLWNew.uzsK);
            recZSGK.iKaiSeq1 = recLWNew.iKaiSeq1;
            recZSGK.iKaiSeq2 = recLWNew.iKaiSeq2;
            recZSGK.sKai_CD_S = recLWNew.sKAI_CD_S;
            recZSGK.sKai_CD_E = recLWNew.sKAI_CD_E;
            sCalGrp.iG_Edaban = sCalGrp.iG_Edaban + 1; //加算
            recZSGK.uzsK.EDABAN = sCalGrp.iG_Edaban;
            recZSGK.uzsK.TEKIN_SHIRYO = 0;
            recZSGK.uzsK.GASATSU_SHIRYO = 0;
            recZSGK.uzsK.YOSETSU_SHIRYO = 0;
            recZSGK.uzsK.WIRE_SHIRYO = 0;

            return recZSGK;
        }

        #endregion

        #region 材料リスト　合計項目setGoukei

        /// <summary>
        /// Writes the row's own detail rows first, so detail output stays one per TEKIN row even
        /// when quantities are merged. It then adds TEKIN_TOTAL_SURYO to an entry with the same
        /// TEKIN_TYPE, TEKIN_KEI and ZAI_CD, or starts a new one.
        /// </summary>
        private void setGoukeiT(_typLW recLWNew, ref List<_typZSKeisanEx> lstZSGK)
        {
            setTknMeisaiTbl(recLWNew);

            if (lstZSGK.Count() > 0)
            {
                foreach (var uzsK in lstZSGK)
                {
                    if (uzsK.uzsK.TEKIN_TYPE == recLWNew.uzsK.TEKIN_TYPE && uzsK.uzsK.TEKIN_KEI == recLWNew.uzsK.TEKIN_KEI
                        && uzsK.uzsK.ZAI_CD == recLWNew.uzsK.ZAI_CD)
                    {
                        // The list holds structs, but uzsK inside them is a shared object, so the
                        // sum reaches the stored entry. For example, 48 plus 30 gives 78.
                        uzsK.uzsK.TEKIN_SURYO = (uzsK.uzsK.TEKIN_SURYO == null ? 0 : uzsK.uzsK.TEKIN_SURYO.Value) + (recLWNew.uzsM.TEKIN_TOTAL_SURYO == null ? 0 : recLWNew.uzsM.TEKIN_TOTAL_SURYO.Value);
                        return;
                    }
                }
            }
            //Case Else
            _typZSKeisanEx recZSGK;
            recZSGK = new _typZSKeisanEx();
            recZSGK = initZSGKRecord(recLWNew);
            recZSGK.uzsK.TEKIN_SURYO = recLWNew.uzsM.TEKIN_TOTAL_SURYO;
            lstZSGK.Add(recZSGK);
        }

        /// <summary>
        /// Rows with the same GASATSU_KEI_SHO and GASATSU_KEI_DAI share one entry, whose
        /// GASATSU_SURYO is the sum of their dGS values.
        /// </summary>
        private void setGoukeiG(_typLW recLWNew, ref List<_typZSKeisanEx> lstZSGK)
        {
            if (lstZSGK.Count() > 0)
            {
                foreach (var uzsK in lstZSGK)
                {
                    if (uzsK.uzsK.GASATSU_KEI_SHO == recLWNew.uzsK.GASATSU_KEI_SHO && uzsK.uzsK.GASATSU_KEI_DAI == recLWNew.uzsK.GASATSU_KEI_DAI)
                    {
                        uzsK.uzsK.GASATSU_SURYO = (uzsK.uzsK.GASATSU_SURYO == null ? 0 : uzsK.uzsK.GASATSU_SURYO.Value) + recLWNew.uzsS.dGS;
                        return;
                    }
                }
            }
            //Case Else
            _typZSKeisanEx recZSGK;
            recZSGK = new _typZSKeisanEx();
            recZSGK = initZSGKRecord(recLWNew);
            recZSGK.uzsK.GASATSU_SURYO = recLWNew.uzsS.dGS;
            lstZSGK.Add(recZSGK);
        }

        /// <summary>
        /// The merge key is YOSETSU_CD plus YOSETSU_KEI, and the entry sums dYT.
        /// </summary>
        private void setGoukeiY(_typLW recLWNew, ref List<_typZSKeisanEx> lstZSGK)
        {
            if (lstZSGK.Count() > 0)
            {
                foreach (var uzsK in lstZSGK)
                {
                    if (uzsK.uzsK.YOSETSU_CD == recLWNew.uzsK.YOSETSU_CD && uzsK.uzsK.YOSETSU_KEI == recLWNew.uzsK.YOSETSU_KEI)
                    {
                        uzsK.uzsK.YOSETSU_SURYO = (uzsK.uzsK.YOSETSU_SURYO == null ? 0 : uzsK.uzsK.YOSETSU_SURYO.Value) + recLWNew.uzsS.dYT;
                        return;
                    }
                }
            }
            //Case Else
            _typZSKeisanEx recZSGK;
            recZSGK = new _typZSKeisanEx();
            recZSGK = initZSGKRecord(recLWNew);
            recZSGK.uzsK.YOSETSU_SURYO = recLWNew.uzsS.dYT;
            lstZSGK.Add(recZSGK);
        }

        /// <summary>
        /// The merge key is WIRE_CD alone, and the entry sums dWY.
        /// </summary>
        private void setGoukeiW(_typLW recLWNew, ref List<_typZSKeisanEx> lstZSGK)
        {
            if (lstZSGK.Count() > 0)
            {
                foreach (var uzsK in lstZSGK)
                {
                    if (uzsK.uzsK.WIRE_CD == recLWNew.uzsK.WIRE_CD)
                    {
                        uzsK.uzsK.WIRE_SURYO = (uzsK.uzsK.WIRE_SURYO == null ? 0 : uzsK.uzsK.WIRE_SURYO.Value) + recLWNew.uzsS.dWY;
                        return;
                    }
                }
            }
            //Case Else
            _typZSKeisanEx recZSGK;
            recZSGK = new _typZSKeisanEx();
            recZSGK = initZSGKRecord(recLWNew);
            recZSGK.uzsK.WIRE_SURYO = recLWNew.uzsS.dWY;
            lstZSGK.Add(recZSGK);
        }

        /// <summary>
        /// Adds an unmerged entry for BUZAI_CD 0, 1, 2 or any unmapped value, stamped with the
        /// chunk's CON and WAKU totals. setZSKeisanRec keeps those totals only on the CON (1) and
        /// kata (2) entries.
        /// </summary>
        private void setGoukei012(_typLW recLWNew, ref List<_typZSKeisanEx> lstZSGK)
        {
            _typZSKeisanEx recZSGK;
            recZSGK = new _typZSKeisanEx();
            recZSGK = initZSGKRecord(recLWNew);

            // The first entry of a chunk is its header row, so its unit and lengths (0 or missing
            // become 1) are kept in sCalGrp. The G, Y, W and TEKIN quantities of this chunk are
            // converted with them in setZSKeisanRec.
            if (sCalGrp.iG_Edaban == 1)
            {
                sCalGrp.sGK_T_Siji = recLWNew.uzsK.TANI_SHIJI_KBN;
                sCalGrp.dGK_Nagasa1 = (recLWNew.uzsK.LEN_1 == null || recLWNew.uzsK.LEN_1.Value == 0) ? 1 : recLWNew.uzsK.LEN_1.Value;
                sCalGrp.dGK_Nagasa2 = (recLWNew.uzsK.LEN_2 == null || recLWNew.uzsK.LEN_2.Value == 0) ? 1 : recLWNew.uzsK.LEN_2.Value;
            }
            else
            {
                // Later entries clear their unit and lengths, so only the header row carries them.
                recZSGK.uzsK.TANI_SHIJI_KBN = "";
                recZSGK.uzsK.LEN_1 = 0;
                recZSGK.uzsK.LEN_2 = 0;
            }
            recZSGK.uzsK.CON_SURYO = sCalGrp.dGC_Su;
            recZSGK.uzsK.CON_SHIRYO = sCalGrp.dGC_Si;
            recZSGK.uzsK.WAKU_SURYO = sCalGrp.dGK_Su;
            recZSGK.uzsK.WAKU_SHIRYO = sCalGrp.dGK_Si;
            lstZSGK.Add(recZSGK);
        }

        #endregion

        #region 計算テーブル　レコードセット

        /// <summary>
        /// Fills the header row: unit and lengths come from the row or, when missing, from the
        /// chunk's first row. BUZAI_CD 0 marks it as the header for the merge and write steps.
        /// </summary>
        private void setZSKeisanRec0(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            //単位指示区分
            if (strChkNulTrim(recZSExNew.uzsL.TANI_SHIJI_KBN) != "")
            {
                recLWNew.uzsK.TANI_SHIJI_KBN = recZSExNew.uzsL.TANI_SHIJI_KBN;
            }
            else
            {
                recLWNew.uzsK.TANI_SHIJI_KBN = sCalGrp.uZSListToKsn0.TANI_SHIJI_KBN;
            }
            //規準寸法１
            if (recZSExNew.uzsL.KIJUN_SUNPO_LEN_1 != null)
            {
                recLWNew.uzsK.LEN_1 = recZSExNew.uzsL.KIJUN_SUNPO_LEN_1;
            }
            else
            {
                recLWNew.uzsK.LEN_1 = sCalGrp.uZSListToKsn0.KIJUN_SUNPO_LEN_1;
            }
            //規準寸法２
            if (recZSExNew.uzsL.KIJUN_SUNPO_LEN_2 != null)
            {
                recLWNew.uzsK.LEN_2 = recZSExNew.uzsL.KIJUN_SUNPO_LEN_2;
            }
            else
            {
                recLWNew.uzsK.LEN_2 = sCalGrp.uZSListToKsn0.KIJUN_SUNPO_LEN_2;
            }
            //校正SEQ
            recLWNew.uzsK.PROOF_SEQ = sCalGrp.iP_SEQ;
            //部材区分
            recLWNew.uzsK.BUZAI_CD = 0;
        }

        /// <summary>
        /// The CON row carries the row's CON_KYODO_CD; its quantities are filled in later by
        /// setGoukei012.
        /// </summary>
        private void setZSKeisanRecCon(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            //グループ_コン協求コード
            recLWNew.uzsK.CON_KYODO_CD = recZSExNew.uzsL.CON_KYODO_CD;
            //部材区分
            recLWNew.uzsK.BUZAI_CD = 1;
        }

        /// <summary>
        /// A blank KATASHU_CD falls back to "1".
        /// </summary>
        private void setZSKeisanRecKata(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            //型種別コード
            if (strChkNulTrim(recZSExNew.uzsL.KATASHU_CD) != "")
            {
                recLWNew.uzsK.KATASHU_CD = recZSExNew.uzsL.KATASHU_CD;
            }
            else
            {
                recLWNew.uzsK.KATASHU_CD = "1";
            }
            //部材区分
            recLWNew.uzsK.BUZAI_CD = 2;
        }

        /// <summary>
        /// Only BUZAI_CD 3 to 6 get type-specific values; any other code leaves the row as built by
        /// getSetLWHeadRec.
        /// </summary>
        private void setZSKeisanRecTekinType(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            //部材種別区分の判定
            switch (recLWNew.uzsK.BUZAI_CD)
            {
                case 3:
                    setZSKeisanRecT(recZSExNew, ref recLWNew);
                    break;
                case 4://G
                    setZSKeisanRecG(recZSExNew, ref recLWNew);
                    break;
                case 5:
                    setZSKeisanRecY(recZSExNew, ref recLWNew);
                    break;
                case 6:
                    setZSKeisanRecW(recZSExNew, ref recLWNew);
                    break;
            }
        }

        /// <summary>
        /// Fills the TEKIN row and its detail part uzsM from one series row, using the series code
        /// in sCalGrp.strGConKd for lookups.
        /// </summary>
        private void setZSKeisanRecT(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            string zCd = sCalGrp.strGConKd;
            int iKei;
            // dLen_t is TEKIN_LEN, dLen_1 and dLen_2 are lengths evaluated from TEI_LEN_SHIKI and
            // TGT_LEN_SHIKI, and dLen_3 to dLen_6 are TGT_KASHO, HON, KASHO and BAISU.
            decimal dLen_t, dLen_1, dLen_2, dLen_3, dLen_4, dLen_5, dLen_6;

            //計を取得
            iKei = recZSExNew.uzsL.KEI_1 == null ? 0 : recZSExNew.uzsL.KEI_1.Value;
            //発注書名称
            recLWNew.uzsM.TEKIN_NM = recZSExNew.uzsL.NM;

            //鉄筋タイプ取得
            recLWNew.uzsK.TEKIN_TYPE = getSpToTknType(recZSExNew.uzsL.SPIRAL_KBN);

            //初期設定
            if (recZSExNew.uzsL.KEI_1 != null)
            {
                recLWNew.uzsK.TEKIN_KEI = iKei;
            }
            else
            {
                recLWNew.uzsK.TEKIN_KEI = 0;
            }

            //在種コード
            if (strChkNulTrim(recZSExNew.uzsL.TEKIN_ZAI_CD) != "")
            {
                recLWNew.uzsK.ZAI_CD = recZSExNew.uzsL.TEKIN_ZAI_CD;
            }
            else
            {
                // Without its own TEKIN_ZAI_CD, the row gets the code looked up for the series
                // code and the diameter.
                recLWNew.uzsK.ZAI_CD = GetTekinKeiBetsuZaishu(zCd, recLWNew.uzsK.TEKIN_KEI);
            }

            //テーブル項目
            dLen_t = recZSExNew.uzsL.TEKIN_LEN == null ? 0 : recZSExNew.uzsL.TEKIN_LEN.Value;
            // An empty formula contributes length 0 instead of being evaluated.
            if (strChkNulTrim(recZSExNew.uzsL.TEI_LEN_SHIKI) != "")
            {
                string strWork1 = recZSExNew.uzsL.TEI_LEN_SHIKI;
                dLen_1 = CalTeichakuTsugiteNagasaShiki(strWork1, zCd, recLWNew.uzsK.ZAI_CD, recLWNew.uzsK.TEKIN_KEI);
            }
            else
            {
                dLen_1 = 0;
            }
            if (strChkNulTrim(recZSExNew.uzsL.TGT_LEN_SHIKI) != "")
            {
                string strWork2 = recZSExNew.uzsL.TGT_LEN_SHIKI;
                dLen_2 = CalTeichakuTsugiteNagasaShiki(strWork2, zCd, recLWNew.uzsK.ZAI_CD, recLWNew.uzsK.TEKIN_KEI);
            }
            else
            {
                dLen_2 = 0;
            }
            // A missing count is treated as 1, but an explicit 0 stays 0 and zeroes the product it
            // is used in.
            if (recZSExNew.uzsL.TGT_KASHO != null)
            {
                dLen_3 = recZSExNew.uzsL.TGT_KASHO == null ? 0 : recZSExNew.uzsL.TGT_KASHO.Value;
            }
            else
            {
                dLen_3 = 1;
            }
            if (recZSExNew.uzsL.HON != null)
            {
                dLen_4 = recZSExNew.uzsL.HON == null ? 0 : recZSExNew.uzsL.HON.Value;
            }
            else
            {
                dLen_4 = 1;
            }
            if (recZSExNew.uzsL.KASHO != null)
            {
                dLen_5 = recZSExNew.uzsL.KASHO == null ? 0 : recZSExNew.uzsL.KASHO.Value;
            }
            else
            {
                dLen_5 = 1;
            }
            if (recZSExNew.uzsL.BAISU != null)
            {
                dLen_6 = recZSExNew.uzsL.BAISU == null ? 0 : recZSExNew.uzsL.BAISU.Value;
            }
            else
            {
                dLen_6 = 1;
            }
            //定着計計算
            if (!sCalGrp.bTeiKeiYn)
            {
                //定着なし
                recLWNew.uzsM.TEKIN_TOTAL_LEN = dLen_t + dLen_1 + CommonUtility.MRnd20(dLen_2 * dLen_3); //合計
                // Example: TEKIN_LEN 3, dLen_1 1, dLen_2 1 and TGT_KASHO 2 give 3 + 1 + 2 = 6; HON
                // 4, KASHO 2 and BAISU 1 give 8 pieces; TEKIN_TOTAL_SURYO is then 48. The (int)
                // cast truncates a fractional piece count.
                recLWNew.uzsM.TEKIN_HON = (int)(dLen_4 * dLen_5 * dLen_6);
                recLWNew.uzsM.TEKIN_TOTAL_SURYO = recLWNew.uzsM.TEKIN_TOTAL_LEN * recLWNew.uzsM.TEKIN_HON; //重量合計
                recLWNew.uzsM.TEIJAKU_KANSAN_LEN = 0;
            }
            else
            {
                //定着あり
                recLWNew.uzsM.TEKIN_TOTAL_LEN = dLen_t + dLen_1 + CommonUtility.MRnd20(dLen_2 * dLen_3); //合計
                recLWNew.uzsM.TEKIN_HON = (int)(dLen_4 * dLen_5 * dLen_6);
                // When anchorage calculation is on, the quantity uses the converted length from
                // CalTeijakuKanzanNagasa instead of the plain total length.
                recLWNew.uzsM.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(recLWNew.uzsM.TEKIN_TOTAL_LEN.Value);
                recLWNew.uzsM.TEKIN_TOTAL_SURYO = recLWNew.uzsM.TEKIN_HON * recLWNew.uzsM.TEIJAKU_KANSAN_LEN; //重量
            }

            recLWNew.uzsM.TEKIN_LEN = dLen_t; //定着長
            recLWNew.uzsM.TEI_LEN = dLen_1; //定着加算長
            recLWNew.uzsM.TGT_LEN = dLen_2; //定着加算長
            recLWNew.uzsM.TGT_KASHO = dLen_3; //定着加算長加工賃本数１
            recLWNew.uzsM.TEI_LEN_HIDARI = dLen_1;
            recLWNew.uzsM.TEI_LEN_MIGI = 0;
        }

        /// <summary>
        /// GASATSU_KEI_SHO and GASATSU_KEI_DAI come from the ordered KEI_1 and KEI_2; a missing
        /// KEI_2 repeats KEI_1.
        /// </summary>
        private void setZSKeisanRecG(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            recLWNew.uzsK.GASATSU_KEI_SHO = recZSExNew.uzsL.KEI_1;
            if (recZSExNew.uzsL.KEI_2 != null)
            {
                recLWNew.uzsK.GASATSU_KEI_DAI = recZSExNew.uzsL.KEI_2;
            }
            else
            {
                recLWNew.uzsK.GASATSU_KEI_DAI = recZSExNew.uzsL.KEI_1;
            }
            decimal dHon, dKashoBai, dBaisu;
            decimal dBosuSho;

            // TGT_KASHO is rounded with M_Round before it is used as a factor. A missing value
            // counts as 1.
            if (recZSExNew.uzsL.TGT_KASHO != null)
            {
                dBosuSho = CommonUtility.M_Round(recZSExNew.uzsL.TGT_KASHO == null ? 0 : recZSExNew.uzsL.TGT_KASHO.Value, 1, 0);
            }
            else
            {
                dBosuSho = 1;
            }
            if (recZSExNew.uzsL.HON != null)
            {
                dHon = recZSExNew.uzsL.HON == null ? 0 : recZSExNew.uzsL.HON.Value;

            }
            else
            {
                dHon = 1;
            }
            if (recZSExNew.uzsL.KASHO != null)
            {
                dKashoBai = recZSExNew.uzsL.KASHO == null ? 0 : recZSExNew.uzsL.KASHO.Value;

            }
            else
            {
                dKashoBai = 1;
            }
            if (recZSExNew.uzsL.BAISU != null)
            {
                dBaisu = recZSExNew.uzsL.BAISU == null ? 0 : recZSExNew.uzsL.BAISU.Value;
            }
            else
            {
                dBaisu = 1;
            }
            // Example: TGT_KASHO 2, HON 3, KASHO 1 and BAISU 2 give dGS = 12.
            recLWNew.uzsS.dGS = dBosuSho * dHon * dKashoBai * dBaisu;
        }

        /// <summary>
        /// The Y row keys on BUZAI_SHUBETSU_KBN (one of A to D when reached through getCalBuzaiCd)
        /// and KEI_1.
        /// </summary>
        private void setZSKeisanRecY(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            //要接単線図コード
            recLWNew.uzsK.YOSETSU_CD = recZSExNew.uzsL.BUZAI_SHUBETSU_KBN;
            //要接計
            recLWNew.uzsK.YOSETSU_KEI = recZSExNew.uzsL.KEI_1;
            //ケイジョウシキ
            decimal dHon, dKasho, dBaisu;
            if (recZSExNew.uzsL.HON != null)
            {
                dHon = recZSExNew.uzsL.HON == null ? 0 : recZSExNew.uzsL.HON.Value;
            }
            else
            {
                dHon = 1;
            }
            if (recZSExNew.uzsL.KASHO != null)
            {
                dKasho = recZSExNew.uzsL.KASHO == null ? 0 : recZSExNew.uzsL.KASHO.Value;
            }
            else
            {
                dKasho = 1;
            }
            if (recZSExNew.uzsL.BAISU != null)
            {
                dBaisu = recZSExNew.uzsL.BAISU == null ? 0 : recZSExNew.uzsL.BAISU.Value;
            }
            else
            {
                dBaisu = 1;
            }
            // Example: HON 5, KASHO 2 and a missing BAISU give dYT = 10.
            recLWNew.uzsS.dYT = dHon * dKasho * dBaisu;
        }

        /// <summary>
        /// The W row keys on BUZAI_SHUBETSU_KBN. TEKIN_LEN is rounded with MRnd20 and serves as a
        /// length factor only for codes 4 to 6.
        /// </summary>
        private void setZSKeisanRecW(_typZSListEx recZSExNew, ref _typLW recLWNew)
        {
            recLWNew.uzsK.WIRE_CD = recZSExNew.uzsL.BUZAI_SHUBETSU_KBN;
            decimal dGetJyujiYY, dKashoBai, dBaisu;
            dGetJyujiYY = CommonUtility.MRnd20(recZSExNew.uzsL.TEKIN_LEN == null ? 0 : recZSExNew.uzsL.TEKIN_LEN.Value);

            if (recZSExNew.uzsL.KASHO != null)
            {
                dKashoBai = recZSExNew.uzsL.KASHO == null ? 0 : recZSExNew.uzsL.KASHO.Value;
            }
            else
            {
                dKashoBai = 1;
            }
            if (recZSExNew.uzsL.BAISU != null)
            {
                dBaisu = recZSExNew.uzsL.BAISU == null ? 0 : recZSExNew.uzsL.BAISU.Value;
            }
            else
            {
                dBaisu = 1;
            }
            // Codes 1 to 3 count pieces (for example, KASHO 3 and BAISU 2 give 6), while 4 to 6
            // also multiply by the length. For any other value dWY keeps its default of 0.
            switch (recZSExNew.uzsL.BUZAI_SHUBETSU_KBN)
            {
                case "1":
                case "2":
                case "3":
                    recLWNew.uzsS.dWY = dKashoBai * dBaisu;
                    break;
                case "4":
                case "5":
                case "6":
                    recLWNew.uzsS.dWY = dGetJyujiYY * dKashoBai * dBaisu;
                    break;
            }
        }

        #endregion

        #region 計算テーブル　レコードセット

        /// <summary>
        /// Builds one keisanZatsuShiryoKeisan row from a merged entry. Only the field group that
        /// matches BUZAI_CD is kept; the other groups get 0 or the constk codes. The result is
        /// written once for each KAI_SEQ in the entry's range.
        /// </summary>
        private void setZSKeisanRec(_typZSKeisanEx recZSGK)
        {
            UdtZatsuShiryoKeisan uzsNew = new UdtZatsuShiryoKeisan();
            uzsNew.BUI_CD = recZSGK.uzsK.BUI_CD;
            uzsNew.KIGO = recZSGK.uzsK.KIGO;
            uzsNew.EDABAN = recZSGK.uzsK.EDABAN;
            uzsNew.PROOF_SEQ = recZSGK.uzsK.PROOF_SEQ;

            //部材区分は部材の場合のみ記録
            if (recZSGK.uzsK.BUZAI_CD == 0)
            {
                // setGetTaniShiji turns a unit of "0" into " ". getCnvTniSiji later reads both "0"
                // and " " as unit 0.
                uzsNew.TANI_SHIJI_KBN = setGetTaniShiji(recZSGK.uzsK.TANI_SHIJI_KBN);
                uzsNew.LEN_1 = recZSGK.uzsK.LEN_1;
                uzsNew.LEN_2 = recZSGK.uzsK.LEN_2;
            }
            else
            {
                uzsNew.TANI_SHIJI_KBN = "";
                uzsNew.LEN_1 = 0;
                uzsNew.LEN_2 = 0;
            }
            uzsNew.BUZAI_CD = recZSGK.uzsK.BUZAI_CD;
            //コン
            if (recZSGK.uzsK.BUZAI_CD == 1)
            {
                uzsNew.CON_KYODO_CD = recZSGK.uzsK.CON_KYODO_CD;
                uzsNew.CON_SURYO = recZSGK.uzsK.CON_SURYO;
                uzsNew.CON_SHIRYO = recZSGK.uzsK.CON_SHIRYO;
            }
            else
            {
                uzsNew.CON_KYODO_CD = constk.CON_KYODO_CD;
                uzsNew.CON_SURYO = 0;
                uzsNew.CON_SHIRYO = 0;
            }

            //型
            if (recZSGK.uzsK.BUZAI_CD == 2)
            {
                uzsNew.KATASHU_CD = recZSGK.uzsK.KATASHU_CD;
                uzsNew.WAKU_SURYO = recZSGK.uzsK.WAKU_SURYO;
                uzsNew.WAKU_SHIRYO = recZSGK.uzsK.WAKU_SHIRYO;
            }
            else
            {
                uzsNew.KATASHU_CD = constk.KATASHU_CD;
                uzsNew.WAKU_SURYO = 0;
                uzsNew.WAKU_SHIRYO = 0;
            }

            //T
            if (recZSGK.uzsK.BUZAI_CD == 3)
            {
                uzsNew.TEKIN_TYPE = recZSGK.uzsK.TEKIN_TYPE;
                uzsNew.ZAI_CD = recZSGK.uzsK.ZAI_CD;
                uzsNew.TEKIN_KEI = recZSGK.uzsK.TEKIN_KEI;
                uzsNew.TEKIN_SURYO = recZSGK.uzsK.TEKIN_SURYO;
                // The summed quantity is converted with the chunk's unit and lengths that
                // setGoukei012 captured. For example, unit "1", Nagasa1 4 and TEKIN_SURYO 48 give
                // 12.
                uzsNew.TEKIN_SHIRYO = getCalShiryo(sCalGrp.sGK_T_Siji, sCalGrp.dGK_Nagasa1, sCalGrp.dGK_Nagasa2, (recZSGK.uzsK.TEKIN_SURYO == null ? 0 : recZSGK.uzsK.TEKIN_SURYO.Value));
            }
            else
            {
                uzsNew.TEKIN_TYPE = 0;
                uzsNew.ZAI_CD = constk.ZAI_CD;
                uzsNew.TEKIN_KEI = 0;
                uzsNew.TEKIN_SURYO = 0;
                uzsNew.TEKIN_SHIRYO = 0;
            }

            //G
            if (recZSGK.uzsK.BUZAI_CD == 4)
            {
                uzsNew.GASATSU_KEI_SHO = recZSGK.uzsK.GASATSU_KEI_SHO;
                uzsNew.GASATSU_KEI_DAI = recZSGK.uzsK.GASATSU_KEI_DAI;
                uzsNew.GASATSU_SURYO = recZSGK.uzsK.GASATSU_SURYO;
                uzsNew.GASATSU_SHIRYO = getCalShiryo(sCalGrp.sGK_T_Siji, sCalGrp.dGK_Nagasa1, sCalGrp.dGK_Nagasa2, (recZSGK.uzsK.GASATSU_SURYO == null ? 0 : recZSGK.uzsK.GASATSU_SURYO.Value));
            }
            else
            {
                uzsNew.GASATSU_KEI_SHO = 0;
                uzsNew.GASATSU_KEI_DAI = 0;
                uzsNew.GASATSU_SURYO = 0;
                uzsNew.GASATSU_SHIRYO = 0;
            }

            //Y
            if (recZSGK.uzsK.BUZAI_CD == 5)
            {
                uzsNew.YOSETSU_CD = recZSGK.uzsK.YOSETSU_CD;
                uzsNew.YOSETSU_KEI = recZSGK.uzsK.YOSETSU_KEI;
                uzsNew.YOSETSU_SURYO = recZSGK.uzsK.YOSETSU_SURYO;
                uzsNew.YOSETSU_SHIRYO = getCalShiryo(sCalGrp.sGK_T_Siji, sCalGrp.dGK_Nagasa1, sCalGrp.dGK_Nagasa2, (recZSGK.uzsK.YOSETSU_SURYO == null ? 0 : recZSGK.uzsK.YOSETSU_SURYO.Value));
            }
            else
            {
                uzsNew.YOSETSU_CD = constk.YOSETSU_CD;
                uzsNew.YOSETSU_KEI = 0;
                uzsNew.YOSETSU_SURYO = 0;
                uzsNew.YOSETSU_SHIRYO = 0;
            }

            //W
            if (recZSGK.uzsK.BUZAI_CD == 6)
            {
                uzsNew.WIRE_CD = recZSGK.uzsK.WIRE_CD;
                uzsNew.WIRE_SURYO = recZSGK.uzsK.WIRE_SURYO;
                uzsNew.WIRE_SHIRYO = getCalShiryo(sCalGrp.sGK_T_Siji, sCalGrp.dGK_Nagasa1, sCalGrp.dGK_Nagasa2, (recZSGK.uzsK.WIRE_SURYO == null ? 0 : recZSGK.uzsK.WIRE_SURYO.Value));
            }
            else
            {
                uzsNew.WIRE_CD = constk.WIRE_CD;
                uzsNew.WIRE_SURYO = 0;
                uzsNew.WIRE_SHIRYO = 0;
            }

            uzsNew.KIGO_PRINT_FLG = constr.bDEF_K_P_FLG;
            // The range is inclusive, so KAI_SEQ 3..4 writes two deep copies. If iKaiSeq1 exceeds
            // iKaiSeq2, nothing is written.
            for (int i = recZSGK.iKaiSeq1; i <= recZSGK.iKaiSeq2; i++)
            {
                uzsNew.KAI_SEQ = i;
                this.keisanZatsuShiryoKeisan.Add(CopyUtility.DeepCopy<UdtZatsuShiryoKeisan>(uzsNew));
            }
        }

        /// <summary>
        /// These single-space codes fill the code fields of rows whose BUZAI_CD does not use them.
        /// </summary>
        private static class constk
        {
            public const string CON_KYODO_CD = " ";
            public const string KATASHU_CD = " ";
            public const string ZAI_CD = " ";
            public const string YOSETSU_CD = " "; // 要接単線図コード
            public const string WIRE_CD = " ";
        }
        #endregion

        #region 計算テーブル　レコードセット

        private void setZSKeisanKyotu(UdtKeisan result)
        {
        }

        /// <summary>
        /// Starts a calculation-sheet record from the base-class template. It takes PROOF_SEQ and
        /// KUTAI_KBN_CD from sCal, so setRecHiroiListMain must have filled sCal first.
        /// </summary>
        private UdtKeisan getZSKeisanRrecord()
        {
            UdtKeisan result = GetNewKeisanRecord();
            result.PROOF_SEQ = sCal.intHP_Seq;
            result.SHIRYO_HIROI = constr.ISRY_HRI;
            result.HIROI_YOSHI_NO = constr.IYOSHI_NO;
            result.KUTAI_KBN_CD = sCal.iKutai;
            result.KIGO_PRINT_FLG = constr.bDEF_K_P_FLG;
            result.ID = null;
            return result;
        }

        #endregion

        #region 材料リストからの計算テーブル　算出

        /// <summary>
        /// Writes one detail row per floor for a TEKIN row, numbered by iM_Edaban within the chunk.
        /// The detail rows keep each row's own lengths and counts, which are not merged.
        /// </summary>
        private void setTknMeisaiTbl(_typLW recLWNew)
        {
            UdtZatsuShiryoTekinMeisai recTM = new UdtZatsuShiryoTekinMeisai();
            recTM.BUI_CD = recLWNew.uzsK.BUI_CD;
            recTM.KIGO = recLWNew.uzsK.KIGO;
            sCalGrp.iM_Edaban = sCalGrp.iM_Edaban + 1;     //加算
            recTM.EDABAN = sCalGrp.iM_Edaban;
            // getZatsuShiryoList normalises NM to "", so an empty name skips the GetTekinNmZatsu
            // lookup.
            if (recLWNew.uzsM.TEKIN_NM != "")
            {
                recTM.TEKIN_NM = GetTekinNmZatsu(recLWNew.uzsM.TEKIN_NM);
            }
            else
            {
                recTM.TEKIN_NM = "";
            }
            recTM.TEKIN_TYPE = recLWNew.uzsK.TEKIN_TYPE;
            recTM.ZAI_CD = recLWNew.uzsK.ZAI_CD;
            recTM.TEKIN_KEI = recLWNew.uzsK.TEKIN_KEI;
            recTM.TEKIN_TOTAL_LEN = recLWNew.uzsM.TEKIN_TOTAL_LEN;
            recTM.TEKIN_HON = recLWNew.uzsM.TEKIN_HON;
            recTM.TEKIN_TOTAL_SURYO = recLWNew.uzsM.TEKIN_TOTAL_SURYO;
            recTM.TEIJAKU_KANSAN_LEN = recLWNew.uzsM.TEIJAKU_KANSAN_LEN;
            recTM.TEKIN_LEN = recLWNew.uzsM.TEKIN_LEN;
            recTM.TEI_LEN = recLWNew.uzsM.TEI_LEN;
            recTM.TGT_LEN = recLWNew.uzsM.TGT_LEN;
            recTM.TGT_KASHO = recLWNew.uzsM.TGT_KASHO;
            recTM.TEI_LEN_HIDARI = recLWNew.uzsM.TEI_LEN_HIDARI;
            recTM.TEI_LEN_MIGI = recLWNew.uzsM.TEI_LEN_MIGI;
            recTM.KIGO_PRINT_FLG = constr.bDEF_K_P_FLG;
            // Again inclusive: one deep copy for each KAI_SEQ from iKaiSeq1 to iKaiSeq2.
            for (int i = recLWNew.iKaiSeq1; i <= recLWNew.iKaiSeq2; i++) //キー用開始マイル
            {
                recTM.KAI_SEQ = i;
                this.keisanZatsuShiryoTekinMeisai.Add(CopyUtility.DeepCopy<UdtZatsuShiryoTekinMeisai>(recTM));
            }
        }

        #endregion

        #region 材料リスト使用　ユーティリティ

        /// <summary>
        /// Allocates the three parts of a row so the setters can assign fields without null checks.
        /// </summary>
        private _typLW createLWRecord()
        {
            _typLW recLW = new _typLW();
            recLW.uzsK = new UdtZatsuShiryoKeisan();
            recLW.uzsM = new UdtZatsuShiryoTekinMeisai();
            recLW.uzsS = new _typTSryo();

            return recLW;
        }

        /// <summary>
        /// Writes every merged entry of a chunk except those that createZSLWMain marked with
        /// NON_BUICD.
        /// </summary>
        private void setZSKeisanTbl(List<_typZSKeisanEx> lstZSGK)
        {
            //テンプレート毎のレコードをする
            foreach (var zsK in lstZSGK)
            {
                switch (zsK.uzsK.BUI_CD)
                {
                    case constr.NON_BUICD:  //該当計算が存在しないので除外
                        //何もしない
                        break;
                    default:
                        setZSKeisanRec(zsK);
                        break;
                }
            }
        }
        #endregion

        #region 当モジュールグローバル変数

        /// <summary>
        /// State for the izsT row being processed: setInitCal resets and fills it, setCalHiroiSuryo
        /// adds the quantity and multiplier sums, and the DataSb methods read it.
        /// </summary>
        private struct typeCal
        {
            public string sBuiMoji;
            public int iBuiCd;
            public int iKaiSeq1;
            public int iKaiSeq2;
            public string sToriNm;
            public decimal dSiryoSuryo;
            public int iKTBaisu;
            public int iKutai;
            public bool bGaikoCalfg;
            /// <summary>
            /// This is null when TEIJAKU_CALC_TYPE is neither 0 nor 1, including when it is
            /// missing.
            /// </summary>
            public bool? bTeiKeiYn;
            public int intHP_Seq;
        }
        private typeCal sCal;

        private typeCalGrp sCalGrp;
        /// <summary>
        /// State for the series and chunk being processed: setInitCalGrp resets it per series, and
        /// createZSLWMain, createTblGoukeiMain and setZSKeisanRec read and update it in that order.
        /// </summary>
        private struct typeCalGrp
        {
            public bool bTeiKeiYn; //定着計計算対象フラグ
            public string strConKdTop;//コン協球コード（連続Data対応）
            public string sBuiMoji;
            public int iBuiCd;
            public string strSS;

            /// <summary>
            /// iP_SEQ is the PROOF_SEQ of the current chunk, and strGConKd is the CON_KYODO_CD of
            /// the last row passed to getSetLWHeadRec.
            /// </summary>
            public int iP_SEQ;
            public string strGConKd;
            public UdtZatsuShiryoList uZSListToKsn0;
            /// <summary>
            /// dGC_* are the CON totals and dGK_* the WAKU totals of the chunk: _Su holds raw
            /// quantities and _Si holds values converted by getCalShiryo.
            /// </summary>
            public decimal dGC_Su;
            public decimal dGK_Su;
            public decimal dGC_Si;
            public decimal dGK_Si;
            /// <summary>
            /// The last non-empty BUI_CD, KIGO and KAI_SEQ values, which getSetLWHeadRec hands to
            /// rows that leave them blank.
            /// </summary>
            public int iPrevBuiCd;
            public string sPrevKIGO;
            public int iPrevKaiSeq1;
            public int iPrevKaiSeq2;
            /// <summary>
            /// iG_Edaban numbers merged entries and iM_Edaban numbers detail rows;
            /// createTblGoukeiMain resets both per chunk.
            /// </summary>
            public int iG_Edaban;
            public int iM_Edaban;
            /// <summary>
            /// The header row's unit and lengths, captured by setGoukei012 and used by
            /// setZSKeisanRec to convert the G, Y, W and TEKIN quantities.
            /// </summary>
            public string sGK_T_Siji;
            public decimal dGK_Nagasa1;
            public decimal dGK_Nagasa2;
        }

        /// <summary>
        /// The running chunk number. Each do-loop pass in createWorkTable increments it and it is
        /// not reset, so chunk keys stay distinct across series.
        /// </summary>
        private int proofSeq = 0;
        #endregion

        #region 当モジュールメソッド

        /// <summary>
        /// Returns the KAI_SEQ of the first keisanKaikijun row whose SUIHEI_KAI_CD or
        /// SUICHOKU_KAI_CD equals kaiCD, or -1 when none matches.
        /// </summary>
        private int getKaiSEQ(string kaiCD)
        {
            int result = -1;
            if (keisanKaikijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Count() != 0)
            {
                result = keisanKaikijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Select(x => x.KAI_SEQ).First().Value;
            }
            return result;
        }

        /// <summary>
        /// Resolves a series row's CON code. On the first row (iGCnt 1) the row's own code, or "",
        /// becomes the series default in strConKdTop; later rows keep a non-blank code of their own
        /// and otherwise inherit that default.
        /// </summary>
        private string getCalConKyodoCd(string strConKd, int iGCnt)
        {
            string strConKd2 = "";
            if (iGCnt == 1)
            {
                if (!string.IsNullOrWhiteSpace(strConKd))
                    strConKd2 = strConKd;
                sCalGrp.strConKdTop = strConKd2;
            } else if (!string.IsNullOrWhiteSpace(strConKd))
            {
                strConKd2 = strConKd;
            }
            else
            {
                strConKd2 = sCalGrp.strConKdTop;
            }
            return strConKd2;
        }

        /// <summary>
        /// Swaps the two values only when both are present and KEI_2 &lt; KEI_1. For example, 25
        /// and 13 become 13 and 25; if either is null, both are stored as given.
        /// </summary>
        private void setCalKei1_2(ref UdtZatsuShiryoList recZS, int? iKei1, int? iKei2)
        {
            if (iKei2 != null && iKei1 != null)
            {
                if (iKei2 < iKei1)
                {
                    var iChk = iKei2;
                    iKei2 = iKei1;
                    iKei1 = iChk;
                }
            }
            recZS.KEI_1 = iKei1;
            recZS.KEI_2 = iKei2;
        }

        private int getBuiMojiToCodeEx(string strBuiMoji)
        {
            return GetBuicharToCode(strBuiMoji);
        }

        /// <summary>
        /// Returns the code of the floor with KAI_SEQ iKaiSeq: SUICHOKU_KAI_CON_KYODO_CD when iSS
        /// is 0, SUIHEI_KAI_CON_KYODO_CD when it is 1, and "" for an unknown floor or any other
        /// iSS.
        /// </summary>
        private string getCalConC(int iKaiSeq, int iSS)
        {
            string sCon = "";
            if (iSS == 0)
            {
                var kc = keisanKaikijun.FirstOrDefault((x) => { return x.KAI_SEQ == iKaiSeq; });
                if(kc != null)
                    sCon = kc.SUICHOKU_KAI_CON_KYODO_CD;
            }
            else if(iSS == 1)
            {
                var ksa = keisanKaikijun.FirstOrDefault((x) => { return x.KAI_SEQ == iKaiSeq; });
                if(ksa != null)
                    sCon = ksa.SUIHEI_KAI_CON_KYODO_CD;
            }
            return sCon;
        }

        /// <summary>
        /// Maps the trimmed BUZAI_SHUBETSU_KBN to a BUZAI_CD: blank gives 3, "G" gives 4, "A" to
        /// "D" give 5, "1" to "6" give 6, and anything else gives 0, which the later steps treat
        /// like a header row.
        /// </summary>
        private int getCalBuzaiCd(string strBzSbtKbn)
        {
            int iBzCd = 0;
            switch (strChkNulTrim(strBzSbtKbn))
            {
                case "":
                    iBzCd = 3;
                    break;
                case "G":
                    iBzCd = 4;
                    break;
                case "A":
                    iBzCd = 5;
                    break;
                case "B":
                    iBzCd = 5;
                    break;
                case "C":
                    iBzCd = 5;
                    break;
                case "D":
                    iBzCd = 5;
                    break;
                case "1":
                    iBzCd = 6;
                    break;
                case "2":
                    iBzCd = 6;
                    break;
                case "3":
                    iBzCd = 6;
                    break;
                case "4":
                    iBzCd = 6;
                    break;
                case "5":
                    iBzCd = 6;
                    break;
                case "6":
                    iBzCd = 6;
                    break;
            }
            return iBzCd;
        }

        /// <summary>
        /// Blank gives 0, "S" gives 1 and "R" gives 2. Any other value returns null, which also
        /// fails the TEKIN_TYPE match in setGoukeiT against entries that have a type.
        /// </summary>
        private int? getSpToTknType(string strSpshiji)
        {
            int? iTy = null;

            switch ((strSpshiji ?? "").Trim())
            {
                case "":
                    iTy = 0;
                    break;
                case "S":
                    iTy = 1;
                    break;
                case "R":
                    iTy = 2;
                    break;
            }
            return iTy;
        }

        /// <summary>
        /// Clears sCalGrp for a new series and reads its BUI_MOJI, BUI_CD and anchorage flag. It
        /// also trims CON_KYODO_CD on the first row and turns a null unit into "" on that row.
        /// </summary>
        private void setInitCalGrp(ref UdtZatsuShiryoList recZSList)
        {
            sCalGrp = new typeCalGrp();

            sCalGrp.sBuiMoji = strChkNulTrim(recZSList.BUI_MOJI);
            sCalGrp.iBuiCd = GetBuicharToCode(sCalGrp.sBuiMoji);
            sCalGrp.strSS = hanteiSuichokuSuihei(sCalGrp.iBuiCd);
            // A missing TEIJAKU_CALC_TYPE counts as 0 (off), and any non-zero value turns
            // anchorage calculation on.
            sCalGrp.bTeiKeiYn = ((uzsKsnJkn.TEIJAKU_CALC_TYPE ?? 0) == 0 ? false : true);
            recZSList.CON_KYODO_CD = strChkNulTrim(recZSList.CON_KYODO_CD);
            if (recZSList.TANI_SHIJI_KBN == null)
            {
                recZSList.TANI_SHIJI_KBN = "";
            }
        }

        /// <summary>
        /// A blank unit gives 0, the strings "0" to "3" give their number, and any other text
        /// returns null, which getCalShiryo and setCalHiroiSuryo treat as a zero quantity.
        /// </summary>
        private int? getCnvTniSiji(string strTaniSiji)
        {
            int iCnvSiji;
            int? cnvTnSji = null;

            if (string.IsNullOrWhiteSpace(strTaniSiji))
            {
                cnvTnSji = 0;
            }
            else if (int.TryParse(strTaniSiji, out iCnvSiji))
            {
                switch (iCnvSiji)
                {
                    case 0:
                        cnvTnSji = iCnvSiji;
                        break;
                    case 1:
                        cnvTnSji = iCnvSiji;
                        break;
                    case 2:
                        cnvTnSji = iCnvSiji;
                        break;
                    case 3:
                        cnvTnSji = iCnvSiji;
                        break;
                    default:
                        break;
                }
            }
            return cnvTnSji;
        }

        /// <summary>
        /// Converts a quantity by the unit: units 0 and 1 divide by dNagasa1, unit 2 divides by
        /// dNagasa1 × dNagasa2 (all rounded with MRnd30), unit 3 returns dSu unchanged, and an
        /// unknown unit returns 0. For example, unit 2, lengths 2 and 3, and dSu 12 give 2. Callers
        /// pass lengths with 0 already replaced by 1.
        /// </summary>
        private decimal getCalShiryo(string strTniShijiKbn, decimal dNagasa1, decimal dNagasa2, decimal dSu)
        {
            decimal dSiryoSU = 0;
            var cnvSJ = getCnvTniSiji(strTniShijiKbn);

            switch (cnvSJ)
            {
                case 0:
                    dSiryoSU = CommonUtility.MRnd30(dSu / dNagasa1);
                    break;
                case 1:
                    dSiryoSU = CommonUtility.MRnd30(dSu / dNagasa1);
                    break;
                case 2:
                    dSiryoSU = CommonUtility.MRnd30(dSu / (dNagasa1 * dNagasa2));
                    break;
                case 3:
                    dSiryoSU = dSu;
                    break;
            }
            return dSiryoSU;
        }

        /// <summary>
        /// Returns 0 or 1 when the string parses to that value; anything else, including unparsable
        /// text, gives 0.
        /// </summary>
        private int intShijiGet(string strShiji)
        {
            int iCnvShiji;
            int iNRet = 0;

            if (int.TryParse(strShiji, out iCnvShiji))
            {
                switch (iCnvShiji)
                {
                    case 0:
                        iNRet = iCnvShiji;
                        break;
                    case 1:
                        iNRet = iCnvShiji;
                        break;
                }
            }
            return iNRet;
        }

        /// <summary>
        /// Returns true only when sValue parses to a positive integer. iCd holds the parsed value,
        /// or 0 when parsing fails.
        /// </summary>
        private bool chkNumeric(string sValue, out int iCd)
        {
            int iNu;     //作業変数
            bool iFg = int.TryParse(sValue, out iNu);
            if (iNu <= 0)
            {
                iFg = false;
            }
            iCd = iNu;
            return iFg;
        }

        /// <summary>
        /// A unit that trims to "0" is stored as a single space; any other value, including null,
        /// is returned unchanged.
        /// </summary>
        private string setGetTaniShiji(string strTShiji)
        {
            string sTShiji = strTShiji;

            if (strTShiji != null && strTShiji.Trim() == "0")
            {
                sTShiji = " ";
            }
            return sTShiji;
        }

        /// <summary>
        /// Null or whitespace becomes ""; any other value is kept untrimmed.
        /// </summary>
        private string strChkNull(string strVal)
        {
            string strRet = "";

            if (!string.IsNullOrWhiteSpace(strVal))
            {
                strRet = strVal;
            }
            return strRet;
        }

        /// <summary>
        /// Like strChkNull, but a non-blank value is returned trimmed.
        /// </summary>
        private string strChkNulTrim(string strVal)
        {
            string strRet = "";

            if (!string.IsNullOrWhiteSpace(strVal))
            {
                strRet = strVal.Trim();
            }
            return strRet;
        }

        /// <summary>
        /// Returns the floor's KAI_SEQ, or 0 when the code is empty or not found, so callers can
        /// test for 0 instead of -1.
        /// </summary>
        private int getKaiCdToKaiSeq(string strKai)
        {
            int iCd = 0;
            int iCd2;

            if (!string.IsNullOrEmpty(strKai))
            {
                iCd2 = getKaiSEQ(strKai);
                if (iCd2 != -1)
                {
                    iCd = iCd2;
                }
            }
            return iCd;
        }

        #endregion

        #region Override

        /// <summary>
        /// Builds all calculation rows from izsL first, then creates calculation-sheet records for
        /// each izsT row in INPUT_KBN, SEQ order, using its matching izsH rows. It always returns
        /// true.
        /// </summary>
        public override bool CalMain()
        {
            // With no izsL rows there is nothing to match, so neither the calculation rows nor the
            // izsT rows are processed.
            if (izsL.Count() <= 0) { return true; }

            createTblZSMain();

            // 取付書TBLの件数分処理
            foreach (var T in izsT.OrderBy(x => x.INPUT_KBN).ThenBy(x => x.SEQ))
            {
                // 取付情報TBL,材料リスト比較TBL取り出し
                // ①取付書_T_KEYとkeyが等しいレコードを取得
                // ②取付書_材料比較_取込区分とkeyが等しいレコードを取得
                this.T = T;
                sCal = new typeCal();
                // izsH rows must share TORI_KEY and INPUT_KBN with T. The "**" test is on T, so an
                // izsT row with BUI_MOJI "**" matches none and falls back to the placeholder
                // below.
                var H2 = izsH.Where(H => H.TORI_KEY == T.TORI_KEY && H.INPUT_KBN == T.INPUT_KBN && T.BUI_MOJI != "**").OrderBy(x => x.HYOJI_JUN);
                var lstH = H2.ToList();

                // 購成表初期設定
                // ④部位記号取得（スペースカット）
                // ⑦カイコード取得
                // ⑧開始カイの取得
                // ⑨終了カイの取得
                setInitCal();
                var T1 = H2.ToArray();
                // An izsT row with no izsH rows still gets processed through a single placeholder
                // row that carries only keys and HYOJI_JUN 1.
                if (T1.Count() == 0)
                {
                    lstH = new List<UdtZatsuShiryoHiroi>();
                    lstH.Add(new UdtZatsuShiryoHiroi()
                    {
                        TORI_KEY = T.TORI_KEY,
                        INPUT_KBN = T.INPUT_KBN,
                        HIROI_KEY = 1,
                        HYOJI_JUN = 1
                    });
                    H2 = lstH.OrderBy(x => x.HYOJI_JUN);
                    T1 = H2.ToArray();
                }

                if (T1.Count() > 0)
                {
                    var Hi1 = T1.First();
                    // Each izsH row is normalised in place in the array: missing lengths become 0,
                    // and a missing or zero KASHO or BAISU becomes 1.
                    for (int i = 0; i < T1.Count(); i++)
                    {
                        T1[i] = setInitZSHiroiRec(T1[i]);
                    }
                    // The list handed on is lstH, whose entries are the same rows the placeholder
                    // or the izsH filter produced.
                    this.H = Hi1;
                    setRecHiroiListMain(lstH);
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the calculation rows for T's BUI_CD, KIGO and floor range, turns the izsH
        /// quantities into sCal sums, then writes one calculation-sheet record per row and floor
        /// through the DataSb method for its BUZAI_CD.
        /// </summary>
        private void setRecHiroiListMain(List<UdtZatsuShiryoHiroi> lstH)
        {
            // 部位・記号・カイ範囲が一致する計算テーブルを取得
            var lstK = keisanZatsuShiryoKeisan.Where(k => k.BUI_CD == sCal.iBuiCd && k.KIGO == T.KIGO
                && sCal.iKaiSeq1 <= k.KAI_SEQ && k.KAI_SEQ <= sCal.iKaiSeq2);

            // KIGO is compared exactly with T.KIGO and BUI_CD with the code from T's trimmed
            // BUI_MOJI. When nothing matches, T yields no records.
            if (lstK != null && lstK.Count() > 0)
            {
                // 先頭行の単位指示区分で取付数量を算出
                var uzsTop = lstK.Where(x => x.EDABAN == 1).FirstOrDefault();
                // The header row (EDABAN 1) of the matching chunk holds the unit. If no header
                // matches, dSiryoSuryo stays 0 from setInitCal, so the DataSb methods take their
                // non-positive branches and their products become zero.
                if (uzsTop != null)
                {
                    setCalHiroiSuryo(lstH, uzsTop.TANI_SHIJI_KBN);
                }
                // The first izsH row's TORI_KEY becomes PROOF_SEQ for every record written for T,
                // via getZSKeisanRrecord.
                sCal.intHP_Seq = lstH[0].TORI_KEY == null ? 0 : lstH[0].TORI_KEY.Value;

                // Floors are visited in ascending KAI_SEQ order, and within a floor in the order
                // rows were written.
                for (int ni = sCal.iKaiSeq1; ni <= sCal.iKaiSeq2; ni++)
                {
                    foreach (var uzsRec in lstK.Where(x => x.KAI_SEQ == ni))
                    {
                        // 部材区分別に計算書レコードを作成
                        switch (uzsRec.BUZAI_CD)
                        {
                            case 1:
                                // Each family is written only when the property enables its
                                // measurement: CON_KEISOKU_FLG for 1, WAKU_KEISOKU_FLG for 2, and
                                // TEKIN_KEISOKU_FLG for 3 to 6. Header rows (BUZAI_CD 0) produce
                                // no record.
                                if (bukenGaiyo.CON_KEISOKU_FLG == true)
                                {
                                    setCalConDataSb(uzsRec);
                                }
                                break;
                            case 2:
                                if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
                                {
                                    setCalKataDataSb(uzsRec);
                                }
                                break;
                            case 3:
                                if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                                {
                                    setCalTetsuDataSb(uzsRec);
                                }
                                break;
                            case 4:
                                if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                                {
                                    setCalGasDataSb(uzsRec);
                                }
                                break;
                            case 5:
                                if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                                {
                                    setCalYouDataSb(uzsRec);
                                }
                                break;
                            case 6:
                                if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
                                {
                                    setCalWireDataSb(uzsRec);
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces empty code strings with null. The single-space constk codes are not empty, so
        /// they are left as they are.
        /// </summary>
        private void setEditKeisanRecord(ref UdtKeisan recKeisan)
        {
            //キー等の編集 今のままだと空文字列が入るのでnullを入れるように
            if (recKeisan.CON_KYODO_CD == "")
            {
                recKeisan.CON_KYODO_CD = null;
            }
            if (recKeisan.KATASHU_CD == "")
            {
                recKeisan.KATASHU_CD = null;
            }
            if (recKeisan.ZAI_CD == "")
            {
                recKeisan.ZAI_CD = null;
            }
            if (recKeisan.YOSETSU_CD == "")
            {
                recKeisan.YOSETSU_CD = null;
            }
            if (recKeisan.WIRE_CD == "")
            {
                recKeisan.WIRE_CD = null;
            }
        }

        /// <summary>
        /// Every DataSb method hands its finished record to the base class through this call.
        /// </summary>
        private void setZSKeisanRecord(UdtKeisan result)
        {
            SetKeisanRecord(result);
        }

        private IEnumerable<UdtKaiKijun> ieKaikijyun { get; set; }
        private IEnumerable<UdtBuiNm> ieBuinm { get; set; }

        /// <summary>
        /// Normalises one izsH row: null lengths become 0, and null or zero KASHO and BAISU become
        /// 1. For example, KASHO 0 with BAISU null becomes KASHO 1 with BAISU 1.
        /// </summary>
        private UdtZatsuShiryoHiroi setInitZSHiroiRec(UdtZatsuShiryoHiroi hr)
        {
            var rHir = hr;
            rHir.LEN_1 = (hr.LEN_1 == null ? 0 : hr.LEN_1.Value);
            rHir.LEN_2 = (hr.LEN_2 == null ? 0 : hr.LEN_2.Value);
            rHir.KASHO = (hr.KASHO ?? 0) == 0 ? 1 : hr.KASHO;
            rHir.BAISU = (hr.BAISU ?? 0) == 0 ? 1 : hr.BAISU;
            return rHir;
        }

        /// <summary>
        /// Rebuilds sCal from T. A blank KAI_CD_E limits the range to the start floor, and an
        /// unknown floor code gives KAI_SEQ 0.
        /// </summary>
        private void setInitCal()
        {
            sCal = new typeCal();

            sCal.sBuiMoji = strChkNulTrim(T.BUI_MOJI);
            sCal.iBuiCd = GetBuicharToCode(sCal.sBuiMoji);
            sCal.iKaiSeq1 = getKaiCdToKaiSeq(T.KAI_CD_S);
            if (!string.IsNullOrWhiteSpace(T.KAI_CD_E))
            {
                sCal.iKaiSeq2 = getKaiCdToKaiSeq(T.KAI_CD_E);
            }
            else
            {
                sCal.iKaiSeq2 = sCal.iKaiSeq1;
            }
            sCal.sToriNm = T.TORI_NM ?? "";
            // A missing KUTAI_KBN_CD defaults to 1.
            sCal.iKutai = T.KUTAI_KBN_CD == null ? 1 : T.KUTAI_KBN_CD ?? 1;
            int d;
            // True only when T's trimmed BUI_MOJI is a positive integer.
            sCal.bGaikoCalfg = chkNumeric(sCal.sBuiMoji, out d);
            // 定着計計算
            if (uzsKsnJkn.TEIJAKU_CALC_TYPE == 0)
            {
                // TEIJAKU_CALC_TYPE 0 gives false, 1 gives true, and any other value, including
                // null, gives null.
                sCal.bTeiKeiYn = false;
            }
            else if (uzsKsnJkn.TEIJAKU_CALC_TYPE == 1)
            {
                sCal.bTeiKeiYn = true;
            }
            else
            {
                sCal.bTeiKeiYn = null;
            }
        }

        /// <summary>
        /// Sums the izsH quantities for the unit taken from the header row into sCal.dSiryoSuryo,
        /// and sums BAISU into sCal.iKTBaisu. For example, with unit 0, rows (LEN_1 3, KASHO 2,
        /// BAISU 1) and a "-" row (LEN_1 1, KASHO 1, BAISU 1) give 6 − 1 = 5, with iKTBaisu 2.
        /// </summary>
        private void setCalHiroiSuryo(List<UdtZatsuShiryoHiroi> lstH, string strTniShiji)
        {
            // 取付数量取り出し
            // まず初期化する
            sCal.dSiryoSuryo = 0;
            sCal.iKTBaisu = 0;

            var cnvTnJ = getCnvTniSiji(strTniShiji);

            foreach (var hr in lstH)
            {
                int ps;
                // A MINUS_SHIJI of "-" subtracts the row's quantity; anything else adds it.
                if (hr.MINUS_SHIJI == "-")
                {
                    ps = -1;
                }
                else
                {
                    ps = 1;
                }
                int iBaisu = hr.BAISU == null ? 0 : hr.BAISU.Value;

                // Units 0 and 1 use LEN_1, unit 2 uses LEN_1 × LEN_2, and unit 3 counts only KASHO
                // × BAISU. An unknown unit contributes 0, but its BAISU still counts toward
                // iKTBaisu.
                decimal sUsuRyo;
                switch (cnvTnJ)
                {
                    case 0:
                        sUsuRyo = ((hr.LEN_1 == null ? 0 : hr.LEN_1.Value) * (hr.KASHO == null ? 0 : hr.KASHO.Value) * iBaisu);
                        break;
                    case 1:
                        sUsuRyo = ((hr.LEN_1 == null ? 0 : hr.LEN_1.Value) * (hr.KASHO == null ? 0 : hr.KASHO.Value) * iBaisu);
                        break;
                    case 2:
                        sUsuRyo = ((hr.LEN_1 == null ? 0 : hr.LEN_1.Value) * (hr.LEN_2 == null ? 0 : hr.LEN_2.Value) * (hr.KASHO == null ? 0 : hr.KASHO.Value) * iBaisu);
                        break;
                    case 3:
                        sUsuRyo = ((hr.KASHO == null ? 0 : hr.KASHO.Value) * iBaisu);
                        break;
                    default:
                        sUsuRyo = 0;
                        break;
                }
                sCal.dSiryoSuryo = sCal.dSiryoSuryo + (sUsuRyo * ps);
                sCal.iKTBaisu = sCal.iKTBaisu + iBaisu;
            }
        }
        #endregion

        #region 明細書コード変換

        /// <summary>
        /// Writes a CON record. CON_TAKASA is the rounded converted CON quantity and CON_LEN is the
        /// rounded izsH sum, with CON_HABA, CON_KASHO and CON_BAISU fixed at 1.
        /// </summary>
        private void setCalConDataSb(UdtZatsuShiryoKeisan uzsRec)
        {
            var recKeisan = getZSKeisanRrecord();
            recKeisan.BUI_CD = uzsRec.BUI_CD;
            recKeisan.KAI_SEQ = uzsRec.KAI_SEQ;
            recKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(uzsRec.BUI_CD);
            recKeisan.KIGO = uzsRec.KIGO;
            recKeisan.TORI_NM = sCal.sToriNm;
            recKeisan.TORI_RENSU = 1;
            recKeisan.TORI_BAISU = sCal.iKTBaisu;
            recKeisan.BUZAI_CD = uzsRec.BUZAI_CD;
            recKeisan.CON_SHIKIBETSU = 0;

            recKeisan.CON_KYODO_CD = uzsRec.CON_KYODO_CD;
            decimal dTakasa = CommonUtility.MRnd20(uzsRec.CON_SHIRYO == null ? 0 : uzsRec.CON_SHIRYO.Value);
            // When the sum is not positive, both CON_TAKASA and CON_LEN are flipped. A negative
            // sum therefore ends up with a positive CON_LEN and a negative CON_TAKASA, so the
            // product keeps the minus sign.
            if (sCal.dSiryoSuryo > 0)
            {
                recKeisan.CON_TAKASA = dTakasa;
            }
            else
            {
                recKeisan.CON_TAKASA = dTakasa * -1;
            }
            decimal dHaba = 1;
            recKeisan.CON_HABA = dHaba;
            decimal dLen = CommonUtility.MRnd20(sCal.dSiryoSuryo);
            if (sCal.dSiryoSuryo > 0)
            {
                recKeisan.CON_LEN = dLen;
            }
            else
            {
                recKeisan.CON_LEN = dLen * -1;
            }
            int iKasho = 1;
            recKeisan.CON_KASHO = iKasho;
            int iBaisu = 1;
            recKeisan.CON_BAISU = iBaisu;
            // Example: CON_SHIRYO 2.5 and a sum of 4 give 10; a sum of −4 gives CON_TAKASA −2.5,
            // CON_LEN 4 and −10.
            recKeisan.CON_SURYO = CommonUtility.MRnd20((dTakasa * dHaba * dLen * iKasho * iBaisu));
            recKeisan.PC_KBN_CD = "0";
            recKeisan.PC_KBN_CD_SUB = "0";

            setZSKeisanRecord(recKeisan);
        }

        /// <summary>
        /// Writes a WAKU record with WAKU_HABA from the converted WAKU quantity and WAKU_LEN from
        /// the izsH sum, both rounded with MRnd20.
        /// </summary>
        private void setCalKataDataSb(UdtZatsuShiryoKeisan uzsRec)
        {
            var recKeisan = getZSKeisanRrecord();
            recKeisan.BUI_CD = uzsRec.BUI_CD;
            recKeisan.KAI_SEQ = uzsRec.KAI_SEQ;
            recKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(uzsRec.BUI_CD);
            recKeisan.KIGO = uzsRec.KIGO;
            recKeisan.TORI_NM = sCal.sToriNm;
            recKeisan.TORI_RENSU = 1;
            recKeisan.TORI_BAISU = sCal.iKTBaisu;
            recKeisan.BUZAI_CD = uzsRec.BUZAI_CD;
            recKeisan.WAKU_SHIKIBETSU = 0;

            recKeisan.KATASHU_CD = uzsRec.KATASHU_CD ?? "";
            decimal dHaba = CommonUtility.MRnd20(uzsRec.WAKU_SHIRYO);
            decimal dTaka;
            // For a non-positive sum the length is flipped to positive and the width is negated,
            // so WAKU_SURYO carries the sign.
            if (sCal.dSiryoSuryo > 0)
            {
                dTaka = CommonUtility.MRnd20(sCal.dSiryoSuryo);
            }
            else
            {
                dTaka = CommonUtility.MRnd20(sCal.dSiryoSuryo) * -1;
                dHaba = dHaba * -1;
            }
            recKeisan.WAKU_HABA = dHaba;
            recKeisan.WAKU_LEN = dTaka;
            int iKasho = 1;
            recKeisan.WAKU_KASHO = iKasho;
            int iBaisu = 1;
            recKeisan.WAKU_BAISU = iBaisu;
            recKeisan.WAKU_SURYO = CommonUtility.MRnd20(dHaba * dTaka * iKasho * iBaisu);
            recKeisan.PC_KBN_CD = "0";
            recKeisan.PC_KBN_CD_SUB = "0";

            setZSKeisanRecord(recKeisan);
        }

        /// <summary>
        /// Writes a TEKIN record. The piece count comes from the izsH sum and the length from the
        /// converted TEKIN quantity; TEI_LEN, TGT_KASHO and TGT_LEN are set to 0.
        /// </summary>
        private void setCalTetsuDataSb(UdtZatsuShiryoKeisan uzsRec)
        {
            var recKeisan = getZSKeisanRrecord();
            recKeisan.BUI_CD = uzsRec.BUI_CD;
            recKeisan.KAI_SEQ = uzsRec.KAI_SEQ;
            recKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(uzsRec.BUI_CD);
            recKeisan.KIGO = uzsRec.KIGO;
            recKeisan.TORI_NM = sCal.sToriNm;
            recKeisan.TORI_RENSU = 1;
            recKeisan.TORI_BAISU = sCal.iKTBaisu;
            recKeisan.BUZAI_CD = uzsRec.BUZAI_CD;

            recKeisan.TEKIN_NM = GetTekinNm(12, 1);
            recKeisan.TEKIN_TYPE = uzsRec.TEKIN_TYPE;
            recKeisan.ZAI_CD = uzsRec.ZAI_CD;
            recKeisan.TEKIN_KEI = uzsRec.TEKIN_KEI;
            decimal dSuryo;
            if (sCal.dSiryoSuryo > 0)
            {
                dSuryo = CommonUtility.MRnd20(sCal.dSiryoSuryo);
            }
            else
            {
                dSuryo = CommonUtility.MRnd20(sCal.dSiryoSuryo) * -1;
            }
            // A fractional count is stored as hundredths with MEMO "HOSEI*100". For example, a sum
            // of 2.5 gives TEKIN_HON 250, while TEKIN_SURYO below still uses 2.5.
            if ((dSuryo - Math.Floor(dSuryo)) != 0)
            {
                //小数点以下が存在する場合 本数に100倍した数を入れる
                recKeisan.TEKIN_HON = (int)(dSuryo * 100);
                recKeisan.MEMO = "HOSEI*100";
            }
            else
            {
                recKeisan.TEKIN_HON = (int)dSuryo;
            }

            decimal dSiryo;
            if (sCal.dSiryoSuryo > 0)
            {
                dSiryo = CommonUtility.MRnd20(uzsRec.TEKIN_SHIRYO);
            }
            else
            {
                dSiryo = CommonUtility.MRnd20(uzsRec.TEKIN_SHIRYO) * -1;
            }
            recKeisan.TEKIN_LEN = dSiryo;
            recKeisan.TEI_LEN = 0;   //テストで0で登録していたのでそうしておく
            recKeisan.TGT_KASHO = 0;    
            recKeisan.TGT_LEN = 0;    
            recKeisan.TEKIN_TOTAL_LEN = dSiryo;

            // Type 1 gives the rounded converted quantity in both branches, because the
            // non-positive branch flips dSiryo back. Type 0, a missing type or any other type
            // gives 0.
            decimal dKanjyo = 0;
            if ((uzsKsnJkn.TEIJAKU_CALC_TYPE ?? 0) == 0)
            {
                dKanjyo = 0;
            }
            else if ((uzsKsnJkn.TEIJAKU_CALC_TYPE ?? 0) == 1)
            {
                if (sCal.dSiryoSuryo > 0)
                {
                    dKanjyo = dSiryo;
                }
                else
                {
                    dKanjyo = dSiryo * -1;
                }
            }
            recKeisan.TEIJAKU_KANSAN_LEN = dKanjyo;

            int iKasho = 1;
            recKeisan.TEKIN_KASHO = iKasho;
            int iBaisu = 1;
            recKeisan.TEKIN_BAISU = iBaisu;
            // Example: a TEKIN_SHIRYO of 3 and a sum of 2.5 give TEKIN_TOTAL_LEN 3 and TEKIN_SURYO
            // 7.5.
            recKeisan.TEKIN_SURYO = CommonUtility.MRnd20((recKeisan.TEKIN_TOTAL_LEN ?? 0) * dSuryo * iKasho * iBaisu); 

            recKeisan.TEKIN_JURYO = 0; //要事項、総合計仕様書では０に固定
            recKeisan.PC_KBN_CD = "0";
            recKeisan.PC_KBN_CD_SUB = "0";

            setZSKeisanRecord(recKeisan);
        }

        /// <summary>
        /// Writes a G record: GASATSU_HON_1 is the converted G quantity and GASATSU_HON_2 is the
        /// izsH sum, each rounded with M_Round.
        /// </summary>
        private void setCalGasDataSb(UdtZatsuShiryoKeisan uzsRec)
        {
            var recKeisan = getZSKeisanRrecord();
            recKeisan.BUI_CD = uzsRec.BUI_CD;
            recKeisan.KAI_SEQ = uzsRec.KAI_SEQ;
            recKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(uzsRec.BUI_CD);
            recKeisan.KIGO = uzsRec.KIGO;
            recKeisan.TORI_NM = sCal.sToriNm;
            recKeisan.TORI_RENSU = 1;
            recKeisan.TORI_BAISU = sCal.iKTBaisu;
            recKeisan.BUZAI_CD = uzsRec.BUZAI_CD;

            recKeisan.GASATSU_KEI_SHO = uzsRec.GASATSU_KEI_SHO;
            recKeisan.GASATSU_KEI_DAI = uzsRec.GASATSU_KEI_DAI;
            
            decimal dHon = CommonUtility.M_Round(uzsRec.GASATSU_SHIRYO == null ? 0 : uzsRec.GASATSU_SHIRYO.Value, 1, 0);
            decimal dLen;
            // For a non-positive sum, HON_2 is flipped to positive and HON_1 is negated, so
            // GASATSU_SURYO carries the sign.
            if (sCal.dSiryoSuryo > 0)
            {
                dLen = CommonUtility.M_Round(sCal.dSiryoSuryo, 1, 0);
            }
            else
            {
                dLen = CommonUtility.M_Round(sCal.dSiryoSuryo, 1, 0) * -1;
                dHon = dHon * -1;
            }
            recKeisan.GASATSU_HON_1 = dHon;
            recKeisan.GASATSU_HON_2 = dLen;
            int iKasho = 1;
            recKeisan.GASATSU_KASHO = iKasho;
            int iBaisu = 1;
            recKeisan.GASATSU_BAISU = iBaisu;
            // KASHO and BAISU are fixed at 1, so the quantity is HON_1 × HON_2 rounded with
            // M_Round2. For example, 4 and 3 give 12 before rounding.
            recKeisan.GASATSU_SURYO = CommonUtility.M_Round2(dHon * dLen * iKasho * iBaisu, 0, 1);
            recKeisan.PC_KBN_CD = "0";
            recKeisan.PC_KBN_CD_SUB = "0";

            setZSKeisanRecord(recKeisan);
        }

        /// <summary>
        /// Writes a Y record in the same shape as the G record. SHUKEI_MOTO_BUI_CD also receives
        /// the row's BUI_CD.
        /// </summary>
        private void setCalYouDataSb(UdtZatsuShiryoKeisan uzsRec)
        {
            var recKeisan = getZSKeisanRrecord();
            recKeisan.BUI_CD = uzsRec.BUI_CD;
            recKeisan.SHUKEI_MOTO_BUI_CD = uzsRec.BUI_CD;
            recKeisan.KAI_SEQ = uzsRec.KAI_SEQ;
            recKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(uzsRec.BUI_CD);
            recKeisan.KIGO = uzsRec.KIGO;
            recKeisan.TORI_NM = sCal.sToriNm;
            recKeisan.TORI_RENSU = 1;
            recKeisan.TORI_BAISU = sCal.iKTBaisu;
            recKeisan.BUZAI_CD = uzsRec.BUZAI_CD;

            recKeisan.YOSETSU_CD = uzsRec.YOSETSU_CD;
            recKeisan.YOSETSU_KEI = uzsRec.YOSETSU_KEI;
            decimal dHon;
            decimal dLen;
            // Both factors are negated in the non-positive branch, which turns the already
            // negative sum positive while negating the Y quantity.
            if (sCal.dSiryoSuryo > 0)
            {
                dHon = CommonUtility.M_Round(uzsRec.YOSETSU_SHIRYO == null ? 0 : uzsRec.YOSETSU_SHIRYO.Value, 1, 0);
                dLen = CommonUtility.M_Round(sCal.dSiryoSuryo, 1, 0);
            }
            else
            {
                dHon = CommonUtility.M_Round(uzsRec.YOSETSU_SHIRYO == null ? 0 : uzsRec.YOSETSU_SHIRYO.Value, 1, 0) * -1;
                dLen = CommonUtility.M_Round(sCal.dSiryoSuryo, 1, 0) * -1;
            }          
            recKeisan.YOSETSU_HON_1 = dHon;
            recKeisan.YOSETSU_HON_2 = dLen;
            int iKasho = 1;
            recKeisan.YOSETSU_KASHO = iKasho;
            int iBaisu = 1;
            recKeisan.YOSETSU_BAISU = iBaisu;
            recKeisan.YOSETSU_SURYO = CommonUtility.M_Round2(dHon * dLen * iKasho * iBaisu, 0, 1);
            recKeisan.PC_KBN_CD = "0";
            recKeisan.PC_KBN_CD_SUB = "0";

            setZSKeisanRecord(recKeisan);
        }

        /// <summary>
        /// Writes a W record in the same shape, with WIRE_HON_1 from the converted W quantity and
        /// WIRE_HON_2 from the izsH sum, both rounded with MRnd20.
        /// </summary>
        private void setCalWireDataSb(UdtZatsuShiryoKeisan uzsRec)
        {
            var recKeisan = getZSKeisanRrecord();
            recKeisan.BUI_CD = uzsRec.BUI_CD;
            recKeisan.KAI_SEQ = uzsRec.KAI_SEQ;
            recKeisan.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(uzsRec.BUI_CD);
            recKeisan.KIGO = uzsRec.KIGO;
            recKeisan.TORI_NM = sCal.sToriNm;
            recKeisan.TORI_RENSU = 1;
            recKeisan.TORI_BAISU = sCal.iKTBaisu;
            recKeisan.BUZAI_CD = uzsRec.BUZAI_CD;

            recKeisan.WIRE_CD = uzsRec.WIRE_CD;
            decimal dHon;
            decimal dLen;
            if (sCal.dSiryoSuryo > 0)
            {
                dHon = CommonUtility.MRnd20(uzsRec.WIRE_SHIRYO);
                dLen = CommonUtility.MRnd20(sCal.dSiryoSuryo);
            }
            else
            {
                dHon = CommonUtility.MRnd20(uzsRec.WIRE_SHIRYO) * -1;
                dLen = CommonUtility.MRnd20(sCal.dSiryoSuryo) * -1;
            }
            recKeisan.WIRE_HON_1 = dHon;
            recKeisan.WIRE_HON_2 = dLen;
            int iKasho = 1;
            recKeisan.WIRE_KASHO = iKasho;
            int iBaisu = 1;
            recKeisan.WIRE_BAISU = iBaisu;
            // Codes 1 to 3 round the product with M_Round2 and codes 4 to 6 with M_Round. Any
            // other WIRE_CD leaves WIRE_SURYO as GetNewKeisanRecord created it.
            switch (uzsRec.WIRE_CD)
            {
                case "1":
                case "2":
                case "3":
                    recKeisan.WIRE_SURYO = CommonUtility.M_Round2(dHon * dLen * iKasho * iBaisu, 0, 1);
                    break;
                case "4":
                case "5":
                case "6":
                    recKeisan.WIRE_SURYO = CommonUtility.M_Round(dHon * dLen * iKasho * iBaisu, 2, 0);
                    break;
            }
            recKeisan.PC_KBN_CD = "0";
            recKeisan.PC_KBN_CD_SUB = "0";

            setZSKeisanRecord(recKeisan);
        }
        #endregion
    }
}
