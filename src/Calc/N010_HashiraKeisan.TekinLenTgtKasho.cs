/*
 * Computes column reinforcement figures: bar lengths, anchorage lengths, hoop and tie counts, and
 * the splice-based bar counts and lengths used by the seismic-diagnosis wizard. The methods take
 * little input and read shared calculation state instead: sCal, sCal2, uHashiraKijun, H, T and HU.
 * That state must be filled before any of them is called. Length methods mostly combine storey
 * height (dKaidaka), clear height (dHO), beam depth (dHarisei) and section sizes (dXm, dYm). Count
 * methods divide those lengths by pitches or criterion coefficients and round with
 * CommonUtility.M_Round. Several thin wrappers pick the H fields for a bar kind and delegate to a
 * shared worker.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 柱計算
    /// </summary>
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        #region 鉄筋長さ計算

        /// <summary>
        /// ShukinTekinLenの長さを求めます。
        /// ※Private:内部呼出専用関数                       
        /// </summary>
        /// <param name="iShukinType"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getShukinTekinLen(int iShukinType, string sZai, int iKei)
        {
            // Main-bar types not listed in the switch leave this at 0, so the method returns the
            // rounded value of 0.
            decimal dkyorikei = 0;

            switch (iShukinType)
            {
                // 上端１段主筋（繋ぎ筋・バンド筋）
                case 1:
                case 2:
                case 19:   // 梁納まり筋・変断面上端主筋
                    // If the joint length plus the anchorage exceeds the normal anchorage, the bar
                    // runs the full storey height; otherwise dLH is deducted. For example,
                    // dKaidaka 3.0 and dLH 0.5 give 2.5 in the else branch.
                    if (sCal.dLH + sCal.dSaikaTei > sCal.dIppanTei)
                    {
                        dkyorikei = sCal.dKaidaka;
                    }
                    else
                    {
                        dkyorikei = sCal.dKaidaka - sCal.dLH;
                    }
                    break;

                // 上端１段主筋（プレートあり基礎梁（上端定着）＆基礎梁柱増）
                case 3:
                    // A null TGT_ICHI counts as 0 here and in cases 4, 6 and 10, so the length
                    // then falls back to the unreduced height.
                    dkyorikei = uHashiraKijun.TGT_ICHI ?? 0;

                    break;

                // 上端１段主筋（プレートあり基礎梁（上端定着））
                case 4:
                case 10: // 上端２段主筋（プレートあり基礎梁（上端定着））
                    dkyorikei = sCal.dKaidaka - (uHashiraKijun.TGT_ICHI ?? 0);

                    break;

                // 上端１段主筋（プレートあり基礎梁（上端＋下端定着））
                // 上端２段主筋（プレートあり基礎梁（上端＋下端定着））
                case 5:
                case 8:
                    dkyorikei = sCal.dKaidaka;
                    break;

                // 上端１段主筋（プレートあり基礎梁（上端定着・下端上端通し））
                // 上端２段主筋（プレートあり基礎梁（上端定着・下端上端通し））
                case 11:
                case 12:
                    dkyorikei = sCal.dKaidaka;
                    // パネルゾーン有の場合のみパネルゾーン長を 下穴長から減じた値を求める
                    if (sCal2.bPlateCT)
                    {
                        // Only when sCal2.bPlateCT is set is the beam depth subtracted from the
                        // storey height.
                        dkyorikei = dkyorikei - sCal.dHarisei;
                    }
                    break;

                // 上端１段主筋（プレートあり基礎梁（下端定着））
                case 6:
                    // This uses the clear height dHO, not the storey height, minus the TGT_ICHI
                    // offset.
                    dkyorikei = sCal.dHO - (uHashiraKijun.TGT_ICHI ?? 0);
                    break;

                // 上端１段主筋（プレートあり基礎梁（下端定着））
                // 上端２段主筋（プレートあり基礎梁（下端定着））
                case 7:
                case 9:
                    dkyorikei = sCal.dHO;
                    break;

                // 上端１段主筋（プレートあり基礎梁（下端定着・上端下端通し））
                // 上端２段主筋（プレートあり基礎梁（下端定着・上端下端通し））
                case 13:
                case 14:
                case 18:   // 梁貫通補強筋 大梁あばら筋
                    // For these types the length comes from getSaikakaiTomekinLen, based on the
                    // clear height and the bar's material and diameter.
                    dkyorikei = getSaikakaiTomekinLen(sZai, iKei, sCal.dHO);
                    break;
                // 梁貫通補強筋 大梁継ぎ用あばら筋(上段)(ハイブリッド)
                // 梁貫通補強筋 大梁継ぎ用あばら筋(下段)(ハイブリッド)
                case 15:
                case 16:
                case 17:
                    // Same as cases 13, 14 and 18, plus one beam depth on top.
                    dkyorikei = getSaikakaiTomekinLen(sZai, iKei, sCal.dHO) + sCal.dHarisei;
                    break;
            }

            // Every case passes through MRnd20 here, so callers always receive a value already
            // rounded by it.
            return CommonUtility.MRnd20(dkyorikei);
        }

        /// <summary>
        /// ChukanTekinLenの長さを求めます。
        /// ※Private:内部呼出専用関数                       
        /// </summary>
        /// <param name="dHokyokinLen"></param>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getChutoChukyakuHkkTekinLen(decimal? dHokyokinLen, string sZai, int? iKei)
        {
            decimal dchutanchaku = 0;
            // The anchorage method code comes from the material. A code that cannot be parsed
            // becomes -1, which lands in the default or else branches below.
            string sTekin = GetTekinKbn(sZai);      // 定着方法区分

            // 定着方法区分が数値変換できなかった場合は「-1」で処理を行う
            int iTekin = CommonUtility.ConvStrToInt(sTekin, -1);
            
            // 横補強筋長さが０より大きい場合
            if (dHokyokinLen > 0 && dHokyokinLen != null)
            {
                // Code 1 uses the rounded lateral-bar length alone. Code 0 adds the hook length
                // from getFookLen. Any other code returns 0 at once, skipping the final rounding.
                switch (iTekin)
                {
                    // ディビオ
                    case 1:
                        dchutanchaku = CommonUtility.MRnd20(dHokyokinLen);
                        break;

                    // ジョイフィックス
                    case 0:
                        dchutanchaku = CommonUtility.MRnd20(dHokyokinLen) + getFookLen(sZai, iKei);
                        break;
                    // スパイライルは発生しないはず
                    default:
                        return 0;
                }
            }
            // 横補強筋長さが０（仕様表が表示の場合）
            else if (dHokyokinLen == 0 && dHokyokinLen != null)
            {
                // Reached only when the lateral-bar length is exactly 0. A null or negative length
                // skips both branches and returns 0.
                switch (uHashiraKijun.CHUTO_CHUKYAKU_HOKYO_TYPE ?? 0)
                {
                    // 通常
                    case 1:
                        // Type 1 takes half the clear height, then adds a splice/anchorage length
                        // whose target depends on the method code. Code 1 uses YOT_DB; every other
                        // code, including -1, uses YOT_RB.
                        dchutanchaku = CommonUtility.MRnd20(sCal.dHO / 2);
                        if (iTekin == 1) // ディビオ
                        {
                            dchutanchaku = dchutanchaku + getHashiraTeichakuTsugiteNagasa(eTEI_TGT.YOT_DB, sZai, iKei);
                        }
                        else
                        {
                            dchutanchaku = dchutanchaku + getHashiraTeichakuTsugiteNagasa(eTEI_TGT.YOT_RB, sZai, iKei);
                        }
                        break;

                    // スパイライル（横補強筋定着長さO/2）
                    case 2:
                        // Type 2 takes two thirds of the clear height. It then adds a hook only
                        // for code 0, nothing for code 1, and gives 0 for any other code.
                        dchutanchaku = CommonUtility.MRnd20(sCal.dHO * 2 / 3);

                        // ジョイフィックスの場合
                        if (iTekin == 0)    // ジョイフィックス
                        {
                            dchutanchaku = dchutanchaku + getFookLen(sZai, iKei);
                        }
                        // ディビオの場合
                        else if (iTekin == 1)
                        {
                            dchutanchaku = dchutanchaku + 0;
                        }
                        // スパイライルは発生しないはず
                        else
                        {
                            dchutanchaku = 0;
                        }
                        break;

                    // スパイライル（横補強筋定着長さO/3）
                    case 3:
                        dchutanchaku = CommonUtility.MRnd20(sCal.dHO * 2 / 3);
                        // Type 3 also adds 15 times the bar diameter, converted by /1000. For
                        // example, diameter 13 adds 0.195 before MRnd20. As in type 2, code 0 also
                        // adds the hook and codes other than 0 and 1 give 0.
                        dchutanchaku = dchutanchaku + CommonUtility.MRnd20(iKei * 15m / 1000);

                        // ジョイフィックスの場合
                        if (iTekin == 0)    // ジョイフィックス
                        {
                            dchutanchaku = dchutanchaku + getFookLen(sZai, iKei);
                        }
                        // スパイライルは発生しないはず
                        else if (iTekin != 1)
                        {
                            dchutanchaku = 0;
                        }
                        break;
                }
            }
            // A CHUTO_CHUKYAKU_HOKYO_TYPE other than 1 to 3 leaves the value at 0.
            return CommonUtility.MRnd20(dchutanchaku);
        }

        /// <summary>
        /// HpkinTekinLenの長さを求めます。
        /// ※Private:内部呼出専用関数                       
        /// </summary>
        /// <param name="sGaisyuType"></param>
        /// <param name="dGaisyuLenM"></param>
        /// <param name="iShiguchi"></param>
        /// <returns></returns>
        private decimal getHpkinTekinLen(String sGaisyuType, decimal? dGaisyuLenM, int iShiguchi = 0)
        {
            // Builds the hoop length from a perimeter-type letter. Round columns start from a
            // circumference; square columns start from the rectangle perimeter. Each letter adds
            // extra sides on top.
            decimal dHpkinTeki = 0;


            decimal dXm = sCal.dXm;
            decimal dHoopGaishuX;
            decimal dHoopGaishuY;
            decimal dYm = sCal.dYm;
            decimal dgaisyuLenM;

            // A null perimeter length counts as 0 and is returned as-is only for type "Z".
            dgaisyuLenM = dGaisyuLenM ?? 0;

            // 鉄筋形状区分を Nullまたは空白置換した値を取得
            string sHashiraKj = CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN);

            // iShiguchi 0 reads the general hoop counts; any other value reads the joint counts.
            // If either count of the chosen pair is non-zero, the type letter passed in is
            // overridden by "*". In that case the counts, not the letter, set the extra length.
            if (iShiguchi == 0)
            {
                dHoopGaishuX = H.HOOP_IPAN_GAISHU_X_HON ?? 0;
                dHoopGaishuY = H.HOOP_IPAN_GAISHU_Y_HON ?? 0;
            }
            else
            {
                // クモアタマ部角度折曲有りの場合
                dHoopGaishuX = H.HOOP_SHIGUCHI_GAISHU_X_HON ?? 0;
                dHoopGaishuY = H.HOOP_SHIGUCHI_GAISHU_Y_HON ?? 0;
            }

            // 外周角度折曲の値が指定されている場合 ※「0」・「null」はfalse
            if (dHoopGaishuX != 0 || dHoopGaishuY != 0)
            {
                // HオプＭＤまたはＭＤＳオプション指定あり
                sGaisyuType = "*";
            }

            // 丸柱の場合処理
            if (sHashiraKj == "R")
            {
                // 外周角度折曲の値による長さの算出
                switch (sGaisyuType)
                {
                    // For a round column, each letter group sets a multiple of the diameter dXm,
                    // then jumps to "A", which adds the circumference dXm × 3.14. For example, "B"
                    // with dXm 0.6 gives 1.2 + 1.884 = 3.084.
                    case "B":
                    case "C":
                    case "G":
                        dHpkinTeki = dXm * 2;
                        goto case "A";
                    case "D":
                    case "M":
                    case "N":
                        dHpkinTeki = dXm * 4;
                        goto case "A";
                    case "E":
                    case "F":
                        dHpkinTeki = dXm;
                        goto case "A";
                    case "I":
                    case "J":
                    case "K":
                    case "L":
                        dHpkinTeki = dXm * 3;
                        goto case "A";
                    case "O":
                    case "P":
                        dHpkinTeki = dXm * 5;
                        goto case "A";
                    case "Q":
                        dHpkinTeki = dXm * 6;
                        goto case "A";
                    // [外周]
                    case "Z":
                        // "Z" returns the given perimeter length directly, with no circumference
                        // added.
                        return dgaisyuLenM;
                    // クモアタマ角度折曲有のみA主筋よりも短かい長さに変更
                    case "H":
                        // "H" yields a length only for the joint call (iShiguchi 1), where it
                        // becomes the bare circumference. Any other call gives 0.
                        if (iShiguchi != 1)
                        {
                            return 0;
                        }
                        else
                        {
                            goto case "A";
                        }
                    // [Hオプション=ＭＤ][Ｈオプション=ＭＤＳ]のみの場合
                    case "*":
                        // With the count override, the extra length is the diameter times the sum
                        // of both counts.
                        dHpkinTeki = dXm * (dHoopGaishuX + dHoopGaishuY);
                        goto case "A";
                    // 外周角度折曲(ABCDEFGHIJKLMNOPQZ)以外の場合はエラー
                    default:
                        return 0;
                    // 外周角度折曲(A)
                    case "A":
                        // Every non-returning round-column case ends here, so the circumference is
                        // always added exactly once.
                        dHpkinTeki = dHpkinTeki + (dXm * (decimal)3.14);
                        break;
                }
            }
            // 角柱の場合処理
            else
            {
                // For a square column, letters add chosen multiples of dXm and dYm. Unknown
                // letters return 0, "Z" returns the given length, and "H" outside the joint call
                // returns 0.
                switch (sGaisyuType)
                {
                    case "B":
                        dHpkinTeki = dXm * 2;
                        break;
                    case "C":
                        dHpkinTeki = dYm * 2;
                        break;
                    case "D":
                        dHpkinTeki = dXm * 2 + dYm * 2;
                        break;
                    case "E":
                        dHpkinTeki = dXm;
                        break;
                    case "F":
                        dHpkinTeki = dYm;
                        break;
                    case "G":
                        dHpkinTeki = dXm + dYm;
                        break;
                    case "I":
                        dHpkinTeki = (dXm * 2) + dYm;
                        break;
                    case "J":
                        dHpkinTeki = dXm + (dYm * 2);
                        break;
                    case "K":
                        dHpkinTeki = dXm * 3;
                        break;
                    case "L":
                        dHpkinTeki = dYm * 3;
                        break;
                    case "M":
                        dHpkinTeki = (dXm * 3) + dYm;
                        break;
                    case "N":
                        dHpkinTeki = dXm + (dYm * 3);
                        break;
                    case "O":
                        dHpkinTeki = (dXm * 3) + (dYm * 2);
                        break;
                    case "P":
                        dHpkinTeki = (dXm * 2) + (dYm * 3);
                        break;
                    case "Q":
                        dHpkinTeki = (dXm * 3) + (dYm * 3);
                        break;
                    // [外周]
                    case "Z":
                        return dgaisyuLenM;
                    // クモアタマ角度折曲有のみA主筋よりも短かい長さに変更
                    case "H":
                        if (iShiguchi != 1)
                        {
                            return 0;
                        }
                        else
                        {
                            break;
                        }
                    // [Hオプション=ＭＤ][Ｈオプション=ＭＤＳ]のみの場合
                    case "*":
                        // The override weights each side by its own count: dXm × X count + dYm × Y
                        // count.
                        dHpkinTeki = ((dXm * dHoopGaishuX)) + (dYm * dHoopGaishuY);
                        break;
                    // 外周角度折曲(ABCDEFGHIJKLMNOPQZ)以外の場合はエラー
                    default:
                        return 0;
                    // 外周角度折曲(A)
                    case "A":
                        break;
                }

                // The base perimeter is added after the switch. For example, "D" with dXm 0.6 and
                // dYm 0.8 gives 2.8 + 2.8 = 5.6, while "A" gives the perimeter 2.8 alone.
                dHpkinTeki = dHpkinTeki + (dXm * 2) + (dYm * 2);
            }
            // The result is not rounded here.
            return dHpkinTeki;
        }

        /// <summary>
        /// SpHpkinTekinLenの長さを求めます。
        /// ※Private:内部呼出専用関数                       
        /// </summary>
        /// <param name="sHashiraShu"></param> 
        /// <param name="sHashiraKj"></param>
        /// <param name="dHpkinPitm"></param>
        /// <param name="dWarih"></param>
        /// <returns></returns>
        private decimal getSpHpkinTekinLen(String sHashiraShu, String sHashiraKj, decimal? dHpkinPitm, out decimal dWarih)
        {
            // Returns the total spiral hoop length, which is one loop length times the number of
            // turns. The turn count is also passed out through dWarih.
            decimal dWaritsuke = 0;
            decimal dHpkinTeki = 0;
            decimal dXm = sCal.dXm;
            decimal dHoopPitm;
            decimal dYdanmen;

            dHoopPitm = dHpkinPitm ?? 0;

            // "R" compares the raw argument; no null or blank normalisation is applied to
            // sHashiraKj here.
            if (sHashiraKj == "R")   // 丸柱は外周角度使用。
            {
                dHpkinTeki = CommonUtility.MRnd20(dXm * (decimal)3.14);
            }
            else // 角柱の場合
            {
                dYdanmen = H.Y_DANMEN_SUNPO_METER ?? 0;
                // The X side comes from sCal.dXm and the Y side from H.Y_DANMEN_SUNPO_METER. A
                // null Y counts as 0.
                dHpkinTeki = (dXm * 2) + (dYdanmen * 2);

                dHpkinTeki = CommonUtility.MRnd20(dHpkinTeki);
            }

            // A zero or null pitch leaves the turn count at 0, so both the result and dWarih are
            // 0.
            if (dHoopPitm != 0)
            {
                // パネル有りで且つパネルゾーン長さがある時は別計算をする
                if (sHashiraShu == "3" && sCal.dPanelZoneHM != 0)
                {
                    // With column kind "3" and a non-zero panel zone, the count is (storey height
                    // − panel zone) / pitch plus 1, with no rounding. For example, (3.0 − 0.5) /
                    // 0.1 + 1 = 26.
                    dWaritsuke = (sCal.dKaidaka - sCal.dPanelZoneHM) / dHoopPitm;

                    dWaritsuke++;
                }
                else
                {
                    // Otherwise the count is clear height / pitch, rounded to a whole number by
                    // M_Round, plus 2. For example, dHO 2.5 and pitch 0.1 give 25 + 2 = 27.
                    dWaritsuke = CommonUtility.M_Round(sCal.dHO / dHoopPitm, 0, 1) + 2;
                }
            }

            dWarih = dWaritsuke;

            // Multiplying by the loop length gives the total. For example, 27 turns of a 2.0 loop
            // give 54.
            return dWaritsuke * dHpkinTeki;
        }

        /// <summary>
        /// 副帯筋共用の鉄筋長さ計算
        /// </summary>
        /// <param name="sTypeKbn"></param>
        /// <param name="dHpLen"></param>
        /// <returns></returns>
        private decimal getHoopkinKyotsuTekinLen(string sTypeKbn, decimal?dHpLen)
        {
            // Computes one sub-tie length from its type letter and the column section. It is
            // shared by the spiral sub-tie and diamond-tie wrappers.
            decimal dHpkinTeki = 0;
            decimal dXdanmen;
            decimal dYdanmen;
            double dLen;

            dXdanmen = H.X_DANMEN_SUNPO_METER ?? 0;

            // The type is normalised before matching, so a null letter falls through every case
            // and returns 0.
            sTypeKbn = CommonUtility.IsNullSpace(sTypeKbn);

            // 形状：丸柱
            if (H.HASHIRA_KEIJO_KBN == "R")
            {
                // Round columns use the diameter for every letter A to H. "Z" uses the entered
                // length, with null as 0.
                switch (sTypeKbn)
                {
                    case "A":
                    case "B":
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                    case "G":
                    case "H":
                        dHpkinTeki = dXdanmen;
                        break;
                    case "Z":// 寸法値入力
                        dHpkinTeki = dHpLen ?? 0;
                        break;
                }
            }
            else// 形状：角柱
            {
                dYdanmen = H.Y_DANMEN_SUNPO_METER ?? 0;

                switch (sTypeKbn)
                {
                    case "A":
                    case "B":
                        // For types A and B on a square column, the length is the diagonal √(X² +
                        // Y²), computed in double and converted back. For example, 0.6 and 0.8
                        // give 1.0.
                        dLen = (double)(dXdanmen * dXdanmen + dYdanmen * dYdanmen);
                        dHpkinTeki = (decimal)Math.Sqrt(dLen);
                        break;
                    case "C":
                    case "H":
                        dHpkinTeki = dXdanmen + dYdanmen;
                        break;
                    case "D":
                    case "F":
                        dHpkinTeki = dXdanmen;
                        break;
                    case "E":
                    case "G":
                        dHpkinTeki = dYdanmen;
                        break;
                    case "Z":
                        dHpkinTeki = dHpLen ?? 0;
                        break;

                }


            }
            // Unlisted letters on either shape return 0, and the result is not rounded.
            return dHpkinTeki;
        }

        /// <summary>
        /// スパイラル鉄筋長さ計算
        /// </summary>
        /// <returns></returns>
        private decimal getSpSbHpkinTekinLen()
        {
            // Reads the spiral sub-tie type and entered length from H.
            return getHoopkinKyotsuTekinLen(H.SP_SUB_TYPE_KBN, H.SP_SUB_LEN_METER);
        }

        /// <summary>
        /// ダイヤ鉄筋長さ計算
        /// </summary>
        /// <returns></returns>
        private decimal getDaiyaHpkinTekinLen()
        {
            // Reads the diamond-tie type and entered length from H.
            return getHoopkinKyotsuTekinLen(H.DAIYA_TYPE_KBN, H.DAIYA_LEN_METER);
        }

        /// <summary>
        /// Ｈフープクサビ筋のHpkinTekinLenの長さを求めます。
        /// ※Private:内部呼出専用関数                       
        /// </summary>
        /// <returns></returns>
        private decimal getHpkinShiguchiTekinLen()
        {
            // Passes iShiguchi 1, so the joint hoop counts and the joint-only "H" behaviour in
            // getHpkinTekinLen apply.
            return getHpkinTekinLen(H.HOOP_SHIGUCHI_GAISHU_TYPE_KBN, H.HOOP_SHIGUCHI_GAISHU_LEN_METER, 1);
        }

        /// <summary>
        /// スパイラルクサビ筋のHpkinTekinLenの長さを求めます。
        /// ※Private:内部呼出専用関数                       
        /// </summary>
        /// <returns></returns>
        private decimal getSpHpkinShiguchiTekinLen(decimal? dHpkinPitm, out decimal dWaritsuke)
        {
            // Works like getSpHpkinTekinLen, but the turn count covers only the beam-column joint
            // height. No +1 or +2 is added to the count.
            decimal dWarit = 0;
            decimal dHpkinTeki = 0;
            string sHashiraKj;
            decimal dHoopPitm;
            decimal dXdanmen;
            decimal dYdanmen;

            sHashiraKj = CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN);
            dHoopPitm = dHpkinPitm ?? 0;
            dXdanmen = H.X_DANMEN_SUNPO_METER ?? 0;

            if (sHashiraKj == "R")  // 丸柱は外周角度使用。
            {
                dHpkinTeki = CommonUtility.MRnd20(dXdanmen * (decimal)3.14);
            }
            else
            {
                dYdanmen = H.Y_DANMEN_SUNPO_METER ?? 0;

                dHpkinTeki = CommonUtility.MRnd20(
                       (dXdanmen * 2) + (dYdanmen * 2));
            }

            // A zero or null pitch gives 0 turns and a 0 result.
            if (dHoopPitm != 0)
            {
                if (H.HASHIRA_SHUBETSU_KBN == "3" && sCal.dPanelZoneHM != 0)
                {
                    // With column kind "3" and a non-zero panel zone, the count is the panel zone
                    // height over the pitch. Otherwise it is the beam depth over the pitch. For
                    // example, 0.6 / 0.15 = 4 turns.
                    dWarit = CommonUtility.M_Round(sCal.dPanelZoneHM  / dHoopPitm, 0, 1);
                }
                else
                {
                    dWarit = CommonUtility.M_Round(sCal.dHarisei / dHoopPitm, 0, 1);
                }
            }

            dWaritsuke = dWarit;
            // Total length is turns times one loop. For example, 4 turns of a 2.0 loop give 8.0.
            return dWarit * dHpkinTeki;
        }

        #endregion

        #region 定着長さ計算（外面加算あり）

        // 引数をほぼ使用しないのはComonのほうで極力引き回すため。
        // 処理を分けるために入力画面構造体をマッピングしています。

        /// <summary>
        /// ShukinTeilenLの長さを求めます。
        /// ※Private:内部呼出専用関数
        /// </summary>
        /// <param name="iShukinType">主筋作成タイプ</param>
        /// <returns></returns>
        private decimal getShukinTeilenL(int iShukinType)
        {
            // Passes type L and 0 to getShukinTeiLen, unlike the R variant below.
            return getShukinTeiLen(iShukinType, eTEI_TYPE.L, 0);
        }

        /// <summary>
        /// ChukanTeilenLの長さを求めます。
        /// ※Private:内部呼出専用関数
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="sHokyokinKbn"></param>
        /// <returns></returns>
        private decimal getChutoChukyakuHkkTeilenL(string sZai, int? iKei, string sHokyokinKbn)
        {
            // The material, diameter and lateral-bar class are handed to getHokyokinTeiLen with
            // type L, and the result is rounded by MRnd20.
            return CommonUtility.MRnd20(getHokyokinTeiLen(sZai, iKei, sHokyokinKbn, eTEI_TYPE.L));
        }

        #endregion

        #region 定着長さ計算（外面加算なし）


        /// <summary>
        /// ShukinTeilenRの長さを求めます。
        /// ※Private:内部呼出専用関数
        /// </summary>
        /// <param name="iShukinType">主筋作成タイプ</param>
        /// <returns></returns>
        private decimal getShukinTeilenR(int iShukinType)
        {
            // Passes type R and 0 to getShukinTeiLen.
            return getShukinTeiLen(iShukinType, eTEI_TYPE.R,0);
        }

        /// <summary>
        /// ChukanTeilenRの長さを求めます。
        /// ※Private:内部呼出専用関数
        /// </summary>
        private decimal getChutoChukyakuHkkTeilenR(string sZai, int? iKei, string sHokyokinKbn)
        {
            // Same as the L variant but with type R.
            return CommonUtility.MRnd20(getHokyokinTeiLen(sZai, iKei, sHokyokinKbn, eTEI_TYPE.R));
        }
        #endregion

        #region 鉄筋本数計算

        /// <summary>
        /// 適寸（定着込み寸法）本数計算　戻り値・・・耐震診断ウィザード用鉄筋本数
        /// </summary>
        /// <param name="iKei"></param>
        /// <param name="dTekinLen"></param>
        /// <param name="dTeiLen"></param>
        /// <returns></returns>
        private decimal getTekinTgtKasho(int? iKei, decimal? dTekinLen, decimal? dTeiLen)
        {
            int iKeiIsNull;
            decimal dTekinlen;
            decimal dTeilen;
            decimal dKasho;

            // Nulls become 0 before CalTsugiteKasho computes the splice count.
            iKeiIsNull = iKei ?? 0;
            dTekinlen = dTekinLen ?? 0;
            dTeilen = dTeiLen ?? 0;
            dKasho = CalTsugiteKasho(iKeiIsNull, dTekinlen, dTeilen);

            // A negative splice count is clamped to 0.
            if (dKasho < 0)
            {
                dKasho = 0;
            }

            return dKasho;
        }

        /// <summary>
        /// スパイラル鉄筋本数計算　戻り値・・・耐震診断ウィザード用鉄筋本数
        /// </summary>
        /// <param name="dTekinLen"></param>
        /// <param name="dTeiLen"></param>
        /// <returns></returns>
        private decimal getSpHpkinTgtKasho(string sZai, int? iKei, decimal? dTekinLen, decimal? dTeiLen)
        {
            decimal dKasho = 0;
            int iKeiIsNull;
            decimal dTekinlen;
            decimal dTeilen;
            int keisu1;

            // The SPIRAL_TGT_TYPE criterion picks the method. A missing or other value leaves the
            // count at 0.
            iKeiIsNull = iKei ?? 0;
            dTekinlen = dTekinLen ?? 0;
            dTeilen = dTeiLen ?? 0;

            // 鉄筋本数が根拠別かを判定する
            switch (uHashiraKijun.SPIRAL_TGT_TYPE ?? 0)
            {
                // 定着長さ基準
                case 1:
                    // 0以下なら0を求める
                    keisu1 = uHashiraKijun.SPIRAL_TGT_KEISU_1 ?? 0;
                    if (keisu1 != 0)
                    {
                        // Type 1 converts length to a count as length × GetTaniJuryo / coefficient
                        // 1, rounded to a whole number. A zero coefficient leaves it at 0.
                        dKasho = (dTekinlen * GetTaniJuryo(sZai, iKeiIsNull) / keisu1);
                        dKasho = CommonUtility.M_Round(dKasho, 0, 2);// 四捨五入で求める
                    }
                    
                    break;

                // 継手計算「適寸（定着込み寸法）」
                case 2:
                    // Type 2 reuses the same splice count as getTekinTgtKasho.
                    dKasho = CalTsugiteKasho(iKeiIsNull, dTekinlen, dTeilen);
                    break;
            }

            // Negative counts are clamped to 0 before the final M_Round.
            if (dKasho < 0)
            {
                dKasho = 0;
            }

            // 戻り値の計算結果が10倍になっていたので戻す
            return CommonUtility.M_Round(dKasho, 1, 0);
        }

        /// <summary>
        /// 基礎鉄筋本数計算　戻り値・・・耐震診断ウィザード用鉄筋本数
        /// </summary>
        /// <param name="iKei"></param>
        /// <returns></returns>
        private decimal getMahashiraTgtKasho(int? iKei)
        {
            decimal dKasho = 0;
            // The per-position, per-diameter configuration decides whether any splices are
            // counted. Codes 1 to 3 always give 0.
            int configFlg = GetBuiKeiTgtConf(H.BUI_CD, iKei);
            decimal dKeisu1;
            decimal dKeisu2;
            decimal dKeisu3;

            // [主筋本数計算筋指定]が[適寸]以外は「0」を戻す
            switch (configFlg)
            {
                case 1: // スタッド        [補強D13：ウィザード表示なし]
                case 2: // 基礎外周定着筋  [補強D10：ウィザード表示なし]
                case 3: // 基礎中間定着筋  [補強D10：ウィザード表示なし]
                    dKasho = 0;
                    break;
                default:
                    dKeisu1 = uHashiraKijun.TGT_KEISU_1 ?? 0;
                    dKeisu2 = uHashiraKijun.TGT_KEISU_2 ?? 0;
                    dKeisu3 = uHashiraKijun.TGT_KEISU_3 ?? 0;
                    if (dKeisu2 != 0)
                    {
                        // Count = round(storey height / coefficient 2) × coefficient 3 +
                        // coefficient 1. For example, 4.0 / 2.0 = 2, so 2 × 1 + 1 = 3. A zero
                        // coefficient 2 gives 0.
                        dKasho = CommonUtility.M_Round((sCal.dKaidaka / dKeisu2), 0, 2) * dKeisu3 + dKeisu1;
                    }
                    else{
                        dKasho = 0;
                    }
                    break;
            }

            // 鉄筋本数は小数点第１位まで(整数で管理するので10倍)に丸める
            return CommonUtility.M_Round(dKasho, 1, 0);
        }

        /// <summary>
        /// 柱貫通補強筋本数計算　戻り値・・・耐震診断ウィザード用鉄筋本数
        /// </summary>
        /// <param name="iShukinType"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getShukinTgtKasho(int iShukinType, UdtKeisan uKeisan)
        {
            // Computes the splice count for a main-bar type. In some branches it also sets
            // uKeisan.TGT_LEN to 0 on the passed object as a side effect.
            decimal dKasho = 0;
            decimal dTekinLen;
            decimal dTeiLen;
            int iKei;
            string dZaiCd;
            decimal dChouhoukou;
            decimal dKijunKasho;

            dTekinLen = uKeisan.TEKIN_LEN ?? 0;
            dTeiLen = uKeisan.TEI_LEN ?? 0;
            iKei = uKeisan.TEKIN_KEI ?? 0;
            dZaiCd = uKeisan.ZAI_CD;
            // The basis length is the bar length plus its anchorage length. Null fields count as
            // 0.
            dChouhoukou = dTekinLen + dTeiLen;  // 基準鉄筋の長方向の長さ(大梁)

            // Types 1, 2, 5, 7 to 9, 11, 12 and 19 return 0 at once, and clear TGT_LEN, when
            // chkF1Tgt() is 0.
            switch (iShukinType)
            {
                // 主筋上段(1)
                case 1:
                case 19: // 上端１段目主筋 大梁主筋 梁納まり筋・変断面開口補強主筋・変断面
                    // 座屈補剛材がありの場合は上段の主筋情報を作って計算させる
                    if (chkF1Tgt() == 0)
                    {
                        uKeisan.TGT_LEN = 0;
                        return 0;
                    }
                    // 基礎鉄筋の添え筋か個数指定がある場合は路規準の本数設定を行わない
                    else if (CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) == "")
                    {
                        // When T.MAHASHIRA_KBN is blank, a splice count is taken only when the
                        // basis length reaches dJnG. Diameters up to dJnD use pitch dJnE, larger
                        // ones dJnF. A zero pitch leaves the count at 0.
                        if(dChouhoukou >= sCal.dJnG)
                        {
                            if(iKei <= sCal.dJnD)
                            {
                                if(sCal.dJnE != 0){
                                    // Count = (basis − dJnG) / pitch + 1, rounded. For example,
                                    // (10.0 − 4.0) / 3.0 + 1 = 3.
                                    dKasho = ((dChouhoukou - sCal.dJnG) / sCal.dJnE);
                                    dKasho++;
                                    dKasho = CommonUtility.M_Round(dKasho, 0, 2);
                                }
                            }
                            else
                            {
                                if(sCal.dJnF != 0){
                                    dKasho = ((dChouhoukou - sCal.dJnG) / sCal.dJnF);
                                    dKasho++;
                                    dKasho = CommonUtility.M_Round(dKasho, 0, 2);
                                }
                            }
                        }
                    }
                    // 基礎鉄筋の配置パターンを加味した本数を求める
                    else
                    {
                        // 大梁Ｄａｋａｙｏｕのときの基礎鉄筋本数を再計算する（16mを標準とする）
                        // A TGT_KEISU_2 (dJnB) of 0 means no splices, as in getMahashiraTgtKasho.
                        dKasho = sCal.dJnB != 0 ? CommonUtility.M_Round(sCal.dKaidaka / sCal.dJnB, 0, 2) * sCal.dJnC + sCal.dJnA : 0;

                        // 基礎鉄筋の本数をセットする前に不正な値でないか確認する
                        if (dKasho <= 0)
                        {
                            uKeisan.TGT_LEN = 0;
                            dKasho = 0;
                        }
                    }

                    break;

                // 主筋下段(2)
                case 2:
                    // 座屈補剛材がありの場合は上段の主筋情報を作って計算させる
                    if (chkF1Tgt() == 0)
                    {
                        uKeisan.TGT_LEN = 0;
                        return 0;
                    }

                    // 横断筋定着長さで継手を行う場合、継手の影響を受けない鉄筋本数を求めて足し込む
                    dKijunKasho = (HU.KAIDAKA_METER ?? 0) - getCalHarisei(HU.HARI_BUI_MOJI, HU.HARI_SEI_SUNPO_METER, HU.KAI_SEQ);
                    // The storey height from HU minus the beam depth from getCalHarisei is turned
                    // into a length by getSaikakaiTomekinLen. Despite the variable's name, this
                    // value is a length, not a count.
                    dKijunKasho = getSaikakaiTomekinLen(dZaiCd, iKei, dKijunKasho);

                    // あくまで主筋段数が変わる前の主筋１本分を求める方法を取っているので、梁の計算が狂う可能性がある
                    dChouhoukou = dChouhoukou - dKijunKasho;
                    
                    // 基礎鉄筋の添え筋か個数指定がある場合は路規準の本数設定を行わない
                    if (CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) == "")
                    {
                        // The basis length here is reduced by that part first. The part's own
                        // share, length / pitch rounded, is then added back to the count.
                        if (dChouhoukou >= sCal.dJnG)
                        {
                            if (iKei <= sCal.dJnD)
                            {
                                if (sCal.dJnE != 0)
                                {
                                    dKasho = ((dChouhoukou - sCal.dJnG) / sCal.dJnE);
                                    dKasho++;
                                    dKasho = CommonUtility.M_Round(dKasho, 0, 2);
                                    // For example, with dJnE 3.0 and dKijunKasho 3.0, one more
                                    // splice is added.
                                    dKasho = dKasho + CommonUtility.M_Round((dKijunKasho / sCal.dJnE), 0, 2);
                                }
                            }
                            else
                            {
                                if (sCal.dJnF != 0)
                                {
                                    dKasho = ((dChouhoukou - sCal.dJnG) / sCal.dJnF);
                                    dKasho++;
                                    dKasho = CommonUtility.M_Round(dKasho, 0, 2);
                                    dKasho = dKasho + CommonUtility.M_Round((dKijunKasho / sCal.dJnF), 0, 2);
                                }
                            }
                        }
                    }
                    // 基礎鉄筋の配置パターンを加味した本数を求める
                    else
                    {
                        // 大梁Ｄａｋａｙｏｕのときの基礎鉄筋本数を再計算する（16mを標準とする）
                        dKasho = sCal.dKaidaka / sCal.dJnB;
                        // Same pattern formula as getMahashiraTgtKasho, using the dJnA to dJnC
                        // values. Non-positive results become 0 and clear TGT_LEN.
                        dKasho = CommonUtility.M_Round(dKasho, 0, 2) * sCal.dJnC + sCal.dJnA;

                        // 基礎鉄筋の本数をセットする前に不正な値でないか確認する
                        if (dKasho <= 0)
                        {
                            uKeisan.TGT_LEN = 0;
                            dKasho = 0;
                        }
                    }
                    break;

                // Type 3 is fixed at one pair and reads no configuration.
                case 3:
                    // 大梁基礎梁柱増 大梁柱増の場合
                    //   基礎鉄筋本数は常に「1対」のみ
                    //   設計者の変更は出来ないのでここで返す
                    dKasho = 1;
                    break;
                // These plate types skip the length check and use only the pattern formula. A zero
                // dJnB gives 0.
                case 5:
                case 7:
                case 8:
                case 9:
                case 11:
                case 12:
                    // 座屈補剛材がありの場合は上段の主筋情報を作って計算させる
                    if (chkF1Tgt() == 0)
                    {
                        uKeisan.TGT_LEN = 0;
                        return 0;
                    }

                    // 大梁Ｄａｋａｙｏｕのときの基礎鉄筋本数を再計算する（16mを標準とする）
                    // A TGT_KEISU_2 (dJnB) of 0 means no splices, as in getMahashiraTgtKasho.
                    dKasho = sCal.dJnB != 0 ? CommonUtility.M_Round(sCal.dKaidaka / sCal.dJnB, 0, 2) * sCal.dJnC + sCal.dJnA : 0;

                    // 基礎鉄筋の本数をセットする前に不正な値でないか確認する
                    if (dKasho <= 0)
                    {
                        uKeisan.TGT_LEN = 0;
                        dKasho = 0;
                    }

                    break;

                // 上端１段・２段プレート（下端定着）・プレート（上端下端通し）・
                // プレート（上端下端通し）
                case 4:
                case 6:
                case 10:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    // For these types, count = (bar + anchorage length) / pitch, rounded, with no
                    // +1. The pitch is chosen by diameter as in case 1. For example, 6.0 / 3.0 =
                    // 2.
                    if (iKei <= sCal.dJnD)
                    {
                        if (sCal.dJnE != 0)
                        {
                            dKasho = (dTekinLen + dTeiLen) / sCal.dJnE;
                            dKasho = CommonUtility.M_Round(dKasho, 0, 2);
                        }
                    }
                    else
                    {
                        if (sCal.dJnF != 0)
                        {
                            dKasho = (dTekinLen + dTeiLen) / sCal.dJnF;
                            dKasho = CommonUtility.M_Round(dKasho, 0, 2);
                        }
                    }
                    break;

                // Types outside 1 to 19 use the pattern formula directly.
                default:
                    // 大梁Ｄａｋａｙｏｕのときの基礎鉄筋本数を再計算する（16mを標準とする）
                    dKasho = sCal.dKaidaka / sCal.dJnB;
                    dKasho = CommonUtility.M_Round(dKasho, 0, 2) * sCal.dJnC + sCal.dJnA;
                    break;
            }

            // 鉄筋本数は小数点第１位まで(整数で管理するので10倍)に丸める
            return CommonUtility.M_Round(dKasho, 1, 0);
        }

        /// <summary>
        /// 鉄筋長さ再計算　戻り値・・・耐震診断ウィザード用鉄筋長さ(基礎鉄筋用で使うんだけど…)
        /// </summary>
        /// <param name="dTgtKasho"></param>
        /// <returns></returns>
        private decimal getTgtLen(decimal? dTgtKasho, string sZai, int? iKei)
        {
            // Returns the splice length from getHashiraTeichakuTsugiteNagasa with target TGT, but
            // only when the count is positive. Otherwise it returns 0.
            decimal dTgtLen = 0;

            // 本数が０以下の場合は0を戻して終わる
            if ((dTgtKasho ?? 0) > 0)
            {
                dTgtLen = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.TGT, sZai, iKei);
            }
            return dTgtLen;
        }

        /// <summary>
        /// 鉄筋長さ再計算　戻り値・・・耐震診断ウィザード用鉄筋長さ
        /// </summary>
        /// <param name="dTgtKasho"></param>
        /// <returns></returns>
        private decimal getSpHpkinTgtLen(decimal? dTgtKasho, int? iKei)
        {
            decimal dTgtLen = 0;
            decimal dTgt1 = 0;
            decimal dTgt2 = 0;

            // Nulls become 0, so a missing count or diameter gives a length of 0 or no length at
            // all.
            dTgtKasho = dTgtKasho ?? 0;
            iKei = iKei ?? 0;

            if (dTgtKasho > 0)
            {
                switch (uHashiraKijun.SPIRAL_TGT_TYPE ?? 0)
                {
                    case 1: // 柱径基準
                        dTgt1 = uHashiraKijun.SPIRAL_TGT_KEISU_2 ?? 0;
                        // Length is the coefficient times the diameter, divided by 1000. For
                        // example, 40 × 13 / 1000 = 0.52. Criterion values other than 1 and 2 give
                        // 0.
                        dTgtLen = dTgt1 * (int)iKei;    // 四捨五入計算は集計コード側の計算で行うので丸めはしない
                        dTgtLen = dTgtLen / 1000;
                        break;
                    case 2: // 継手長さ基準
                        dTgt2 = uHashiraKijun.SPIRAL_TGT_KEISU_3 ?? 0;
                        dTgtLen = dTgt2 * (int)iKei;    // 四捨五入計算は集計コード側の計算で行うので丸めはしない
                        dTgtLen = dTgtLen / 1000;
                        break;
                }
            }
            return dTgtLen;
        }
        #endregion

        #region 帯筋本数計算


        /// <summary>
        /// Ｈフープの鉄筋本数を求めます。
        /// ※Private:内部呼出専用関数
        /// </summary>
        /// <param name="sHashiraShu"></param>
        /// <param name="dHpkinPitm"></param>
        /// <returns></returns>
        private int getIpanHpkinTekinHon(string sHashiraShu, decimal? dHpkinPitm)
        {
            // Returns the hoop count. A zero or null pitch gives 0.
            int h = 0;
            decimal dHpkinPitm2;
            decimal dWarit;

            dHpkinPitm2 = dHpkinPitm ?? 0;
            if (dHpkinPitm != 0 && dHpkinPitm != null)
            {
                // The default count is clear height / pitch, rounded to a whole number, plus 1.
                // For example, 2.5 / 0.1 gives 25 + 1 = 26.
                h = (int)(CommonUtility.M_Round(sCal.dHO / dHpkinPitm2, 0, 1) + 1);

                // パネル有りで且つパネルゾーン長さがある時は別計算をする
                if (sHashiraShu == "3" && sCal.dPanelZoneHM != 0)
                {
                    // For column kind "3" with a non-zero panel zone, this replaces the default:
                    // (storey height − panel zone) / pitch, rounded, plus 1.
                    dWarit = (sCal.dKaidaka - sCal.dPanelZoneHM) / dHpkinPitm2;
                    h = (int)(CommonUtility.M_Round(dWarit, 0, 1) + 1);
                }
            }

            return h;
        }

        /// <summary>
        /// 副帯筋共用の鉄筋本数計算
        /// </summary>
        /// <param name="sTypeKbn"></param>
        /// <returns></returns>
        private int getHoopkinKyotuTekinHon(string sTypeKbn)
        {
            // Returns how many sub-tie pieces a type letter needs per set. Unlisted or blank
            // letters give 0.
            int h = 0;
            string sHashiraKj;

            // 形状：丸柱
            sHashiraKj = CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN);
            sTypeKbn = CommonUtility.IsNullSpace(sTypeKbn);

            // For round columns, A, C, F and G give 2; B, D, E and Z give 1; H gives 4.
            if (sHashiraKj == "R")
            {
                switch (sTypeKbn)
                {
                    case "A":
                    case "C":
                    case "F":
                    case "G":
                        h =2;
                        break;
                    case "B":
                    case "D":
                    case "E":
                        h = 1;
                        break;
                    case "H":
                        h = 4;
                        break;
                    case "Z":// 寸法値入力
                        h = 1;
                        break;
                }

                return h;
            }

            // 形状：角柱
            switch (sTypeKbn)
            {
                // For square columns, A, F, G and H give 2; B to E and Z give 1.
                case "A":
                case "F":
                case "G":
                case "H":
                    h =2;
                    break;
                case "B":
                case "C":
                case "D":
                case "E":
                case "Z":// 寸法値入力
                    h = 1;
                    break;

            }
            return h;
        }

        /// <summary>
        /// スパイラル鉄筋本数計算
        /// </summary>
        /// <returns></returns>
        private int getSpSbHpkinTekinHon()
        {
            // Uses the spiral sub-tie type from H.
            return getHoopkinKyotuTekinHon(H.SP_SUB_TYPE_KBN);
        }

        /// <summary>
        /// ダイヤ鉄筋本数計算
        /// </summary>
        /// <returns></returns>
        private int getDaiyaHpkinTekinHon()
        {
            // Uses the diamond-tie type from H.
            return getHoopkinKyotuTekinHon(H.DAIYA_TYPE_KBN);
        }
        #endregion
    }
}
