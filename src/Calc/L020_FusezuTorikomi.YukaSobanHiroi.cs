/*
 * Turns the imported CAD slab list cadYuka into rows collected in RegistData. createYukaHiroi
 * builds one header per slab and detail rows for the slab, its openings and its CToriai entries.
 * createSobanShiryoHiroi builds sheet rows for slabs whose cSpType equals BUI_CD.Kiso, and
 * createYukaShiryoHiroi does the same for all other slabs. createYukaHiroi also advances the
 * shared counters in Sansho.YukaKeyMax, so each header gets a fresh key and display order. In
 * every method a local seq gives detail rows consecutive keys across all slabs rather than
 * restarting per slab, and failure is reported by returning false.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using static K_RC_SERVER.Resource.Display;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 	[ID]设计_概算(修正式)[L020]
    /// 	[MEMO]布设置/CAD数据导入[T215]
    /// </summary>
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// [契約番号+設計区分+通番]毎に楼板情報の広井バージョンを作成
        /// 当メソッドで作成するSQLは、楼伏図取込(L020)の取込、楼伏図取消(L080)のインポート取消のUPDATE(１回のみ実行)で共有
        /// </summary>
        /// <returns></returns>
        private bool createYukaHiroi()
        {
            // ret turns false only in the catch block; an exception part way through leaves every
            // row already added to RegistData in place.
            var ret = true;
            try
            {
                #region[楼板]

                // seq is declared outside the slab loop, so HIROI_KEY keeps counting across slabs:
                // if the first slab uses keys 1 to 3, the next slab's first row gets 4.
                int seq = 0;
                foreach (var yoss in cadYuka)
                {
                    UdtYukaToriInfo data = new UdtYukaToriInfo();
                    data.UPDATE_CD = "I";
                    // The chained assignment advances the shared Sansho.YukaKeyMax.KEY and stores
                    // the new value in the header, e.g. 10 becomes 11 in both places; the detail
                    // rows below read KEY back as their TORI_KEY to point at this header.
                    data.TORI_KEY = Sansho.YukaKeyMax.KEY = Sansho.YukaKeyMax.KEY + 1;
                    data.HYOJI_JUN = Sansho.YukaKeyMax.HYOJI_JUN = Sansho.YukaKeyMax.HYOJI_JUN + 1;
                    data.INPUT_KBN = Sansho.InputKbn;
                    // When stringToInt yields null for cKutaiID, 1 is passed to convertKutaiKbn
                    // instead.
                    data.KUTAI_KBN_CD = convertKutaiKbn(stringToInt(yoss.cKutaiID, false) ?? 1, null);
                    data.BUI_MOJI = emptyToNull(yoss.cSpType);
                    data.KIGO = emptyToNull(yoss.cSpMark);
                    // The replacement by the SUIHEI_KAI_CD of getKaiSeqToKaiKiun(2) applies only
                    // to a floor code of exactly "F" on a slab whose BUI_MOJI differs from
                    // BUI_CD.Kiso; a Kiso slab takes the else branch.
                    if (data.BUI_MOJI != RcDBValueConstant.BUI_CD.Kiso.ToString() && yoss.cHfloor == "F")
                    {
                        data.KAI_CD_S = getKaiSeqToKaiKiun(2).SUIHEI_KAI_CD;
                    }
                    else
                    {
                        data.KAI_CD_S = emptyToNull(yoss.cHfloor);
                    }
                    data.TORI_NM = getYukaToriNm(yoss);
                    // SHUKEI_KAI_CD is derived from KAI_CD_S, so the "F" replacement above has to
                    // happen first.
                    data.SHUKEI_KAI_CD = getShukeiKaiNomal(data.KAI_CD_S, yoss.cSumFlr);
                    data.KOZO_DOMA_SHIJI = getKozoDomaShiji(data, yoss);
                    RegistData.YukaTori.Add(data);

                    // A fresh dictionary is assigned for each slab before the edge helpers and
                    // createOkiSlabKojo run, so nothing recorded for an earlier slab remains in
                    // it.
                    okiSlabKojoInfo = new Dictionary<YUKA_JOIN, ATSU_HABA>();   //寄算スラブ工場アタリ初期化

                    UdtYukaHiroi dataH = new UdtYukaHiroi();
                    dataH.UPDATE_CD = "I";
                    // Same KEY as the header just added, tying every detail row of this slab to
                    // it.
                    dataH.TORI_KEY = Sansho.YukaKeyMax.KEY;
                    dataH.HIROI_KEY = ++seq; dataH.HYOJI_JUN = seq; dataH.INPUT_KBN = Sansho.InputKbn;
                    // Negative X or Y inner sizes are stored as null.
                    dataH.UCHI_SUNPO_X = zeroToNull(yoss.nFlrAreaX); if (dataH.UCHI_SUNPO_X < 0 && dataH.UCHI_SUNPO_X != null) { dataH.UCHI_SUNPO_X = null; }
                    dataH.UCHI_SUNPO_Y = zeroToNull(yoss.nFlrAreaY); if (dataH.UCHI_SUNPO_Y < 0 && dataH.UCHI_SUNPO_Y != null) { dataH.UCHI_SUNPO_Y = null; }
                    // The four edges are filled in X1, X2, Y1, Y2 order, and setYukaJoinInfoHosei
                    // runs only after all four are set.
                    setYukaJoinInfo(YUKA_JOIN.X1, data, dataH, yoss);
                    setYukaJoinInfo(YUKA_JOIN.X2, data, dataH, yoss);
                    setYukaJoinInfo(YUKA_JOIN.Y1, data, dataH, yoss);
                    setYukaJoinInfo(YUKA_JOIN.Y2, data, dataH, yoss);
                    setYukaJoinInfoHosei(data, dataH, yoss);
                    // cFrmCode is read at indexes 0 to 2, so it needs at least three entries;
                    // "999" in slot 0 or 2 is stored as "0", while "999" in slot 1 leaves
                    // KATASHU_CD_UE unassigned.
                    if (yoss.cFrmCode[0] == "999")
                    {
                        dataH.KATASHU_CD_SOKO = "0";
                    }
                    else
                    {
                        dataH.KATASHU_CD_SOKO = emptyToNull(yoss.cFrmCode[0]);
                    }
                    if (yoss.cFrmCode[1] != "999")
                    {
                        dataH.KATASHU_CD_UE = getYukaKatashuCdUe(yoss);
                    }
                    if (yoss.cFrmCode[2] == "999")
                    {
                        dataH.KATASHU_CD_SOKUMEN = "0";
                    }
                    else
                    {
                        dataH.KATASHU_CD_SOKUMEN = emptyToNull(yoss.cFrmCode[2]);
                    }
                    // These edge calls come after the form codes are set, again in X1, X2, Y1, Y2
                    // order.
                    setYukaRinsetsuShijiAndJoinInfo(YUKA_JOIN.X1, data, dataH, yoss);
                    setYukaRinsetsuShijiAndJoinInfo(YUKA_JOIN.X2, data, dataH, yoss);
                    setYukaRinsetsuShijiAndJoinInfo(YUKA_JOIN.Y1, data, dataH, yoss);
                    setYukaRinsetsuShijiAndJoinInfo(YUKA_JOIN.Y2, data, dataH, yoss);
                    dataH.TANCHO_GYAKU_SHIJI = zeroToNullToString((int)yoss.nLineRev);
                    dataH.JOIN_MASHI_ATSU_X_1 = getYukaJoinMashiuchiAtsu(YUKA_JOIN.X1, yoss);
                    dataH.JOIN_MASHI_ATSU_X_2 = getYukaJoinMashiuchiAtsu(YUKA_JOIN.X2, yoss);
                    dataH.JOIN_MASHI_ATSU_Y_1 = getYukaJoinMashiuchiAtsu(YUKA_JOIN.Y1, yoss);
                    dataH.JOIN_MASHI_ATSU_Y_2 = getYukaJoinMashiuchiAtsu(YUKA_JOIN.Y2, yoss);
                    // Each value prefers the cInputKousyo entry and falls back to the cKousyo
                    // entry only when the first yields null; the slots differ between the arrays,
                    // input 2 pairing with 0 and input 3 with 1.
                    dataH.KOSHO_BUN_SOKO_SUNPO_X = zeroToNull(stringToInt(yoss.cInputKousyo[2], false))
                        ?? zeroToNull(stringToInt(yoss.cKousyo[0], false));
                    dataH.KOSHO_BUN_SOKO_SUNPO_Y = zeroToNull(stringToInt(yoss.cInputKousyo[3], false))
                        ?? zeroToNull(stringToInt(yoss.cKousyo[1], false));
                    // X and Y are kept only as a pair: with X resolved to 300 but Y null from both
                    // sources, both end up null.
                    if (dataH.KOSHO_BUN_SOKO_SUNPO_X == null || dataH.KOSHO_BUN_SOKO_SUNPO_Y == null)
                    {
                        dataH.KOSHO_BUN_SOKO_SUNPO_X = null;
                        dataH.KOSHO_BUN_SOKO_SUNPO_Y = null;
                    }
                    // Side thickness and bottom length use input slots 1 and 0 with fallbacks
                    // cKousyo[3] and cKousyo[2], and are cleared together in the same way.
                    dataH.KOSHO_BUN_SOKUMEN_ATSU = zeroToNull(stringToInt(yoss.cInputKousyo[1], false))
                        ?? zeroToNull(stringToInt(yoss.cKousyo[3], false));
                    dataH.KOSHO_BUN_TEIMEN_LEN = zeroToNull(stringToInt(yoss.cInputKousyo[0], false))
                        ?? zeroToNull(stringToInt(yoss.cKousyo[2], false));
                    if (dataH.KOSHO_BUN_SOKUMEN_ATSU == null || dataH.KOSHO_BUN_TEIMEN_LEN == null)
                    {
                        dataH.KOSHO_BUN_SOKUMEN_ATSU = null;
                        dataH.KOSHO_BUN_TEIMEN_LEN = null;
                    }
                    dataH.TGT_SHIJI_X = emptyToNull(yoss.cTsugite[0]);        // 外周継手指示_X[NextEdit_Misc.h → CFlr]
                    dataH.TGT_SHIJI_Y = emptyToNull(yoss.cTsugite[1]);        // 外周継手指示_Y[NextEdit_Misc.h → CFlr]
                    dataH.ID = zeroToNull(yoss.lID);
                    // cnt counts calls to createYukaKisoToriai for this slab: 0 for the main row,
                    // then one per opening, then one per CToriai entry.
                    int cnt = 0;
                    dataH = createYukaKisoToriai(cnt++, data, dataH, seq, yoss);
                    // The returned row may carry a different HIROI_KEY, so seq is resynced from it
                    // and the next ++seq continues after whatever key that call used.
                    seq = (int)dataH.HIROI_KEY;                                   //追记成的过程中，seq会根据情况不同而变化
                    RegistData.YukaHiroi.Add(dataH);
                    foreach (var open in yoss.COpen)
                    {
                        dataH = new UdtYukaHiroi();       //桑服開口で材料が代わる場合に対応できるようにするために、一開口ごとに桑服を作成
                        dataH.UPDATE_CD = "I";
                        dataH.TORI_KEY = Sansho.YukaKeyMax.KEY;
                        dataH.HIROI_KEY = ++seq; dataH.HYOJI_JUN = seq; dataH.INPUT_KBN = Sansho.InputKbn;
                        // The "-" marks the opening row as a deduction from the slab row above it.
                        dataH.MINUS_SHIJI = "-";
                        dataH.UCHI_SUNPO_X = zeroToNull(open.nOpenSize[0]);
                        dataH.UCHI_SUNPO_Y = zeroToNull(open.nOpenSize[1]);
                        setYukaKaikoTeiKbn(dataH, open);
                        dataH.KAIKO_ZAI_CD = emptyToNull(open.cRfOpTypCode);
                        dataH.KAIKO_KEI = zeroToNull(stringToInt(open.cRfOpSize[0], false));
                        dataH.KAIKO_HOKYO_HON_X = zeroToNull(stringToInt(open.cRfOpSize[1], false));
                        dataH.KAIKO_HOKYO_HON_Y = zeroToNull(stringToInt(open.cRfOpSize[2], false));
                        dataH.KAIKO_HOKYO_NANA = zeroToNull(stringToInt(open.cRfOpDia, false));
                        dataH = createYukaKisoToriai(cnt++, data, dataH, seq, yoss);
                        seq = (int)dataH.HIROI_KEY;
                        RegistData.YukaHiroi.Add(dataH);
                    }
                    // Each CToriai entry triggers one call that starts from a null row; the entry
                    // itself is not passed, only cnt and the slab. A null result adds nothing and
                    // leaves seq unchanged.
                    foreach (var tori in yoss.CToriai)
                    {
                        dataH = null;
                        dataH = createYukaKisoToriai(cnt++, data, dataH, seq, yoss);
                        if (dataH != null)
                        {
                            seq = (int)dataH.HIROI_KEY;
                            RegistData.YukaHiroi.Add(dataH);
                        }
                    }
                    //2016/11/21 寄算スラブ工場補正追記
                    if (target.InZatsu)
                    {
                        // createOkiSlabKojo gets the header and whatever dataH last held, which
                        // after a non-empty CToriai loop is the last value returned there and may
                        // be null.
                        createOkiSlabKojo(data,dataH,yoss);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // The message combines the slab-creation label with the exception text.
                EMessageList.Add(string.Format(Resource.Display.MSG_ERR, TXT_CREATE_YUKA, e.Message));
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// [契約番号+設計区分+通番]毎に計算資料の広井バージョンを作成
        /// 当メソッドで作成するSQLは、楼伏図取込(L020)の取込、楼伏図取消(L080)のインポート取消のUPDATE(１回のみ実行)で共有
        /// </summary>
        /// <returns></returns>
        private bool createSobanShiryoHiroi()
        {
            // Any exception only turns ret false; unlike the other two methods, nothing is added
            // to EMessageList.
            var ret = true;
            try
            {
                #region[基礎]


                int seq = 0;
                // Only slabs whose cSpType equals BUI_CD.Kiso are handled here;
                // createYukaShiryoHiroi takes all the others.
                var yosss = cadYuka.Where(x => x.cSpType == RcDBValueConstant.BUI_CD.Kiso.ToString()).ToList();

                foreach (var yoss in yosss)
                {
                    // toriai packs CToriai dimensions two per row: 3 entries give row 0 with
                    // entries 0 and 1, and row 1 with entry 2 and its second pair unset.
                    List<UdtSobanShiryoHiroi> toriai = new List<UdtSobanShiryoHiroi>();
                    var toriaiCount = yoss.CToriai.Count();
                    // shoryoken is the index of the next unused row in toriai, or -1 when the slab
                    // has no CToriai entries.
                    int shoryoken = toriaiCount > 0 ? 0 : -1;
                    for (int i = 0; i < toriaiCount; i += 2)
                    {
                        var dataH1 = new UdtSobanShiryoHiroi();
                        dataH1.UPDATE_CD = "I";
                        // KEY stays 0 unless the row is later appended on its own, when it is
                        // given the next seq.
                        dataH1.KEY = (int)0;
                        dataH1.INPUT_KBN = Sansho.InputKbn;
                        dataH1.KISO_TORIAI_SUNPO_X = (int)yoss.CToriai[i].dToriaiXY[0];
                        dataH1.KISO_TORIAI_SUNPO_Y = (int)yoss.CToriai[i].dToriaiXY[1];
                        if (toriaiCount > i + 1)
                        {
                            dataH1.KISO_TORIAI_2_SUNPO_X = (int)yoss.CToriai[i + 1].dToriaiXY[0];
                            dataH1.KISO_TORIAI_2_SUNPO_Y = (int)yoss.CToriai[i + 1].dToriaiXY[1];
                        }
                        toriai.Add(dataH1);
                    }

                    var dataH = new UdtSobanShiryoHiroi();
                    dataH.UPDATE_CD = "I";
                    dataH.KEY = ++seq; dataH.HYOJI_JUN = seq; dataH.INPUT_KBN = Sansho.InputKbn;
                    dataH.KIGO = emptyToNull(yoss.cSpMark);
                    dataH.KAI_CD = emptyToNull(yoss.cHfloor);
                    dataH.TORI_NM = getYukaToriNm(yoss);
                    dataH.KUTAI_KBN_CD = convertKutaiKbn(stringToInt(yoss.cKutaiID, false) ?? 1, null);
                    // cDataKubun "9" stores the slab as a deduction sized by its first opening, so
                    // COpen must then hold at least one entry; otherwise the slab area is used
                    // with LEVEL "1".
                    if (yoss.cDataKubun == "9")
                    {
                        dataH.LEVEL = null;
                        dataH.MINUS_SHIJI = "-";
                        dataH.X_SUNPO = yoss.COpen[0].nOpenSize[0];
                        dataH.Y_SUNPO = yoss.COpen[0].nOpenSize[1];
                    }
                    else
                    {
                        dataH.LEVEL = "1";
                        dataH.MINUS_SHIJI = null;
                        dataH.X_SUNPO = yoss.nFlrAreaX;
                        dataH.Y_SUNPO = yoss.nFlrAreaY;
                    }

                    dataH.SHUKEI_KAI_CD = getShukeiKaiNomal(dataH.KAI_CD, yoss.cSumFlr);
                    dataH.ID = zeroToNull(yoss.lID);

                    CommonUtility.DeepCopy(dataH);
                    // True only when shoryoken is a valid index; the merged pair is consumed here,
                    // so it is not appended again as a separate row.
                    if (toriai.Count() >= shoryoken + 1 && shoryoken != -1)
                    {
                        dataH.KISO_TORIAI_SUNPO_X = toriai[shoryoken].KISO_TORIAI_SUNPO_X;
                        dataH.KISO_TORIAI_SUNPO_Y = toriai[shoryoken].KISO_TORIAI_SUNPO_Y;
                        dataH.KISO_TORIAI_2_SUNPO_X = toriai[shoryoken].KISO_TORIAI_2_SUNPO_X;
                        dataH.KISO_TORIAI_2_SUNPO_Y = toriai[shoryoken].KISO_TORIAI_2_SUNPO_Y;
                        shoryoken++;
                    }

                    seq = (int)dataH.KEY;
                    RegistData.SobanShiryoHiroi.Add(dataH);
                    foreach (var open in yoss.COpen)
                    {
                        // Only openings whose cDataKubun is "9" get a row, a null cDataKubun
                        // counting as not "9"; each takes the next unused pair. With a slab-level
                        // "9", COpen[0] can appear both in the main row and here.
                        if ((open.cDataKubun ?? "") == "9")
                        {
                            var dataH2 = new UdtSobanShiryoHiroi();       //桑服開口で材料が代わる場合に対応できるようにするために、一開口ごとに桑服を作成
                            dataH2.UPDATE_CD = "I";
                            dataH2.KEY = ++seq; dataH2.HYOJI_JUN = seq; dataH2.INPUT_KBN = Sansho.InputKbn;
                            dataH2.LEVEL = null;
                            dataH2.MINUS_SHIJI = "-";
                            dataH2.X_SUNPO = open.nOpenSize[0];
                            dataH2.Y_SUNPO = open.nOpenSize[1];
                            if (toriai.Count() >= shoryoken + 1 && shoryoken != -1)
                            {
                                dataH2.KISO_TORIAI_SUNPO_X = toriai[shoryoken].KISO_TORIAI_SUNPO_X;
                                dataH2.KISO_TORIAI_SUNPO_Y = toriai[shoryoken].KISO_TORIAI_SUNPO_Y;
                                dataH2.KISO_TORIAI_2_SUNPO_X = toriai[shoryoken].KISO_TORIAI_2_SUNPO_X;
                                dataH2.KISO_TORIAI_2_SUNPO_Y = toriai[shoryoken].KISO_TORIAI_2_SUNPO_Y;
                                shoryoken++;
                            }
                            RegistData.SobanShiryoHiroi.Add(dataH2);
                        }
                    }
                    // Pairs not merged into a slab or opening row become extra rows with fresh
                    // keys: with 3 pairs, one merged into the slab row and one into a "9" opening,
                    // the third gets KEY seq+1.
                    if (shoryoken != -1)
                    {
                        // 残りの取合い情報を[1床 基礎]に追加
                        for (int i = shoryoken; i < toriai.Count(); i++)
                        {
                            seq++;
                            toriai[i].KEY = seq;
                            toriai[i].HYOJI_JUN = seq;
                            RegistData.SobanShiryoHiroi.Add(toriai[i]);
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// [契約番号+設計区分+通番]毎に計算資料の広井バージョンを作成
        /// 当メソッドで作成するSQLは、楼伏図取込(L020)の取込、楼伏図取消(L080)のインポート取消のUPDATE(１回のみ実行)で共有
        /// </summary>
        /// <returns></returns>
        private bool createYukaShiryoHiroi()
        {
            // ret turns false only in the catch, which also records the message; rows added before
            // the failure remain.
            var ret = true;
            try
            {
                #region[床]
                int seq = 0;
                // The complement of the filter in createSobanShiryoHiroi: every slab whose cSpType
                // is not BUI_CD.Kiso.
                var yosss = cadYuka.Where(x => x.cSpType != RcDBValueConstant.BUI_CD.Kiso.ToString()).ToList();

                foreach (var yoss in yosss)

                {
                    var dataH = new UdtYukaShiryoHiroi();
                    dataH.UPDATE_CD = "I";
                    // seq continues across slabs, so keys run consecutively over the whole
                    // filtered list.
                    dataH.KEY = ++seq; dataH.HYOJI_JUN = seq; dataH.INPUT_KBN = Sansho.InputKbn;
                    dataH.KIGO = emptyToNull(yoss.cSpMark);
                    dataH.KAI_CD_S = emptyToNull(yoss.cHfloor);
                    // Kiso slabs are already filtered out, so only the "F" check is needed for the
                    // same replacement that createYukaHiroi applies.
                    if (emptyToNull(dataH.KAI_CD_S) == "F")
                    {
                        dataH.KAI_CD_S = getKaiSeqToKaiKiun(2).SUIHEI_KAI_CD;
                    }
                    dataH.TORI_NM = getYukaToriNm(yoss);
                    // Same "9" rule as the Kiso sheet, except that LEVEL is the empty string
                    // instead of null.
                    if (yoss.cDataKubun == "9")
                    {
                        dataH.LEVEL = "";
                        dataH.MINUS_SHIJI = "-";
                        dataH.X_SUNPO = yoss.COpen[0].nOpenSize[0];
                        dataH.Y_SUNPO = yoss.COpen[0].nOpenSize[1];
                    }
                    else
                    {
                        dataH.LEVEL = "1";
                        dataH.MINUS_SHIJI = null;
                        dataH.X_SUNPO = yoss.nFlrAreaX;
                        dataH.Y_SUNPO = yoss.nFlrAreaY;
                    }
                    dataH.SHUKEI_KAI_CD = getShukeiKaiNomal(dataH.KAI_CD_S, yoss.cSumFlr);
                    dataH.ID = zeroToNull(yoss.lID);
                    dataH.KUTAI_KBN_CD = convertKutaiKbn(stringToInt(yoss.cKutaiID, false) ?? 1, null);
                    seq = (int)dataH.KEY;
                    RegistData.YukaShiryoHiroi.Add(dataH);
                    // Unlike the Kiso sheet, every opening gets a row here whatever its
                    // cDataKubun, with the same opening fields that createYukaHiroi copies.
                    foreach (var open in yoss.COpen)
                    {
                        dataH = new UdtYukaShiryoHiroi();       //桑服開口で材料が代わる場合に対応できるようにするために、一開口ごとに桑服を作成
                        dataH.UPDATE_CD = "I";
                        dataH.KEY = ++seq; dataH.HYOJI_JUN = seq; dataH.INPUT_KBN = Sansho.InputKbn;
                        dataH.MINUS_SHIJI = "-";
                        dataH.X_SUNPO = zeroToNull(open.nOpenSize[0]);
                        dataH.Y_SUNPO = zeroToNull(open.nOpenSize[1]);
                        dataH.KAIKO_ZAI_CD = emptyToNull(open.cRfOpTypCode);
                        dataH.KAIKO_KEI = zeroToNull(stringToInt(open.cRfOpSize[0], false));
                        dataH.KAIKO_HOKYO_HON_X = zeroToNull(stringToInt(open.cRfOpSize[1], false));
                        dataH.KAIKO_HOKYO_HON_Y = zeroToNull(stringToInt(open.cRfOpSize[2], false));
                        dataH.KAIKO_HOKYO_NANA = zeroToNull(stringToInt(open.cRfOpDia, false));
                        seq = (int)dataH.KEY;
                        RegistData.YukaShiryoHiroi.Add(dataH);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                EMessageList.Add(string.Format(Resource.Display.MSG_ERR, TXT_CREATE_YUKA, e.Message));
                ret = false;
            }
            return ret;
        }
    }
}
