/*
 * Computes lengths, counts and anchorage lengths for the haunch (ハンチ) bars of a slab design
 * record, and turns them into rebar-table rows. setSlabHanchiNanamekinData and
 * setSlabHanchiTunagikinData handle the 単版 and 頂版 blocks of recYLall. Each block gets its bar
 * length and count from the helper methods and hands them to a matching ...Sb method. That method
 * fills a UdtKeisan obtained from getKeisanRrecord, adds anchorage, joint and total lengths, and
 * stores the row through setYSTknMeisaiTbl. recYLall is passed by ref along the whole chain, so
 * every stored row accumulates in the same record. setCalMxAdd separately turns a dimension entry
 * into a calculation line and appends it to a caller-owned list.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床版資料計算クラス
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        #region [取付け用宇鉄抱き金物の求め方(本数、鉄筋径、鉄筋長）]===============================

        /// <summary>
        /// 取付用宇鉄抱金物、励み上げ幅の計算
        /// </summary>
        /// <param name="eTknNmId">鉄筋符号</param>
        /// <param name="iHensu">撚線数</param>
        /// <param name="iHensu2">撚線数</param>
        /// <param name="recYLall">スラブ設計データ</param>
        /// <returns></returns>
        private decimal getCalUkekinTekinHon(eTKN_NM eTknNmId, int iHensu, int iHensu2, _typYLall recYLall)
        {
            // Starts at 0, so a KATA_SHIJI_KBN code that matches no case below leaves the result
            // at 0; the multiplier step at the end keeps it at 0.
            decimal dRet = 0;
            switch (eTknNmId)
            {
                // 鉄筋本数
                case eTKN_NM.SU:

                    // The code is compared as a string after CommonUtility.IsNullSpace. For the
                    // count, codes "0" and "3" double iHensu2, "1" gives 0, and "2", "4" and "5"
                    // give iHensu2 as is. Example: iHensu2 = 3 with code "3" gives 6.
                    switch (CommonUtility.IsNullSpace(recYLall.uYLI.KATA_SHIJI_KBN))
                    {
                        // "0" and "3" fall through to the same doubling.
                        case "0":   //単版打設(ｱﾝﾌﾟﾗｽ方式用)
                        case "3":   //単版打設
                            // 撚線数 * 2
                            dRet = iHensu2 * 2;
                            break;

                        // Code "1" yields no bars in the count case.
                        case "1":   //運搬なし
                            dRet = 0;
                            break;

                        // "2", "4" and "5" share the single-multiple branch.
                        case "2":   //起重機吊
                        case "4":   //吊金具使用
                        case "5":   //運搬車(ｱﾝﾌﾟﾗｽ方式用)
                            // 撚線数
                            dRet = iHensu2;
                            break;
                    }
                    break;

                // 鉄筋長
                case eTKN_NM.LU:

                    // The length table groups the codes differently from the count table. Here "0"
                    // and "5" double iHensu2, "4" gives 0, and "1", "2" and "3" give iHensu2. So
                    // code "3" doubles the count but not the length, and code "1" gives no count
                    // but does give a length.
                    switch (CommonUtility.IsNullSpace(recYLall.uYLI.KATA_SHIJI_KBN))
                    {
                        case "0":   // 単版打設(ｱﾝﾌﾟﾗｽ方式用)
                        case "5":   // 運搬車(ｱﾝﾌﾟﾗｽ方式用)
                            // 撚線数 * 2
                            dRet = iHensu2 * 2;
                            break;

                        case "4":   // 吊金具使用 
                            dRet = 0;
                            break;

                        case "1":   // 運搬なし 
                        case "2":   // 起重機吊 
                        case "3":   // 単版打設 
                            // 撚線数
                            dRet = iHensu2;
                            break;
                    }
                    break;
                // Any other eTknNmId returns 0 at once and never reaches the multiplier step.
                default:
                    return dRet;
            }

            // 鉄筋数計算方法
            if (this.uYukaKijun.UKE_TEI_CALC_TYPE == 1)
            {
                // Only when UKE_TEI_CALC_TYPE is 1 does iHensu take part; otherwise iHensu is
                // ignored. Example: a count of 6 from the table with iHensu = 4 becomes 24.
                dRet = dRet * iHensu;
            }
            return dRet;
        }
        #endregion

        #region [ハンチ用鉄筋長の求め方]===================================================================
        /// <summary>
        /// ハンチ用鉄筋長
        /// </summary>
        /// <param name="sHanchiKjkbn">形状区分</param>
        /// <param name="dHanchisei">ハンチ成</param>
        /// <param name="dHanchiLen">ハンチ長</param>
        /// <returns></returns>
        private decimal getCalHanchiNanamekinTekinLen(string sHanchiKjkbn, decimal? dHanchisei, decimal? dHanchiLen)
        {
            // The bar length comes from the haunch height and haunch length. Shape code "2" adds
            // the two; every other code, blank included, takes the diagonal, and both branches
            // round with MRnd20.
            decimal dRet;

            // Null height or length is treated as 0. With a missing height, the diagonal reduces
            // to the haunch length itself, because sqrt(0 + len²) = len.
            dHanchisei = dHanchisei ?? 0;
            dHanchiLen = dHanchiLen ?? 0;

            // 形状区分チェック
            sHanchiKjkbn = CommonUtility.IsNullSpace(sHanchiKjkbn);

            // 直角の場合
            if (sHanchiKjkbn == "2")
            {
                // ハンチ成 ＋ ハンチ長を丸める
                dRet = CommonUtility.MRnd20(dHanchisei + dHanchiLen);
            }
            else
            {
                // 斜めの場合 ＝　（ハンチ成^2＋ハンチ長^2）の平方根
                double powerRate = Math.Pow((double)dHanchisei.Value, 2) + Math.Pow((double)dHanchiLen.Value, 2);
                // The diagonal is computed in double and converted back to decimal before
                // rounding. Example: height 0.3 and length 0.4 give sqrt(0.09 + 0.16) = 0.5 here,
                // while shape "2" would give 0.3 + 0.4 = 0.7; each is then passed to MRnd20.
                dRet = CommonUtility.MRnd20((decimal)Math.Sqrt(powerRate));
            }
            return dRet;
        }
        #endregion




        #region [ハンチ七巻鉄筋（鉄筋長左）]==================================================================
        /// <summary>
        /// ハンチ七巻鉄筋（鉄筋長左）
        /// </summary>
        /// <param name="sZai">鉄筋記号</param>
        /// <param name="iTekinKei">径</param>
        /// <param name="recYLall">スラブ設計データ</param>
        /// <returns></returns>
        private decimal getCalHanchiNanamekinTeiLenL(string sZai, int iTekinKei, _typYLall recYLall)
        {
            // The left anchorage length comes from the anchorage formula held in
            // uYukaKijun.SLAB_HANCHI_TEI_LEN_SHIKI.
            decimal dRet;
            // The formula text is normalised with IsNullSpace. If the result is blank, no formula
            // is evaluated and the left length is 0.
            string 抱合せ式 = CommonUtility.IsNullSpace(this.uYukaKijun.SLAB_HANCHI_TEI_LEN_SHIKI);

            // 抱合せ式区分チェック
            if (抱合せ式 != "")
            {
                // The formula is evaluated with the record's concrete strength code plus the bar
                // material and diameter passed in.
                dRet = CalTeichakuTsugiteNagasaShiki(抱合せ式, recYLall.uYSK.CON_KYODO_CD, sZai, iTekinKei);
            }
            else
            {
                dRet = new decimal(0);
            }
            return dRet;
        }
        #endregion




        #region [ハンチ七巻鉄筋（鉄筋長右）]==================================================================
        /// <summary>
        /// ハンチ七巻鉄筋（鉄筋長右）
        /// </summary>
        /// <param name="sZaicd">鉄筋記号</param>
        /// <param name="iKei">径</param>
        /// <param name="recYLall">スラブ設計データ</param>
        /// <returns></returns>
        private decimal getCalHanchiNanamekinTeiLenR(string sZaicd, int iKei, _typYLall recYLall)
        {
            // The right anchorage depends only on the part code BUI_CD. A part other than the two
            // handled below keeps the right length at 0.
            decimal dRet = 0;

            // ① 部位（床版）場合
            if (recYLall.uYLI.BUI_CD == 9 && recYLall.uYLI.BUI_CD != null)
            {
                // Part code 9 (床版, per the comment above) uses the SLAB_SHITA_TEI anchorage
                // lookup.
                dRet = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZaicd, iKei);
            }
            // ② 部位（側面馬車壁）場合
            else if (recYLall.uYLI.BUI_CD == 2 && recYLall.uYLI.BUI_CD != null)
            {
                // Part code 2 uses the SOBAN_SHITA_TEI anchorage lookup instead.
                dRet = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZaicd, iKei);
            }
            return dRet;
        }
        #endregion





        #region [ハンチ七巻、ハンチ時巻、位置配筋の本数、巻数計算]=========================================
        /// <summary>
        /// ハンチ七巻(左右)和鉄径の本数（径が1種類の場合の巻数）
        /// </summary>
        /// <param name="eTekinKei">径パターン</param>
        /// <param name="eTekinDS">径1</param>
        /// <param name="dUchi">内法</param>
        /// <param name="dHanLen">①ハンチ長or②摩擦防止金物長　直取大小</param>
        /// <param name="dTkinPitm">ピッチ</param>
        /// <returns></returns>
        private int getCalHanchiNanamekinHon(eTKN_KEI eTekinKei, eTKN_KEI eTekinDS, decimal dUchi, decimal? dHanLen, decimal? dTkinPitm)
        {
            // The count is the clear span minus the haunch length at both ends, divided by the
            // pitch, then rounded per diameter pattern. The caller gets an even number, because
            // the final step doubles it.
            decimal dRet = 0;
            decimal dKeijo;
            decimal dPitch;

            // Null haunch length and null pitch both become 0. A zero pitch then makes the decimal
            // division below throw DivideByZeroException.
            dKeijo = dHanLen ?? 0;
            dPitch = dTkinPitm ?? 0;

            // 径種類数判定
            switch (eTekinKei)
            {
                // 径が1種類
                case eTKN_KEI.径が1種類:
                    // One diameter: the rounded number of spaces plus one bar. Example: span 5,
                    // haunch length 0.5 and pitch 0.2 give (5 − 1) / 0.2 = 20 spaces, so 21 bars,
                    // and 42 is returned.
                    dRet = (dUchi - dKeijo * 2) / dPitch;
                    dRet = CommonUtility.M_Round(dRet, 0, 1);
                    dRet++;
                    break;

                // 径が2種類
                case eTKN_KEI.径が2種類:

                    switch (eTekinDS)
                    {
                        // 径の太いもの（下）
                        case eTKN_KEI.大径:
                            // Thick bars take half of the rounded space count, rounded again with
                            // mode 1. With the same 20 spaces this gives 10, and 20 is returned.
                            dRet = (dUchi - dKeijo * 2) / dPitch;
                            dRet = CommonUtility.M_Round(CommonUtility.M_Round(dRet, 0, 1) / 2, 0, 1);
                            break;

                        // 径の細いもの（上）
                        case eTKN_KEI.小径:
                            dRet = (dUchi - dKeijo * 2) / dPitch;
                            // This is the same as 大径 except that the outer rounding uses mode 2.
                            // For an odd rounded space count, the thin bars' half is therefore
                            // rounded differently from the thick bars' half of the same value.
                            dRet = CommonUtility.M_Round(CommonUtility.M_Round(dRet, 0, 1) / 2, 0, 2);
                            break;

                        case eTKN_KEI.大小径:
                            // The half is not rounded here; the int cast at the return truncates
                            // it. Example: 21 spaces give 10.5, which becomes 10, and 20 is
                            // returned.
                            dRet = (dUchi - dKeijo * 2) / dPitch;
                            dRet = CommonUtility.M_Round(dRet, 0, 1) / 2;
                            break;
                    }
                    break;
            }
            // The cast binds to dRet before the multiplication, so any fraction is dropped first
            // and the result is always even. A diameter pattern not handled above returns 0.
            return (int)dRet * 2;
        }


        /// <summary>
        /// ハンチ七巻和鉄径
        /// </summary>
        /// <param name="recYLall">スラブ設計データ</param>
        private void setSlabHanchiNanamekinData(ref _typYLall recYLall)
        {
            // The 単版 and 頂版 blocks run independently. Each runs only when its first diameter is
            // greater than 0, so a null or non-positive diameter skips that block. One block may
            // add one or two rows, depending on whether a second diameter is set.
            decimal dUchi;
            int iHon;
            string sTkn;
            decimal dTekinLen;

            // ① 単版ハンチ七巻鉄筋1
            if (recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_1 > 0 && recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_1 != null)
            {
                // 単版内法寸法
                dUchi = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
                // The bar name and the bar length are computed once per block. The one or two rows
                // that follow share them and differ only in material, diameter and count.
                sTkn = getTekinName(eTKN_NM98.四七巻);

                // (1) 径が1種類の場合
                if (recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_2 == 0)
                {
                    // 取付筋長さ算定
                    dTekinLen = this.getCalHanchiNanamekinTekinLen(
                                                            recYLall.uYLI.TANPEN_HANCHI_KEIJO_KBN,
                                                            recYLall.uYLI.TANPEN_HANCHI_SEI_METER,
                                                            recYLall.uYLI.TANPEN_HANCHI_LEN_METER);

                    // 鉄筋本数求める
                    iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が1種類, eTKN_KEI.大径,
                                                         dUchi, recYLall.uYLI.CHOHEN_HANCHI_LEN_METER, recYLall.uYLI.TANPEN_HANCHI_SHAKIN_PITCH_METER);

                    // A single diameter uses slot 1's material and diameter with the one-diameter
                    // count.
                    this.setSlabHanchiNanamekinSb(sTkn,
                                                  recYLall.uYLI.TANPEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                  recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_1,
                                                  dUchi,
                                                  iHon,
                                                  dTekinLen,
                                                  ref recYLall);
                }
                // (2) 径が2種類の場合
                else
                {
                    // 取付筋長さ算定
                    dTekinLen = this.getCalHanchiNanamekinTekinLen(
                                                            recYLall.uYLI.TANPEN_HANCHI_KEIJO_KBN,
                                                            recYLall.uYLI.TANPEN_HANCHI_SEI_METER,
                                                            recYLall.uYLI.TANPEN_HANCHI_LEN_METER);

                    // 径1が太いものの場合
                    if (recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_1 > recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_2)
                    {
                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.大径,
                                                             dUchi, recYLall.uYLI.CHOHEN_HANCHI_LEN_METER, recYLall.uYLI.TANPEN_HANCHI_SHAKIN_PITCH_METER);

                        // When slot 1 is thicker, it gets the 大径 count and slot 2 gets the 小径
                        // count. Rows are stored thick first.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_1,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                     ref recYLall);

                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.小径,
                                                             dUchi, recYLall.uYLI.CHOHEN_HANCHI_LEN_METER, recYLall.uYLI.TANPEN_HANCHI_SHAKIN_PITCH_METER);

                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_2,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);
                    }
                    // 径1が細いものの場合
                    else
                    {
                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.大径,
                                                             dUchi, recYLall.uYLI.CHOHEN_HANCHI_LEN_METER, recYLall.uYLI.TANPEN_HANCHI_SHAKIN_PITCH_METER);

                        // When slot 1 is not thicker, slot 2 is treated as the thick bar and gets
                        // the 大径 count. This includes equal diameters. The row order stays thick
                        // first.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_2,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);

                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.小径,
                                                             dUchi, recYLall.uYLI.CHOHEN_HANCHI_LEN_METER, recYLall.uYLI.TANPEN_HANCHI_SHAKIN_PITCH_METER);

                        // Slot 1 is the thinner bar here, so it gets the 小径 count.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                      recYLall.uYLI.TANPEN_HANCHI_SHAKIN_KEI_1,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);
                    }
                }
            }
            
            // ② 頂版ハンチ七巻鉄筋1
            if (recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_1 > 0 && recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_1 != null)
            {
                // 頂版内法寸法
                dUchi = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
                // The 頂版 block repeats the 単版 logic with its own clear span, shape, height, length
                // and pitch fields, and uses the 五七巻 name.
                sTkn = getTekinName(eTKN_NM98.五七巻);

                // (1) 径が1種類の場合
                if (recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_2 == 0)
                {
                    // 取付筋長さ算定
                    dTekinLen = this.getCalHanchiNanamekinTekinLen(
                                                            recYLall.uYLI.CHOHEN_HANCHI_KEIJO_KBN,
                                                            recYLall.uYLI.CHOHEN_HANCHI_SEI_METER,
                                                            recYLall.uYLI.CHOHEN_HANCHI_LEN_METER);

                    // 鉄筋本数求める
                    iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が1種類, eTKN_KEI.大径,
                                                         dUchi, recYLall.uYLI.TANPEN_HANCHI_LEN_METER, recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_PITCH_METER);

                    // Single-diameter 頂版 row, using slot 1's material and diameter.
                    this.setSlabHanchiNanamekinSb(sTkn,
                                                  recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                  recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_1,
                                                  dUchi,
                                                  iHon,
                                                  dTekinLen,
                                                  ref recYLall);
                }
                // (2) 径が2種類の場合
                else
                {
                    // 取付筋長さ算定
                    dTekinLen = this.getCalHanchiNanamekinTekinLen(
                                                            recYLall.uYLI.CHOHEN_HANCHI_KEIJO_KBN,
                                                            recYLall.uYLI.CHOHEN_HANCHI_SEI_METER,
                                                            recYLall.uYLI.CHOHEN_HANCHI_LEN_METER);

                    // 径1が太いものの場合
                    if (recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_1 > recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_2)
                    {
                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.大径,
                                                             dUchi, recYLall.uYLI.TANPEN_HANCHI_LEN_METER, recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_PITCH_METER);

                        // Slot 1 is thicker, so its row carries the 大径 count.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_1,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);
                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.小径,
                                                             dUchi, recYLall.uYLI.TANPEN_HANCHI_LEN_METER, recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_PITCH_METER);

                        // Slot 2 is thinner, so its row carries the 小径 count.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_2,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);
                    }
                    // 径1が細いものの場合
                    else
                    {
                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.大径,
                                                             dUchi, recYLall.uYLI.TANPEN_HANCHI_LEN_METER, recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_PITCH_METER);

                        // Slot 2 is thicker or equal, so it gets the 大径 count.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_2,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);

                        // 鉄筋本数求める
                        iHon = this.getCalHanchiNanamekinHon(eTKN_KEI.径が2種類, eTKN_KEI.小径,
                                                             dUchi, recYLall.uYLI.TANPEN_HANCHI_LEN_METER, recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_PITCH_METER);

                        // Slot 1 gets the 小径 count here.
                        this.setSlabHanchiNanamekinSb(sTkn,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1,
                                                      recYLall.uYLI.CHOHEN_HANCHI_SHAKIN_KEI_1,
                                                      dUchi,
                                                      iHon,
                                                      dTekinLen,
                                                      ref recYLall);
                    }
                }
            }
        }


        /// <summary>
        /// 鉄筋表にハンチ七巻内容を保存する
        /// </summary>
        /// <param name="sTknNm">鉄筋名称</param>
        /// <param name="sZai">鉄筋材料</param>
        /// <param name="iKei">径</param>
        /// <param name="dUchi">内法</param>
        /// <param name="iHon">本数</param>
        /// <param name="dTekinLen">展開長さ</param>
        private void setSlabHanchiNanamekinSb(
            string sTknNm,
            string sZai,
            int? iKei,
            decimal dUchi,
            int? iHon,
            decimal dTekinLen,
            ref _typYLall recYLall)
        {
            // 鉄筋表のreturn値用
            UdtKeisan recKeisan;
            // Null count and diameter become 0. This is what makes the iKei.Value calls below
            // valid.
            iHon = iHon ?? 0;
            iKei = iKei ?? 0;
            // =====================================
            // ワークテーブルより該当鉄筋符号のデータを取る
            // =====================================
            recKeisan = this.getKeisanRrecord(recYLall);

            // 基本情報の設定
            recKeisan.BUZAI_CD = 3;      // 部材記号
            // Name, material and diameter are written onto the record returned by
            // getKeisanRrecord, which is then filled field by field below.
            recKeisan.TEKIN_NM = sTknNm;  // 鉄筋表記号
            recKeisan.ZAI_CD = sZai;      // 鉄筋記号
            recKeisan.TEKIN_KEI = iKei;   // 径

            // 展開長さ
            recKeisan.TEKIN_LEN = dTekinLen;

            // The left anchorage comes from the configured formula, and the right one from the
            // part-code lookup. TEI_LEN is their sum. Example: left 0.4 and right 0.3 give 0.7.
            recKeisan.HIDARI_TEI_LEN = this.getCalHanchiNanamekinTeiLenL(sZai, iKei.Value, recYLall);
            recKeisan.MIGI_TEI_LEN = this.getCalHanchiNanamekinTeiLenR(sZai, iKei.Value, recYLall);
            recKeisan.TEI_LEN = recKeisan.HIDARI_TEI_LEN + recKeisan.MIGI_TEI_LEN;


            // 継手長さ・継手箇所
            recKeisan.TGT_LEN = 0;
            // These bars have no joint, so the joint length and joint count are fixed at 0. All
            // fields above are set before the record is handed to SetCalcTekinTotalLen and
            // CalTeijakuKanzanNagasa.
            recKeisan.TGT_KASHO = 0;

            // 鉄筋１本の展開
            recKeisan.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(recKeisan);

            // 丁寸展開長さ作成
            recKeisan.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(recKeisan.TEKIN_TOTAL_LEN);

            // 本数
            recKeisan.TEKIN_HON = iHon;


            //　鉄筋の展開長より、同一鉄筋符号の本数を合計し、鉄筋内訳表に記号毎のデータを保存
            if (recKeisan.TEKIN_LEN != 0 && recKeisan.TEKIN_HON != 0)
            {
                // A row is stored only when both the bar length and the count are non-zero. A zero
                // span, a zero count or a null count adds nothing to the table.
                this.setYSTknMeisaiTbl(recKeisan, ref recYLall);
            }
        }


        /// <summary>
        /// ハンチ七巻(左右)和鉄径の本数（径が1種類の場合の巻数）
        /// </summary>
        /// <param name="dUchi">内法</param>
        /// <param name="dTNag">鉄筋長穴寸(左) + 鉄筋長寸(右)</param>
        /// <param name="dPit">タンピングハンチ七巻鉄筋ピッチ</param>
        /// <returns></returns>
        private int getSlbHanchiNanamekinHon(eTKN_KEI eTknShu, eTKN_KEI eTknDs, decimal dUchi, decimal dTNag, decimal dPit)
        {
            // This is the same count rule as getCalHanchiNanamekinHon but with non-nullable inputs
            // and an int result. It has no 大小径 case, so that pattern, or any other unhandled one,
            // returns 0.
            int iRet = 0;
            decimal dRet;

            // 径種類数判定
            switch (eTknShu)
            {
                // 径が1種類
                case eTKN_KEI.径が1種類:
                    // Example: span 5, end lengths 0.5 each and pitch 0.2 give 20 spaces; +1 is
                    // 21, and 42 is returned.
                    iRet = (int)CommonUtility.M_Round((dUchi - dTNag * 2) / dPit, 0, 1) + 1;
                    break;

                // 径が2種類
                case eTKN_KEI.径が2種類:

                    switch (eTknDs)
                    {
                        // 径の太いもの（下）
                        case eTKN_KEI.大径:
                            dRet = CommonUtility.M_Round((dUchi - dTNag * 2) / dPit, 0, 1);
                            // Thick bars: half of the rounded space count, rounded with mode 1.
                            // Twenty spaces give 10, and 20 is returned.
                            iRet = (int)CommonUtility.M_Round(dRet / 2, 0, 1);
                            break;

                        // 径の細いもの（上）
                        case eTKN_KEI.小径:
                            dRet = CommonUtility.M_Round((dUchi - dTNag * 2) / dPit, 0, 1);
                            // Thin bars: the outer rounding uses mode 2 instead of 1, which only
                            // matters when the halved count has a fraction.
                            iRet = (int)CommonUtility.M_Round(dRet / 2, 0, 2);
                            break;

                    }
                    break;
            }
            // Every count returned here is doubled, so it is always even. A zero dPit throws
            // DivideByZeroException in the division above.
            return iRet * 2;
        }


        /// <summary>
        /// タンピングハンチ七巻鉄筋長
        /// </summary>
        /// <param name="sType">形状区分</param>
        /// <param name="dTSei">四七巻左鉄筋長寸法</param>
        /// <param name="dTNag">四七巻右鉄筋長寸法</param>
        /// <returns></returns>
        private decimal getSlabHanchiNanamekinTekinLen(string sType, decimal dTSei, decimal dTNag)
        {
            // This repeats the length rule of getCalHanchiNanamekinTekinLen for non-nullable
            // inputs: shape "2" adds the two sizes, and any other shape takes the diagonal.
            decimal dRet;

            // 2の場合、寸法の和を丸める
            if (CommonUtility.IsNullSpace(sType) == "2")
            {
                // Example: 0.3 and 0.4 give 0.7 before MRnd20.
                dRet = CommonUtility.MRnd20(dTSei + dTNag);
            }
            else
            {
                // 二乗和の平方根
                double powerRate = Math.Pow((double)dTSei, 2) + Math.Pow((double)dTNag, 2);
                // Example: 0.3 and 0.4 give sqrt(0.25) = 0.5 before MRnd20. The value passes
                // through double on the way.
                dRet = CommonUtility.MRnd20((decimal)Math.Sqrt(powerRate));
            }
            return dRet;
        }


        /// <summary>
        /// タンピングハンチ七巻和鉄径
        /// </summary>
        /// <param name="recYLall">スラブ設計データ</param>
        private void setSlabHanchiTunagikinData(ref _typYLall recYLall)
        {
            // These rows are built from counts entered in the input rather than counts derived
            // from a pitch. Each block runs only when its first diameter is greater than 0.
            string sTkn;
            decimal dUchi;
            decimal dTekinLen;

            // ① 単版ハンチ七巻鉄筋1
            if (recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_KEI_1 > 0 && recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_KEI_1 != null)
            {
                // 単版内法寸法
                dUchi = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;

                // Every 単版 row in this block is named 六鉄筋 and uses the 単版 clear span.
                sTkn = getTekinName(eTKN_NM98.六鉄筋);

                // (1) 径が1種類の場合
                if (recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_KEI_2 == 0)
                {
                    // A zero second diameter means one diameter, so one row is stored with slot
                    // 1's material, diameter and count.
                    setSlabHanchiTunagikinSb(sTkn,
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1,
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_KEI_1,
                                             dUchi,
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_HON_1,
                                             ref recYLall);
                }
                // (2) 径が2種類の場合
                else
                {
                    // Two diameters: each slot is stored with its own entered count. Unlike the
                    // haunch bars above, no thick/thin split is applied.
                    setSlabHanchiTunagikinSb(sTkn,
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1,       // 記号1
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_KEI_1,          // 径1
                                             dUchi,                                              // 内法
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_HON_1,          // 本数
                                             ref recYLall);

                    setSlabHanchiTunagikinSb(sTkn,
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_ZAI_CD_2,       // 記号2
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_KEI_2,          // 径2
                                             dUchi,                                              // 内法
                                             recYLall.uYLI.TANPEN_HANCHI_TSUNAGI_HON_2,          // 本数
                                             ref recYLall);
                }
            }

            // ② 頂版ハンチ七巻鉄筋1
            if (recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_KEI_1 > 0 && recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_KEI_1 != null)
            {
                // 頂内法寸法
                dUchi = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;

                // The 頂版 rows are named 七鉄筋 and use the 頂版 clear span.
                sTkn = getTekinName(eTKN_NM98.七鉄筋);

                // (1) 径が1種類の場合
                if (recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_KEI_2 == 0)
                {
                    // One diameter in the 頂版 block, taken from slot 1.
                    setSlabHanchiTunagikinSb(sTkn,
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1,       // 記号1
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_KEI_1,          // 径1
                                             dUchi,                                              // 内法
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_HON_1,          // 本数
                                             ref recYLall);
                }
                // (2) 径が2種類の場合
                else
                {
                    // Two diameters: slot 1 and slot 2 each get their own row and count.
                    setSlabHanchiTunagikinSb(sTkn,
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1,       // 記号1
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_KEI_1,          // 径1
                                             dUchi,                                              // 内法
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_HON_1,          // 本数
                                             ref recYLall);

                    setSlabHanchiTunagikinSb(sTkn,
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2,       // 記号2
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_KEI_2,          // 径2
                                             dUchi,                                              // 内法
                                             recYLall.uYLI.CHOHEN_HANCHI_TSUNAGI_HON_2,          // 本数
                                             ref recYLall);
                }
            }
        }


        /// <summary>
        /// タンピングハンチ七巻和鉄径
        /// </summary>
        /// <param name="sTknNm">鉄筋名称</param>
        /// <param name="sZai">鉄筋記号</param>
        /// <param name="iKei">径</param>
        /// <param name="dUchi">内法</param>
        /// <param name="iHon">本数</param>
        private void setSlabHanchiTunagikinSb(
            string sTknNm,
            string sZai,
            int? iKei,
            decimal dUchi,
            int? iHon,
            ref _typYLall recYLall)
        {
            // 鉄筋表のreturn値用
            UdtKeisan recKeisan;
            // Null count and diameter become 0 before use. A 0 count then stops the row from being
            // stored at the end.
            iHon = iHon ?? 0;
            iKei = iKei ?? 0;
            // =====================================
            // ワークテーブルより該当鉄筋符号のデータを取る
            // =====================================
            recKeisan = this.getKeisanRrecord(recYLall);

            // 基本情報の設定
            recKeisan.BUZAI_CD = 3;      // 部材記号
            recKeisan.TEKIN_NM = sTknNm;  // 鉄筋表記号
            recKeisan.ZAI_CD = sZai;      // 鉄筋記号
            // The straight length is the clear span rounded with MRnd20. The joint length uses the
            // SLAB_UWA_TGT lookup, and the anchorage uses the SLAB_SHITA_TEI lookup.
            recKeisan.TEKIN_KEI = iKei;   // 径

            // 展開長さ（四捨五入する） 
            recKeisan.TEKIN_LEN = CommonUtility.MRnd20(dUchi);

            // 継手長さ算定
            recKeisan.TGT_LEN = this.getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TGT, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);

            // 取付筋長さ算定
            recKeisan.HIDARI_TEI_LEN = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, recYLall.uYSK.CON_KYODO_CD, sZai, iKei);
            // Both ends use the same anchorage, so the right length copies the left and TEI_LEN is
            // twice the left. This holds for every part code, unlike the haunch bars.
            recKeisan.MIGI_TEI_LEN = recKeisan.HIDARI_TEI_LEN;

            // 取付筋の長さ(左＋右)
            recKeisan.TEI_LEN = recKeisan.HIDARI_TEI_LEN + recKeisan.MIGI_TEI_LEN;

            // 継手箇所数算定
            recKeisan.TGT_KASHO = this.CalTsugiteKashoResult(recKeisan);

            // 鉄筋１本の展開
            recKeisan.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(recKeisan);

            // 丁寸展開長さ作成
            recKeisan.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(recKeisan.TEKIN_TOTAL_LEN);

            // 本数
            recKeisan.TEKIN_HON = iHon * 2;

            //　鉄筋の展開長より、同一鉄筋符号の本数を合計し、鉄筋内訳表に記号毎のデータを保存
            if (recKeisan.TEKIN_LEN != 0 && recKeisan.TEKIN_HON != 0)
            {
                // The stored count is the entered count doubled; for example, 5 becomes 10. The
                // row is stored only when both the length and the count are non-zero.
                this.setYSTknMeisaiTbl(recKeisan,ref recYLall);
            }
        }
        #endregion



        #region [取付用鉄筋長を追加]==========================================================

        /// <summary>
        /// 下側・取付用（定着長左/定着長右）のセットした場合、加算できるようにする
        /// </summary>
        /// <param name="vRec"></param>
        /// <param name="listM"></param>
        private void setCalMxAdd(UdtYukaShiryoHiroi vRec, ref List<_typKeisan> listM, int ihdIdex = 0)
        {
            // Builds one calculation line from a dimension entry. X and Y are divided by 1000, and
            // the line total is X × Y × occurrence count, rounded with MRnd20.
            _typKeisan typ新規明細 = new _typKeisan();


            // Any MINUS_SHIJI other than "-" keeps X positive; "-" negates it, so the line
            // subtracts from the total.
            if (CommonUtility.IsNullSpace(vRec.MINUS_SHIJI) != "-")
            {
                // X寸法
                typ新規明細.dM_X = (decimal)(vRec.X_SUNPO ?? 0) / 1000.0m;
            }
            else
            {
                // X寸法（マイナス符号指示だったら、－１かける）
                typ新規明細.dM_X = (decimal)(vRec.X_SUNPO ?? 0) / 1000.0m * (-1);
            }

            // Y寸法
            typ新規明細.dM_Y = (decimal)(vRec.Y_SUNPO ?? 0) / 1000.0m;


            // 箇所数
            if ((vRec.KASHO ?? 0) != 0)
            {
                // A null or 0 occurrence count is replaced by 1, so the line is never zeroed by a
                // missing count.
                typ新規明細.dM_KS = (decimal)(vRec.KASHO ?? 0);
            }
            else
            {
                // Example: X 1500, Y 200 and no count give 1.5 × 0.2 × 1 = 0.3 before MRnd20, or
                // −0.3 when the minus mark is set. iHd takes the optional index, which defaults to
                // 0.
                typ新規明細.dM_KS = 1;
            }

            // X × Y × 箇所数
            typ新規明細.dM_Kei = CommonUtility.MRnd20(typ新規明細.dM_X * typ新規明細.dM_Y * typ新規明細.dM_KS);

            // 根巻き用のリストを使うときセットしておく
            typ新規明細.iHd = ihdIdex;

            // 計算明細リストに追加
            listM.Add(typ新規明細);
        }
        #endregion
    }
}
