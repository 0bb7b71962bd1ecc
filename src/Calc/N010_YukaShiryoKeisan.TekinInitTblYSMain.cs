/*
 * Builds working data for a floor-calculation partial class. calTekinTanpenInitData and
 * calTekinChohenInitData copy one side's anchorage settings (material codes, diameters and
 * pitches) from recYLall.uYLI into recYLall.uWS. They also fill the rebar dimension slots A–F from
 * recYLall.uYSK and derive the end length X through getCalListTanbuSunpo. createTblYSMain2 walks
 * ieYKHanyoLst in SEQ order and splits each row's floor range into entries that share one
 * CON_KYODO_CD value. It passes each entry to setAddYukaHanyoListWork and, when that returns
 * false, passes the last record to setAddYSListMain. Rows whose KIGO and floor codes are all blank
 * reuse the values of the last row that had a KIGO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using K_RC_COMMON_LIB.Utility;             // SYMETEC_COMMON_LIB内で参照可能
using K_RC_COMMON_LIB.DataObject.UserDataType;    // SYMETEC_COMMON_LIB内で参照可能

namespace K_RC_SERVER.Calc
{
    //================================================================
    //  床資料計算
    //================================================================
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 単品定着初期データセット処理
        /// </summary>
        private void calTekinTanpenInitData(ref _typYLall recYLall)
        {
            // 上端定着 ※単品
            // 上端定着 ※単品：タンパク
            recYLall.uWS.uUeTan.sZai1 = recYLall.uYLI.TANPEN_UWA_TAN_ZAI_CD_1;
            // Diameters and pitches default to 0 when null. Material codes are copied without a
            // default, so sZai1 and sZai2 can end up null or blank here.
            recYLall.uWS.uUeTan.iKei1 = recYLall.uYLI.TANPEN_UWA_TAN_KEI_1 ?? 0;
            recYLall.uWS.uUeTan.sZai2 = recYLall.uYLI.TANPEN_UWA_TAN_ZAI_CD_2;
            recYLall.uWS.uUeTan.iKei2 = recYLall.uYLI.TANPEN_UWA_TAN_KEI_2 ?? 0;
            recYLall.uWS.uUeTan.dPitm = recYLall.uYLI.TANPEN_UWA_TAN_PITCH_METER ?? 0;

            // 上端定着 ※単品：チュウ
            recYLall.uWS.uUeChuo.sZai1 = recYLall.uYLI.TANPEN_UWA_CHUO_ZAI_CD_1;
            recYLall.uWS.uUeChuo.iKei1 = recYLall.uYLI.TANPEN_UWA_CHUO_KEI_1 ?? 0;
            recYLall.uWS.uUeChuo.sZai2 = recYLall.uYLI.TANPEN_UWA_CHUO_ZAI_CD_2;
            recYLall.uWS.uUeChuo.iKei2 = recYLall.uYLI.TANPEN_UWA_CHUO_KEI_2 ?? 0;
            recYLall.uWS.uUeChuo.dPitm = recYLall.uYLI.TANPEN_UWA_CHUO_PITCH_METER ?? 0;

            // 上端定着 ※単品：チュウレツ
            recYLall.uWS.uUeChuretsu.sZai1 = recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1;
            recYLall.uWS.uUeChuretsu.iKei1 = recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1 ?? 0;
            recYLall.uWS.uUeChuretsu.sZai2 = recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2;
            recYLall.uWS.uUeChuretsu.iKei2 = recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2 ?? 0;
            recYLall.uWS.uUeChuretsu.dPitm = recYLall.uYLI.TANPEN_UWA_CHURETSU_PITCH_METER ?? 0;

            // 下端定着 ※単品
            // 下端定着 ※単品：タンパク
            recYLall.uWS.uShitaTan.sZai1 = recYLall.uYLI.TANPEN_SHITA_TAN_ZAI_CD_1;
            recYLall.uWS.uShitaTan.iKei1 = recYLall.uYLI.TANPEN_SHITA_TAN_KEI_1 ?? 0;
            recYLall.uWS.uShitaTan.sZai2 = recYLall.uYLI.TANPEN_SHITA_TAN_ZAI_CD_2;
            recYLall.uWS.uShitaTan.iKei2 = recYLall.uYLI.TANPEN_SHITA_TAN_KEI_2 ?? 0;
            recYLall.uWS.uShitaTan.dPitm = recYLall.uYLI.TANPEN_SHITA_TAN_PITCH_METER ?? 0;

            // 時下端定着 ※単品：チュウ
            recYLall.uWS.uShitaChuo.sZai1 = recYLall.uYLI.TANPEN_SHITA_CHUO_ZAI_CD_1;
            recYLall.uWS.uShitaChuo.iKei1 = recYLall.uYLI.TANPEN_SHITA_CHUO_KEI_1 ?? 0;
            recYLall.uWS.uShitaChuo.sZai2 = recYLall.uYLI.TANPEN_SHITA_CHUO_ZAI_CD_2;
            recYLall.uWS.uShitaChuo.iKei2 = recYLall.uYLI.TANPEN_SHITA_CHUO_KEI_2 ?? 0;
            recYLall.uWS.uShitaChuo.dPitm = recYLall.uYLI.TANPEN_SHITA_CHUO_PITCH_METER ?? 0;

            // 下端定着 ※単品：チュウレツ
            recYLall.uWS.uShitaChuretsu.sZai1 = recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1;
            recYLall.uWS.uShitaChuretsu.iKei1 = recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1 ?? 0;
            recYLall.uWS.uShitaChuretsu.sZai2 = recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2;
            recYLall.uWS.uShitaChuretsu.iKei2 = recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2 ?? 0;
            recYLall.uWS.uShitaChuretsu.dPitm = recYLall.uYLI.TANPEN_SHITA_CHURETSU_PITCH_METER ?? 0;

            // 定着名称
            recYLall.uWS.sTekinName = GetTekinNm(9, 1);

            // 単長
            recYLall.uWS.iTanChoFlg = 1;

            // 鉄筋サンポ情報
            recYLall.uWS.uTetsuInfo.dW_A = recYLall.uYSK.TANPEN_SHIN_SUNPO_METER ?? 0;
            // Slots A–C hold the TANPEN dimensions and count. Slots D–F hold the CHOHEN ones, so
            // the side being set up always comes first.
            recYLall.uWS.uTetsuInfo.dW_B = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_C = recYLall.uYSK.TANPEN_SU ?? 0;
            recYLall.uWS.uTetsuInfo.dW_D = recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_E = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_F = recYLall.uYSK.CHOHEN_SU ?? 0;
            // The TANPEN inner dimension goes in as dTan and the CHOHEN inner dimension as dCho.
            // An "S/n" or "L/n" TAN_SUNPO setting therefore divides the TANPEN or CHOHEN inner
            // dimension respectively.
            recYLall.uWS.uTetsuInfo.dW_X = getCalListTanbuSunpo(recYLall.uWS.uTetsuInfo.dW_B, recYLall.uWS.uTetsuInfo.dW_E, recYLall.uYLI.TAN_SUNPO);
        }

        /// <summary>
        /// 定着初期データセット処理
        /// </summary>
        private void calTekinChohenInitData(ref _typYLall recYLall)
        {
            // 上端定着 ※単品
            // 上端定着 ※単品：タンパク
            recYLall.uWS.uUeTan.sZai1 = recYLall.uYLI.CHOHEN_UWA_TAN_ZAI_CD_1;
            // Mirrors calTekinTanpenInitData field for field, but reads the CHOHEN_* inputs, names
            // the anchorage with GetTekinNm(9, 2) and sets iTanChoFlg to 2.
            recYLall.uWS.uUeTan.iKei1 = recYLall.uYLI.CHOHEN_UWA_TAN_KEI_1 ?? 0;
            recYLall.uWS.uUeTan.sZai2 = recYLall.uYLI.CHOHEN_UWA_TAN_ZAI_CD_2;
            recYLall.uWS.uUeTan.iKei2 = recYLall.uYLI.CHOHEN_UWA_TAN_KEI_2 ?? 0;
            recYLall.uWS.uUeTan.dPitm = recYLall.uYLI.CHOHEN_UWA_TAN_PITCH_METER ?? 0;

            // 上端定着 ※単品：チュウ
            recYLall.uWS.uUeChuo.sZai1 = recYLall.uYLI.CHOHEN_UWA_CHUO_ZAI_CD_1;
            recYLall.uWS.uUeChuo.iKei1 = recYLall.uYLI.CHOHEN_UWA_CHUO_KEI_1 ?? 0;
            recYLall.uWS.uUeChuo.sZai2 = recYLall.uYLI.CHOHEN_UWA_CHUO_ZAI_CD_2;
            recYLall.uWS.uUeChuo.iKei2 = recYLall.uYLI.CHOHEN_UWA_CHUO_KEI_2 ?? 0;
            recYLall.uWS.uUeChuo.dPitm = recYLall.uYLI.CHOHEN_UWA_CHUO_PITCH_METER ?? 0;

            // 上端定着 ※単品：チュウレツ
            recYLall.uWS.uUeChuretsu.sZai1 = recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_1;
            recYLall.uWS.uUeChuretsu.iKei1 = recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1 ?? 0;
            recYLall.uWS.uUeChuretsu.sZai2 = recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_2;
            recYLall.uWS.uUeChuretsu.iKei2 = recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2 ?? 0;
            recYLall.uWS.uUeChuretsu.dPitm = recYLall.uYLI.CHOHEN_UWA_CHURETSU_PITCH_METER ?? 0;

            // 下端定着 ※単品
            // 下端定着 ※単品：タンパク
            recYLall.uWS.uShitaTan.sZai1 = recYLall.uYLI.CHOHEN_SHITA_TAN_ZAI_CD_1;
            recYLall.uWS.uShitaTan.iKei1 = recYLall.uYLI.CHOHEN_SHITA_TAN_KEI_1 ?? 0;
            recYLall.uWS.uShitaTan.sZai2 = recYLall.uYLI.CHOHEN_SHITA_TAN_ZAI_CD_2;
            recYLall.uWS.uShitaTan.iKei2 = recYLall.uYLI.CHOHEN_SHITA_TAN_KEI_2 ?? 0;
            recYLall.uWS.uShitaTan.dPitm = recYLall.uYLI.CHOHEN_SHITA_TAN_PITCH_METER ?? 0;

            // 時下端定着 ※単品：チュウ
            recYLall.uWS.uShitaChuo.sZai1 = recYLall.uYLI.CHOHEN_SHITA_CHUO_ZAI_CD_1;
            recYLall.uWS.uShitaChuo.iKei1 = recYLall.uYLI.CHOHEN_SHITA_CHUO_KEI_1 ?? 0;
            recYLall.uWS.uShitaChuo.sZai2 = recYLall.uYLI.CHOHEN_SHITA_CHUO_ZAI_CD_2;
            recYLall.uWS.uShitaChuo.iKei2 = recYLall.uYLI.CHOHEN_SHITA_CHUO_KEI_2 ?? 0;
            recYLall.uWS.uShitaChuo.dPitm = recYLall.uYLI.CHOHEN_SHITA_CHUO_PITCH_METER ?? 0;

            // 下端定着 ※単品：チュウレツ
            recYLall.uWS.uShitaChuretsu.sZai1 = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_1;
            recYLall.uWS.uShitaChuretsu.iKei1 = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1 ?? 0;
            recYLall.uWS.uShitaChuretsu.sZai2 = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_2;
            recYLall.uWS.uShitaChuretsu.iKei2 = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2 ?? 0;
            recYLall.uWS.uShitaChuretsu.dPitm = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_PITCH_METER ?? 0;

            // 定着名称
            recYLall.uWS.sTekinName = GetTekinNm(9, 2);

            // 単長
            recYLall.uWS.iTanChoFlg = 2;

            // 鉄筋サンポ情報
            recYLall.uWS.uTetsuInfo.dW_A = recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_B = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_C = recYLall.uYSK.CHOHEN_SU ?? 0;
            // Slots D–F take the TANPEN values here, the reverse of the TANPEN setup, so A–C still
            // describe the side being set up.
            recYLall.uWS.uTetsuInfo.dW_D = recYLall.uYSK.TANPEN_SHIN_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_E = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
            recYLall.uWS.uTetsuInfo.dW_F = recYLall.uYSK.TANPEN_SU ?? 0;
            // Arguments are given as (E, B) because A–F are swapped in this method. dTan still
            // receives the TANPEN inner dimension and dCho the CHOHEN one, exactly as in the
            // TANPEN setup.
            recYLall.uWS.uTetsuInfo.dW_X = getCalListTanbuSunpo(recYLall.uWS.uTetsuInfo.dW_E, recYLall.uWS.uTetsuInfo.dW_B, recYLall.uYLI.TAN_SUNPO);
        }

        // get用担分部呼出
        private decimal getCalListTanbuSunpo(decimal dTan, decimal dCho, string strTanbHani)
        {
            // Stays 0 for any setting that matches none of the formats below, such as non-numeric
            // text without '/', a leading '/', more than one '/', or an unparsable denominator.
            // The final check can then only replace it when dTan is 0 or less.
            decimal dRes = 0;
            decimal dTanbNum;
            decimal dTanbDenm;
            // After IsNullSpace, a blank setting compares equal to "" below and takes the
            // quarter-of-dTan default.
            string sTanbHani = CommonUtility.IsNullSpace(strTanbHani);

            // A plain number is divided by 1000 before MRnd20. For example, "1500" gives 1.5.
            if (decimal.TryParse(sTanbHani, out dTanbNum))
            {
                dRes = CommonUtility.MRnd20(dTanbNum / 1000.0M);
            }
            else if (sTanbHani == "")
            {
                // No setting: a quarter of dTan. With dTan = 4.0 that is 1.0 before MRnd20.
                dRes = CommonUtility.MRnd20(dTan / 4);
            }
            else if (sTanbHani.IndexOf('/', 0) > 0)
            {
                // The '/' must sit after at least one character, so "/4" skips this branch and
                // leaves 0.
                string[] sTanbSplt = sTanbHani.Split('/');
                // Exactly two parts and a decimal denominator are required. A denominator of 0
                // makes the decimal division throw DivideByZeroException.
                if (sTanbSplt.Length == 2
                    && decimal.TryParse(sTanbSplt[1], out dTanbDenm))
                {
                    // "S/5" with dTan = 4.0 gives 0.8. "L/n" uses dCho instead, so "L/2" with dCho
                    // = 6.0 gives 3.0.
                    if (sTanbSplt[0] == "S")
                    {
                        dRes = CommonUtility.MRnd20(dTan / dTanbDenm);
                    }
                    else if (sTanbSplt[0] == "L")
                    {
                        dRes = CommonUtility.MRnd20(dCho / dTanbDenm);
                    }
                    else
                    {
                        // Any prefix other than "S" or "L" yields 0.
                        dRes = 0;
                    }
                }
            }

            // 中央部分が、短辺までに
            if (dRes * 2 >= dTan)
            {
                // Keeps twice the end length below dTan. With dTan = 4.0, "L/2" gives 3.0, and 6.0
                // >= 4.0 replaces it with 1.0, while "S/5" (0.8, doubled 1.6) is kept. A result of
                // 0 with dTan of 0 also lands here and stays 0.
                dRes = CommonUtility.MRnd20(dTan / 4);
            }
            return dRes;
        }

        /// <summary>
        /// 【YSｾｯﾄ】主ｾｯﾄ
        /// </summary>
        private void createTblYSMain2()
        {
            // sBuiM, sKigo, sKai1, sKai2 and sYuc carry the last row that had a KIGO. They start
            // empty, so a leading row with KIGO and both floor codes blank inherits empty values.
            int iCdSq = 0, iMinKai = 0, iMaxKai = 0, iSki = 0, iKai2 = 0;
            string sBuiM = "", sKigo = "", sKai1 = "", sKai2 = "", sYuc = "";
            _typYhlPrc recYhlm = new _typYhlPrc();
            bool bEndFlg = false;

            // 汎用ﾘｽﾄの件数が0の時は、処理しない。
            if (ieYKHanyoLst.Count() <= 0)
            {
                // An empty list returns before lstYST2 and listYHﾜｰｸ are recreated, so both keep
                // whatever they held before the call.
                return;
            }

            // 床資料汎用リスト２作成用リストを新規作成
            lstYST2 = new List<_typCalYST>();

            // 床資料汎用リストをSEQでソート
            List<UdtYukaHanyoList> lstYKHlst = ieYKHanyoLst.OrderBy(yh => yh.SEQ).ToList();

            Int32 iYKHIndex = 0;
            // The count is taken once from the sorted copy. Every index test below compares
            // against it, not against ieYKHanyoLst.
            Int32 iYkhlstCnt = lstYKHlst.Count();

            // 床資料汎用リストワークをインスタンス
            listYHﾜｰｸ = new List<_typYhlwk>();

            // Each pass of the outer loop collects one run of rows in the inner loop. It then
            // hands the last record to setAddYSListMain when the run ended with bEndFlg false.
            while (iYKHIndex < iYkhlstCnt)
            {
                // Reset per outer pass, so iｸﾞﾙｰﾌﾟSEQ numbers the entries of one run 1, 2, 3 and
                // so on across all its rows and floors.
                int iJyogCun = 0;

                while (iYKHIndex < iYkhlstCnt)
                {
                    recYhlm = new _typYhlPrc();

                    // 床資料汎用リスト退避
                    recYhlm.rHan = (UdtYukaHanyoList)SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(lstYKHlst[iYKHIndex]);

                    // 床資料汎用リストワークインスタンス
                    recYhlm.wHan = new UdtYukaHanyoList();

                    // 記号、開始階、終了階が空白だったら、前回のデータ保持
                    if (CommonUtility.IsNullSpace(recYhlm.rHan.KIGO) == ""
                        && CommonUtility.IsNullSpace(recYhlm.rHan.KAI_CD_S) == ""
                        && CommonUtility.IsNullSpace(recYhlm.rHan.KAI_CD_E) == "")
                    {

                        // All three key fields blank means a continuation row. It takes BUI_MOJI,
                        // KIGO, floor codes and CON_KYODO_CD from the carried values instead of
                        // its own.
                        recYhlm.wHan.BUI_MOJI = sBuiM;
                        recYhlm.wHan.KIGO = sKigo;
                        recYhlm.wHan.KAI_CD_S = sKai1;
                        recYhlm.wHan.KAI_CD_E = sKai2;
                        recYhlm.wHan.CON_KYODO_CD = sYuc;
                    }
                    else
                    {
                        recYhlm.wHan.BUI_MOJI = recYhlm.rHan.BUI_MOJI;
                        recYhlm.wHan.KIGO = recYhlm.rHan.KIGO;
                        recYhlm.wHan.KAI_CD_S = recYhlm.rHan.KAI_CD_S;
                        recYhlm.wHan.KAI_CD_E = recYhlm.rHan.KAI_CD_E;
                        recYhlm.wHan.CON_KYODO_CD = recYhlm.rHan.CON_KYODO_CD;
                    }

                    // 最大、最小を求める。
                    iMinKai = this.getKaiSEQ(recYhlm.wHan.KAI_CD_S);
                    // A missing end floor makes the range a single floor.
                    if (CommonUtility.IsNullSpace(recYhlm.wHan.KAI_CD_E) != "")
                    {
                        iMaxKai = this.getKaiSEQ(recYhlm.wHan.KAI_CD_E);
                    }
                    else
                    {
                        iMaxKai = iMinKai;
                    }

                    // Reversed codes are swapped so the floor loop always runs upward. For
                    // example, start seq 7 and end seq 3 become 3..7.
                    if (iMinKai > iMaxKai)
                    {
                        iSki = iMaxKai;
                        iMaxKai = iMinKai;
                        iMinKai = iSki;
                    }

                    // YSﾘｽﾄ２ｸﾘｱ
                    lstYST2.Clear();

                    // iChk3 marks a row that is handled as one entry and stops the floor loop.
                    // iCount1 stays 0 only for the row's first entry.
                    var iChk3 = 0;
                    var iCount1 = 0;

                    // The loop covers every floor from min to max. The first branch below moves i1
                    // forward itself, so one pass can cover several floors.
                    for (int i1 = iMinKai; i1 <= iMaxKai; i1++)
                    {
                        var iKaiSeq3 = i1;
                        var sKaisou = CommonUtility.IsNullSpace(recYhlm.wHan.KAI_CD_E);
                        var sSaiCode = CommonUtility.IsNullSpace(recYhlm.wHan.CON_KYODO_CD);

                        recYhlm.wYswk = new UdtYukaHanyoList();

                        // The first branch runs for an end floor with no CON_KYODO_CD. It cuts the
                        // range into runs of consecutive floors whose getCalConC value is the
                        // same.
                        if (sKaisou != "" && sSaiCode == "")
                        {
                            recYhlm.iKaiSeq1 = iKaiSeq3;
                            recYhlm.iChkKai1 = iKaiSeq3;

                            if (i1 == iMaxKai - 1)
                            {
                                iKai2 = 0;
                            }
                            else
                            {
                                iKai2 = iKaiSeq3;
                            }

                            // The value of the run's first floor. Each following floor is compared
                            // with it.
                            string sSaiKyodo = getCalConC(i1, 1);//範囲内
                            int iNxtKaiSeq3 = 0;

                            // 開始１ 終了２が有効で、災強度の違う階が見つかるまでSEQを増やしていく。
                            // while終了時はi1に+1が増えている。
                            for (int i2 = i1; i2 < iMaxKai; i2++)
                            {
                                // Example: floors 3..6 giving A, A, B, B. From i1 = 3, i2 = 3 sees
                                // A (iKai2 = 4), then i2 = 4 sees B and stops, so the run is 3–4.
                                // The outer i1++ restarts at 5, and i2 = 5 sees B, giving run 5–6
                                // and ending with i1 = 6.
                                iNxtKaiSeq3 = i2;

                                // On a change, i1 is set to the last floor of the run so the outer
                                // loop's i1++ starts the next run at the differing floor.
                                if (sSaiKyodo != getCalConC(iNxtKaiSeq3 + 1, 1))
                                {
                                    iKai2 = iNxtKaiSeq3;
                                    i1 = i2;
                                    break;
                                }

                                // On a match, the run grows to the next floor. If every floor
                                // matches, the loop ends with iKai2 and i1 at iMaxKai, which ends
                                // the outer loop too.
                                if (sSaiKyodo == getCalConC(iNxtKaiSeq3 + 1, 1))
                                {
                                    iKai2 = iNxtKaiSeq3 + 1;
                                    i1 = iNxtKaiSeq3 + 1;

                                }

                            }
                            // The run spans iKaiSeq1..iKaiSeq2, which iChkKai1 and iChkKai2
                            // mirror.
                            recYhlm.iKaiSeq2 = iKai2;
                            // 開始２
                            recYhlm.iChkKai2 = iKai2;

                            recYhlm.wYswk.CON_KYODO_CD = sSaiKyodo;
                        }
                        else if (sKaisou != "" && sSaiCode != "")
                        {
                            // An end floor plus an explicit CON_KYODO_CD produces one entry for
                            // the whole range. This entry uses the raw start and end codes, not
                            // the swapped min and max.
                            recYhlm.iChkKai1 = this.getKaiSEQ(recYhlm.wHan.KAI_CD_S);
                            // 開始１
                            recYhlm.iKaiSeq1 = recYhlm.iChkKai1;

                            recYhlm.iChkKai2 = this.getKaiSEQ(recYhlm.wHan.KAI_CD_E);
                            // 開始２
                            recYhlm.iKaiSeq2 = recYhlm.iChkKai2;

                            string sSaiKyodo = recYhlm.wHan.CON_KYODO_CD;

                            recYhlm.wYswk.CON_KYODO_CD = sSaiKyodo;

                            // Set so the floor loop stops after this single entry is added.
                            iChk3 = 1;
                        }
                        else if (sKaisou == "" && sSaiCode == "")
                        {
                            // A single floor with no code takes its CON_KYODO_CD from getCalConC
                            // for that floor.
                            recYhlm.iChkKai1 = this.getKaiSEQ(recYhlm.wHan.KAI_CD_S);
                            // 開始１
                            recYhlm.iKaiSeq1 = recYhlm.iChkKai1;
                            recYhlm.iChkKai2 = recYhlm.iChkKai1;
                            // 開始２
                            recYhlm.iKaiSeq2 = recYhlm.iChkKai2;

                            string sSaiKyodo = this.getCalConC(recYhlm.iChkKai1, 1);

                            recYhlm.wYswk.CON_KYODO_CD = sSaiKyodo;
                        }
                        else if (sKaisou == "" && sSaiCode != "")
                        {
                            // A single floor with an explicit code uses the row's own
                            // CON_KYODO_CD.
                            recYhlm.iChkKai1 = this.getKaiSEQ(recYhlm.wHan.KAI_CD_S);
                            // 開始１
                            recYhlm.iKaiSeq1 = recYhlm.iChkKai1;
                            recYhlm.iChkKai2 = recYhlm.iChkKai1;
                            // 開始２
                            recYhlm.iKaiSeq2 = recYhlm.iChkKai2;

                            string sSaiKyodo = recYhlm.wHan.CON_KYODO_CD;

                            recYhlm.wYswk.CON_KYODO_CD = sSaiKyodo;
                        }

                        // Counts every entry added in the current outer pass, across all of its
                        // rows.
                        iJyogCun = iJyogCun + 1;

                        recYhlm.iｸﾞﾙｰﾌﾟSEQ = iJyogCun;

                        // Blank or "S" maps to 9, and "T" or "FS" maps to 2. Any other BUI_MOJI
                        // leaves iBuiCd and iChkBuiCd as they already were on recYhlm.
                        switch (CommonUtility.IsNullSpace(recYhlm.wHan.BUI_MOJI))
                        {
                            case "":
                            case "S":

                                recYhlm.iBuiCd = 9;
                                recYhlm.iChkBuiCd = 9;

                                break;
                            case "T":
                            case "FS":

                                recYhlm.iBuiCd = 2;
                                recYhlm.iChkBuiCd = 2;

                                break;
                        }
                        // 現在の記号
                        recYhlm.sChkKigo = recYhlm.wHan.KIGO;

                        recYhlm.wYswk.KIGO = recYhlm.wHan.KIGO;

                        // 床資料汎用リストワーク値格納
                        setDataYukaHanyoList(ref recYhlm);

                        // ＹＳリストの主キー退避用
                        if (iCount1 == 0)
                        {
                            // 主キー退避用２
                            recYhlm.iChkKai1S = recYhlm.iChkKai1;
                            recYhlm.iChkKai2S = recYhlm.iChkKai2;
                        }

                        // false:終了処理へ
                        bEndFlg = setAddYukaHanyoListWork(recYhlm, ref iCdSq);

                        // Chk3=1のとき以降、whileから抜ける。
                        if (iChk3 == 1)
                        {
                            // The row's single entry is done. Leaving the loop skips iCount1 = 1,
                            // which matters little because the loop is not re-entered for this
                            // row.
                            iChk3 = 0;
                            break;
                        }

                        // Set after the first entry, so iChkKai1S and iChkKai2S keep the floors of
                        // the row's first entry only.
                        iCount1 = 1;
                    }

                    // A true result skips forward past continuation rows to the next row that has
                    // a KIGO, or to the end of the list.
                    if (bEndFlg)
                    {
                        iYKHIndex = iYKHIndex + 1;

                        //記号が指定されているものを探す
                        for (; iYKHIndex < iYkhlstCnt; iYKHIndex++)
                        {
                            //記号が空白でない場合見つける。
                            if (CommonUtility.IsNullSpace(lstYKHlst[iYKHIndex].KIGO) != "")
                            {
                                break;
                            }
                        }
                    }

                    //足し上げが終わってたら、ラインを抜ける
                    if (iYKHIndex >= iYkhlstCnt)
                    {
                        // Past the end means the list is finished. When bEndFlg is false,
                        // setAddYSListMain still runs for the last record, and the outer loop then
                        // also stops.
                        break;
                    }

                    // Only a row with a KIGO refreshes the carried values that later continuation
                    // rows copy.
                    if (CommonUtility.IsNullSpace(lstYKHlst[iYKHIndex].KIGO) != "")
                    {
                        sBuiM = lstYKHlst[iYKHIndex].BUI_MOJI;
                        sKigo = lstYKHlst[iYKHIndex].KIGO;
                        sKai1 = lstYKHlst[iYKHIndex].KAI_CD_S;
                        sKai2 = lstYKHlst[iYKHIndex].KAI_CD_E;
                        sYuc = lstYKHlst[iYKHIndex].CON_KYODO_CD;
                    }

                    // With bEndFlg false and more rows left, the index moves to the next row. The
                    // run continues with it unless that row has both KIGO and KAI_CD_S, which
                    // closes the run.
                    if (bEndFlg == false
                        && iYKHIndex + 1 < iYkhlstCnt)
                    {
                        // １個進めて、記号と開始階が空白でない時だけ、抜ける
                        iYKHIndex++;
                        if (CommonUtility.IsNullSpace(lstYKHlst[iYKHIndex].KIGO) != ""
                            && CommonUtility.IsNullSpace(lstYKHlst[iYKHIndex].KAI_CD_S) != "")
                        {
                            // The new row begins the next run, and setAddYSListMain runs for the
                            // current one first.
                            break;
                        }
                    }
                    else
                    {
                        // Reached when bEndFlg is true or when no further row exists. The inner
                        // loop ends, and setAddYSListMain runs only in the false case.
                        break;
                    }

                } // while非正規確認用

                // The record passed here is the last one built in the inner loop. It is passed
                // only when the run ended with setAddYukaHanyoListWork returning false.
                if (bEndFlg == false)
                {
                    // 足し上げ処理
                    setAddYSListMain(recYhlm);
                }

            } // while非正規確認用
        }
    }
}
