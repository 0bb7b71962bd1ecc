/*
 * Builds the beam's reinforcement calculation records for stirrups, joints, hanging bars, the 余節
 * quantity, foundation-beam reinforcing bars and lower width-stop bars, and resolves cutoff-length
 * strings for two-stage bars. Each setter takes a fresh record from getHariKeisanRrecord and fills
 * in the bar name, material, diameter, length, hand lengths, count, target count, multiplier
 * (T.TORI_BAISU), target length and processing count (H.HARI_SU). It then hands the record to
 * setCalTetsuDataKyotsu, or to SetKeisanRecord for the 余節 record. The methods share per-position
 * arrays indexed by (int)ePos, such as dSTN_LEN, sST_KEISHIKI, iST_KEI and sST_ZAI, and they read
 * the H, L, T, sCal, sCal2 and uHariKijun state set up elsewhere in the class. The stirrup and
 * joint setters collect a 余節 summary on their first pass and write it at the end only for form
 * code "5".
 */
using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// N010_梁計算クラス
    /// </summary>
    /// <remarks>
    /// 鉄筋に関するデーターの計算クラスです。
    /// </remarks>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        #region メソッド

        #region スターラップ文字列セット
        /// <summary>
        /// スターラップ文字列セット
        /// </summary>
        /// <param name="eStType">スターラップタイプ</param>
        /// <param name="ePos">位置区分</param>
        /// <param name="dHarisei">梁成</param>
        /// <param name="dHarihaba">梁幅</param>
        /// <param name="iTfg">本数</param>
        /// <remarks>Function:setCalStirrupDataSb</remarks>
        private void setCalStirrupDataSb(eST_TYPE eStType, ePOS ePos, decimal dHarisei, decimal dHarihaba, ref int iTfg)
        {
            // These locals are overwritten on every pass. Only uYosetsu and the ref count iTfg
            // carry state from the first pass to the second.
            int iKeisanLoopEnd;
            int iKei;
            string sZaiCd;
            int iTekinHon;
            decimal dTekinLen;

            // 余節集計用
            var uYosetsu = new typeYosetsuTbl();

            // スターラップ鉄筋の計算

            // 長さ > 0 の場合、形状配筋計算を２回実施する
            iKeisanLoopEnd = (dSTN_LEN[(int)ePos] > 0) ? 1 : 0;

            // The loop index is cast to eNAIGAI, so pass 0 and pass 1 select the two bar variants.
            // A position whose dSTN_LEN is 0 or less runs only pass 0; a value such as 0.35 runs
            // both passes.
            for (int iKtKeisanCnt = 0; iKtKeisanCnt <= iKeisanLoopEnd; iKtKeisanCnt++)
            {
                // The same cast is used for every getter below, so all values in one record belong
                // to the same variant.
                eNAIGAI eNaigai = (eNAIGAI)iKtKeisanCnt;

                // 【鉄筋径】設定
                // N010_00_端部計算_共通の取得スターラップ所定長さ
                iKei = getCalStirrupKei(eNaigai, (int)ePos);

                // 【材質コード】設定
                // N010_00_端部計算_共通の取得スターラップ材質コード
                sZaiCd = getCalStirrupZaicd(eNaigai, (int)ePos);

                // 【本数】設定
                // N010_00_端部計算_共通の取得スターラップ本数
                iTekinHon = getCalStirrupTekinHon(eStType, (int)ePos, eNaigai, ref iTfg);

                // 【必要長さ】設定
                // N010_00_端部計算_共通の取得スターラップ必要長さ
                dTekinLen = getCalStirrupTekinLen(eStType, (int)ePos, eNaigai, dHarisei, dHarihaba, sCal.dHariLen);
                // This return leaves the whole method, so the form-"5" 余節 record at the end is
                // also skipped when the second pass has zero length. A zero length on the first
                // pass is still recorded.
                if (iKtKeisanCnt == 1 && dTekinLen == 0)
                {
                    //２回目 かつ 計算必要長さ0.0の場合は、以降スキップ
                    return;
                }

                // 計算単位テーブルをクリアして取得
                var rKekka = getHariKeisanRrecord();

                // 鉄筋種類フラグ
                rKekka.TEKIN_TYPE = getCalStirrupTekinType(sST_KEISHIKI[(int)ePos], (eNAIGAI)iKtKeisanCnt);

                // 鉄筋名称
                rKekka.TEKIN_NM = getTekinName(14);

                // 材料CD
                rKekka.ZAI_CD = sZaiCd;

                // 鉄筋径
                rKekka.TEKIN_KEI = iKei;

                // 必要長さ
                rKekka.TEKIN_LEN = dTekinLen;

                // 左手手長さ "0"固定
                rKekka.HIDARI_TEI_LEN = 0;
                // 右手手長さ "0"固定
                rKekka.MIGI_TEI_LEN = 0;
                // 手長さ "0"固定
                rKekka.TEI_LEN = 0;

                // 鉄筋本数
                rKekka.TEKIN_HON = iTekinHon;

                // 対象箇所数
                rKekka.TGT_KASHO = getCalStirrupTgtKasho(eNaigai, (int)ePos, rKekka.ZAI_CD, iKei, rKekka.TEKIN_LEN.Value, rKekka.TEI_LEN.Value, dHarisei + dHarihaba);

                // 鉄筋倍数
                rKekka.TEKIN_BAISU = T.TORI_BAISU;

                //鉄筋本長（最上段に記載される長さ）
                rKekka.TGT_LEN = getCalStirrupTgtLen(rKekka.TGT_KASHO.Value, (int)ePos, rKekka.ZAI_CD, iKei);

                // 計算実施時に鉄筋加工箇所数量を取得する
                rKekka.TEKIN_KASHO = H.HARI_SU;

                // 拘束筋建込み区分を設定
                setStirrupPCKbn(L.HARI_SHUBETSU_KBN, 0, rKekka);

                // 余節用の計算結果を保存
                if (iKtKeisanCnt == 0)
                {
                    // Only the first pass fills the 余節 summary. The 余節 record therefore always
                    // carries the first-pass diameter and count, even when a second record is
                    // written.
                    uYosetsu.sYOSETSU_CD = "C";
                    uYosetsu.iYOSETSU_KEI = iKei;
                    // When the position has no 余節 count set, the factor falls back to 1. Without
                    // that fallback the product below would be 0 and no 余節 record would be
                    // written.
                    uYosetsu.dYOSETSU_HON_1 = (iST_YOSETSU_KASHO[(int)ePos] != 0) ? iST_YOSETSU_KASHO[(int)ePos] : 1;
                    uYosetsu.dYOSETSU_HON_2 = iTekinHon;
                    // A null processing count or multiplier becomes 0 here. That makes the
                    // quantity 0, and setCalTekinYosetsuData then writes nothing.
                    uYosetsu.iYOSETSU_KASHO = rKekka.TEKIN_KASHO ?? 0;
                    uYosetsu.iYOSETSU_BAISU = rKekka.TEKIN_BAISU ?? 0;
                    // Worked example: HON_1 = 1, HON_2 = 4, KASHO = 2, BAISU = 1 gives a quantity
                    // of 1 × 4 × 2 × 1 = 8.
                    uYosetsu.dYOSETSU_SURYO = uYosetsu.dYOSETSU_HON_1 * uYosetsu.dYOSETSU_HON_2 * uYosetsu.iYOSETSU_KASHO * uYosetsu.iYOSETSU_BAISU;
                }

                // 計算ワークテーブルに計算結果を格納
                setCalTetsuDataKyotsu(rKekka);
            }

            // The 余節 record is produced only for form code "5". It uses processing class 0, the
            // same value the stirrup records pass to setStirrupPCKbn.
            if (sST_KEISHIKI[(int)ePos] == "5")
            {
                //スターラップ余節
                setCalTekinYosetsuData(uYosetsu, 0);
            }
        }
        #endregion

        #region ジョイント文字列セット
        /// <summary>
        /// ジョイント文字列セット
        /// </summary>
        /// <param name="eSTtype">スターラップタイプ</param>
        /// <param name="ePos">位置区分</param>
        /// <param name="dHarisei">梁成</param>
        /// <param name="dHarihaba">梁幅</param>
        /// <param name="iShori">処理区分</param>
        /// <remarks>Function:setCalStJointDataSb</remarks>
        private void setCalStJointDataSb(eST_TYPE eSTtype, ePOS ePos, decimal dHarisei, decimal dHarihaba, int iShori)
        {
            // This follows the stirrup setter, except that a zero length skips only that pass
            // instead of ending the method.
            int iKeisanLoopEnd;
            int iKei;
            string sZaiCd;
            int iTekinHon;
            decimal dTekinLen;

            // 余節集計用
            var uYosetsu = new typeYosetsuTbl();

            // Uses the same one-or-two pass rule as the stirrup setter: a second pass only when
            // the position's dSTN_LEN is positive.
            iKeisanLoopEnd = (dSTN_LEN[(int)ePos] > 0) ? 1 : 0;

            // The count is computed once, before the loop, so both passes use the same count. It
            // is also passed to getCalStirrupTekinLen in the slot where the stirrup setter passes
            // the beam length.
            iTekinHon = getCalStJointCouplerTekinHon(eSTtype, (int)ePos, iShori);

            // 【ジョイント】設定
            // '計算実施回数が１回目(iKeisanLoopEnd = 0)と２回目(iKeisanLoopEnd = 1)を計算する
            for (int iKtKeisanCnt = 0; iKtKeisanCnt <= iKeisanLoopEnd; iKtKeisanCnt++)
            {
                // Processing class 2 takes its diameter from the coupler getter. Any other value
                // uses the ordinary stirrup diameter.
                if (iShori == 2)
                {
                    iKei = getCalStirrupCuplerKei((eNAIGAI)iKtKeisanCnt, (int)ePos, iShori);
                }
                else
                {
                    // Passes the same eNAIGAI cast of the loop index as the other getters, so
                    // diameter and material match the pass.
                    iKei = getCalStirrupKei((eNAIGAI)iKtKeisanCnt, (int)ePos); //スターラップ所定長さ
                }
                
                // Material does not depend on iShori; only the diameter does.
                sZaiCd = getCalStirrupZaicd((eNAIGAI)iKtKeisanCnt, (int)ePos);//スターラップ材質コード
                // The length uses sCal.dHarisei and L.HARI_HABA_METER (null taken as 0), not the
                // dHarisei/dHarihaba parameters. Those parameters reach only the target-count call
                // below.
                dTekinLen = getCalStirrupTekinLen(eSTtype, (int)ePos, (eNAIGAI)iKtKeisanCnt, sCal.dHarisei, L.HARI_HABA_METER ?? 0, iTekinHon);// スターラップ必要長さ

                // 必要長さが 0は設定されない
                if (dTekinLen != 0)
                {
                    //計算単位テーブルをクリアして取得
                    var rKekka = getHariKeisanRrecord();

                    // Reached only for a non-zero length. A zero first pass writes no record but
                    // still lets the second pass run.
                    rKekka.TEKIN_TYPE = getCalStirrupTekinType(sST_KEISHIKI[(int)ePos], (eNAIGAI)iKtKeisanCnt);   // 鉄筋種類フラグ
                    rKekka.TEKIN_NM = getTekinName(14);                                                 // 鉄筋名称
                    rKekka.ZAI_CD = sZaiCd;                                                             // 材料CD
                    rKekka.TEKIN_KEI = iKei;                                                            // 鉄筋径
                    rKekka.TEKIN_LEN = dTekinLen;                                                       // 必要長さ
                    rKekka.HIDARI_TEI_LEN = 0;                                                          // 左手長さ "0固定
                    // The three hand lengths stay 0, so TEI_LEN.Value passed to the target-count
                    // getter is 0.
                    rKekka.MIGI_TEI_LEN = 0;                                                            // 右手手長さ "0"固定
                    rKekka.TEI_LEN = 0;                                                                 // 手長さ "0"固定
                    // Both passes write the same count taken before the loop.
                    rKekka.TEKIN_HON = iTekinHon;                                                       // 鉄筋本数
                    // The last argument is the sum of the width and depth parameters, for example
                    // 0.4 + 0.8 = 1.2. The stirrup setter passes the same sum in the other order.
                    rKekka.TGT_KASHO = getCalStirrupTgtKasho((eNAIGAI)iKtKeisanCnt, (int)ePos, rKekka.ZAI_CD, iKei, rKekka.TEKIN_LEN.Value, rKekka.TEI_LEN.Value, dHarihaba + dHarisei);        // 対象箇所数

                    // The multiplier comes from T for every record, just as in the stirrup setter.
                    rKekka.TEKIN_BAISU = T.TORI_BAISU;

                    //鉄筋本長（最上段に記載される長さ）
                    rKekka.TGT_LEN = getCalStirrupTgtLen(rKekka.TGT_KASHO.Value, (int)ePos, rKekka.ZAI_CD, iKei);

                    // 計算実施時に鉄筋加工箇所数量を取得する
                    rKekka.TEKIN_KASHO = H.HARI_SU;

                    //拘束筋建込み区分
                    setStirrupPCKbn(L.HARI_SHUBETSU_KBN, iShori, rKekka);

                    // 余節用の計算結果を保存
                    if (iKtKeisanCnt == 0)
                    {
                        // The summary is filled only when the first pass had a non-zero length.
                        // Otherwise uYosetsu stays as constructed and the form-"5" call below
                        // receives it unchanged.
                        uYosetsu.sYOSETSU_CD = "C";
                        uYosetsu.iYOSETSU_KEI = iKei;
                        uYosetsu.dYOSETSU_HON_1 = (iST_YOSETSU_KASHO[(int)ePos] != 0) ? iST_YOSETSU_KASHO[(int)ePos] : 1;
                        uYosetsu.dYOSETSU_HON_2 = iTekinHon;
                        uYosetsu.iYOSETSU_KASHO = rKekka.TEKIN_KASHO ?? 0;
                        uYosetsu.iYOSETSU_BAISU = rKekka.TEKIN_BAISU ?? 0;
                        uYosetsu.dYOSETSU_SURYO = uYosetsu.dYOSETSU_HON_1 * uYosetsu.dYOSETSU_HON_2 * uYosetsu.iYOSETSU_KASHO * uYosetsu.iYOSETSU_BAISU;
                    }

                    // 計算ワークテーブルに計算結果を格納
                    setCalTetsuDataKyotsu(rKekka);
                }
            }

            //スターラップ余節
            if (sST_KEISHIKI[(int)ePos] == "5")
            {
                // iShori is passed through, so the 余節 record gets its PC division from the same
                // processing class as the joint records.
                setCalTekinYosetsuData(uYosetsu, iShori);
            }
        }
        #endregion

        #region 吊り筋文字列セット
        /// <summary>
        /// 吊り筋文字列セット
        /// </summary>
        /// <param name="eSTtype">スターラップタイプ</param>
        /// <param name="ePos">位置区分</param>
        /// <param name="dHarisei">梁成</param>
        /// <param name="dHarihaba">梁幅</param>
        /// <remarks>Function:setCalStTsurikinDataSb</remarks>
        private void setCalStTsurikinDataSb(eST_TYPE eSTtype, ePOS ePos, decimal dHarisei, decimal dHarihaba)
        {
            // Holds the hanging-bar diameter worked out from the position's stirrup material and
            // diameter.
            int iKourotwkKei;
            decimal dTekinLen;

            // Diameter depends on both the stirrup material and the stirrup diameter at this
            // position.
            iKourotwkKei = getCalStTsurikinKei(sST_ZAI[(int)ePos], iST_KEI[(int)ePos]); // 吊り筋径計算処理
            // Length uses the depth and width parameters directly, unlike the joint setter.
            dTekinLen = getCalStTsurikinTekinLen((int)ePos, dHarisei, dHarihaba); // 吊り筋必要長さ取得
            // This must run before sCal2.sPc and sCal2.sPcsb are copied into the records below.
            // Both hanging-bar records reuse the values it sets.
            setPCKbn_PC(); // 鉄筋プレキャスト区分取得

            // 計算単位テーブルをクリアして取得
            var rKekka = getHariKeisanRrecord();

            // Bar name index 15 is shared by both hanging-bar records.
            rKekka.TEKIN_NM = getTekinName(15);         // 鉄筋名称
            rKekka.ZAI_CD = sST_ZAI[(int)ePos];         // 材料CD
            rKekka.TEKIN_KEI = iKourotwkKei;            // 鉄筋径
            rKekka.TEKIN_LEN = dTekinLen;               // 必要長さ
            rKekka.HIDARI_TEI_LEN = 0;                  // 左手手長さ "0固定
            rKekka.MIGI_TEI_LEN = 0;                    // 右手出長さ "0"固定
            rKekka.TEI_LEN = 0;                         // 手長さ "0"固定
            // The count is derived from the position's stirrup diameter alone.
            rKekka.TEKIN_HON = getCalStTsurikinTekinHon(iST_KEI[(int)ePos]);     // 鉄筋本数
            // The target count receives the zero hand length from above and the width-plus-depth
            // sum.
            rKekka.TGT_KASHO = getCalStTsurikinTgtKasho((int)ePos, iKourotwkKei, rKekka.TEKIN_LEN.Value, rKekka.TEI_LEN.Value, dHarihaba + dHarisei);  // 対象箇所数

            // The multiplier is shared with every other bar type in this class.
            rKekka.TEKIN_BAISU = T.TORI_BAISU;

            //鉄筋本長（最上段に記載される長さ）
            rKekka.TGT_LEN = getCalStTsurikinTgtLen((int)ePos, rKekka.TGT_KASHO.Value, rKekka.ZAI_CD, iKourotwkKei);

            // 計算実施時に鉄筋加工箇所数量を取得する
            rKekka.TEKIN_KASHO = H.HARI_SU;

            // 鉄筋プレキャスト区分
            rKekka.PC_KBN_CD = sCal2.sPc;
            // Copied from the state set by setPCKbn_PC a few lines up.
            rKekka.PC_KBN_CD_SUB = sCal2.sPcsb;

            // 計算ワークテーブルに計算結果を格納
            setCalTetsuDataKyotsu(rKekka);

            // ２本目の吊り筋は入力があれば作成する
            if (iSTN_KEI[(int)ePos] > 0)
            {
                // 計算単位テーブルをクリアして取得
                rKekka = getHariKeisanRrecord();

                // The second hanging bar is written only when the position's second diameter
                // iSTN_KEI is positive.
                rKekka.TEKIN_NM = getTekinName(15);         // 鉄筋名称
                rKekka.ZAI_CD = sSTN_ZAI[(int)ePos];        // 材料CD
                // The diameter is derived from the first bar's material sST_ZAI with the second
                // diameter, while ZAI_CD above is the second material sSTN_ZAI.
                rKekka.TEKIN_KEI = getCalStTsurikinKei(sST_ZAI[(int)ePos], iSTN_KEI[(int)ePos]); // 鉄筋径
                // The length is not computed here. It is the entered dSTN_LEN passed through
                // CommonUtility.MRnd20 and converted to decimal.
                rKekka.TEKIN_LEN = Convert.ToDecimal(CommonUtility.MRnd20(dSTN_LEN[(int)ePos]));          // 必要長さ
                rKekka.HIDARI_TEI_LEN = 0;                  // 左手手長さ "0固定
                rKekka.MIGI_TEI_LEN = 0;                    // 右手出長さ "0"固定
                rKekka.TEI_LEN = 0;                         // 手長さ "0"固定
                rKekka.TEKIN_HON = getCalStTsurikinTekinHon(iSTN_KEI[(int)ePos]);     // 鉄筋本数
                // Unlike the first bar, the second bar's target count and target length are fixed
                // at 0.
                rKekka.TGT_KASHO = 0; // 対象箇所数
                rKekka.TEKIN_BAISU = T.TORI_BAISU;

                //鉄筋本長（最上段に記載される長さ）
                rKekka.TGT_LEN = 0;

                // 計算実施時に鉄筋加工箇所数量を取得する
                rKekka.TEKIN_KASHO = H.HARI_SU;

                // 鉄筋プレキャスト区分
                rKekka.PC_KBN_CD = sCal2.sPc;
                // Not refreshed for the second bar, so it carries the same PC division as the
                // first.
                rKekka.PC_KBN_CD_SUB = sCal2.sPcsb;

                // 計算ワークテーブルに計算結果を格納
                setCalTetsuDataKyotsu(rKekka);
            }
        }
        #endregion

        #region 鉄筋余節文字列セット
        /// <summary>
        /// 鉄筋余節文字列セット
        /// </summary>
        /// <param name="uYosetsu">typeYosetsuTbl</param>
        /// <param name="iShori">処理区分</param>
        /// <remarks>Function:setCalTekinYosetsuData</remarks>
        private void setCalTekinYosetsuData(typeYosetsuTbl uYosetsu, int iShori)
        {
            // A zero quantity writes no record. Any zero factor among count, processing count or
            // multiplier causes this.
            if (uYosetsu.dYOSETSU_SURYO != 0)
            {
                // The record is built from the summary alone; no bar name, material or length is
                // set on it.
                var rKekka = getHariKeisanRrecord();

                // Member division is fixed at 5 and the 余節 code at "C", matching the code stored
                // in the summary.
                rKekka.BUZAI_CD = 5;                                 // 部材区分CD
                rKekka.YOSETSU_CD = "C";                             // 余節区分
                rKekka.YOSETSU_KEI = uYosetsu.iYOSETSU_KEI;          // 余節鉄筋径
                rKekka.YOSETSU_HON_1 = uYosetsu.dYOSETSU_HON_1;      // 余節１本あたり加工数
                rKekka.YOSETSU_HON_2 = uYosetsu.dYOSETSU_HON_2;      // 余節１加工箇所あたり必要本数
                rKekka.YOSETSU_KASHO = uYosetsu.iYOSETSU_KASHO;      // 余節１加工図あたり加工箇所数
                rKekka.YOSETSU_BAISU = uYosetsu.iYOSETSU_BAISU;      // 余節１加工箇所あたり加工倍数
                rKekka.YOSETSU_SURYO = uYosetsu.dYOSETSU_SURYO;      // 余節合計数量

                // The PC division is set from the beam type and the caller's processing class: 0
                // for stirrups, iShori for joints.
                setStirrupPCKbn(L.HARI_SHUBETSU_KBN, iShori, rKekka);

                // This record goes through SetKeisanRecord, whereas the bar records in this class
                // go through setCalTetsuDataKyotsu.
                SetKeisanRecord(rKekka);
            }
        }
        #endregion

        #region 基礎梁補強筋＞起し筋／フック付き幅止め筋　データセット
        /// <summary>
        /// 基礎梁補強筋＞起し筋／フック付き幅止め筋　データセット
        /// </summary>
        /// <remarks>Function:setCalTetsuKisobariHkkinData</remarks>
        private void setCalTetsuKisobariHkkinData()
        {
            // dSa holds J minus K and selects which reinforcing bars are created for each end.
            decimal dH,
                    dI,
                    dJ,
                    dK,
                    dSa;

            //　【補強縦筋】設定

            //【左位置】
            if (H.HIDARI_KBN == "D" || (H.HIDARI_KBN == "E" && (H.HIDARI_H_METER ?? 0) == 0))
            {
                // Reached when the left code is "D", or "E" with a zero H dimension. Null
                // dimensions are taken as 0.
                dH = H.HIDARI_H_METER ?? 0;
                dJ = H.HIDARI_J_METER ?? 0;
                dI = H.HIDARI_I_METER ?? 0;
                dK = H.HIDARI_K_METER ?? 0;

                // Example: J = 0.50 and K = 0.20 give dSa = 0.30. Each range below is exclusive at
                // S and inclusive at E.
                dSa = dJ - dK;

                // 補強縦筋１の判定
                if (uHariKijun.TTHOKYO_1_HANDAN_KIJUN_S < dSa
                    && dSa <= uHariKijun.TTHOKYO_1_HANDAN_KIJUN_E)
                {
                    // The three range checks are independent, so one dSa can create several kinds
                    // of bar at the same end.
                    setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN.縦補強筋1,
                                                    ePOS.左,
                                                    dH,
                                                    dI,
                                                    dJ,
                                                    dK);
                }

                // 補強縦筋２（有り）
                if (uHariKijun.TTHOKYO_2_HANDAN_KIJUN_S < dSa
                    && dSa <= uHariKijun.TTHOKYO_2_HANDAN_KIJUN_E)
                {
                    // 拘束筋ピッチ
                    var dPitch = Convert.ToDecimal(uHariKijun.TTHOKYO_2_PITCH ?? 0);
                    // The pitch is divided by 1000 before dI is divided by it. For example, pitch
                    // 200 gives 0.2, and with I = 0.9 the quotient is 4.5 before rounding.
                    dPitch = dPitch / 1000.0m;
                    // The dPitch != 0 test short-circuits before the division, so a missing pitch
                    // skips this bar instead of dividing by zero.
                    if (dPitch != 0 && CommonUtility.M_Round((dI / dPitch), 0, 2) > 0)
                    {
                        setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN.縦補強筋2,
                                                        ePOS.左,
                                                        dH,
                                                        dI,
                                                        dJ,
                                                        dK);
                    }
                }

                // 補強横筋（拘束筋）
                if (uHariKijun.YKHOKYO_HANDAN_KIJUN_S < dSa
                    && dSa <= uHariKijun.YKHOKYO_HANDAN_KIJUN_E)
                {
                    // The horizontal bar uses its own range pair and needs no pitch check.
                    setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN.横補強筋,
                                                    ePOS.左,
                                                    dH,
                                                    dI,
                                                    dJ,
                                                    dK);
                }
            }

            //【右位置】
            if (H.MIGI_KBN == "D" || (H.MIGI_KBN == "E" && (H.MIGI_H_METER ?? 0) == 0))
            {
                // The right end repeats the left-end logic with the MIGI dimensions and ePOS.右.
                dH = H.MIGI_H_METER ?? 0;
                dJ = H.MIGI_J_METER ?? 0;
                dI = H.MIGI_I_METER ?? 0;
                dK = H.MIGI_K_METER ?? 0;

                // Same J minus K difference as the left end, with the same range tests.
                dSa = dJ - dK;

                // 補強縦筋１の判定
                if (uHariKijun.TTHOKYO_1_HANDAN_KIJUN_S < dSa
                    && dSa <= uHariKijun.TTHOKYO_1_HANDAN_KIJUN_E)
                {
                    // Right-end vertical bar 1, created on the same range rule as the left end.
                    setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN.縦補強筋1,
                                                    ePOS.右,
                                                    dH,
                                                    dI,
                                                    dJ,
                                                    dK);
                }

                // 補強縦筋２（有り）
                if (uHariKijun.TTHOKYO_2_HANDAN_KIJUN_S < dSa
                    && dSa <= uHariKijun.TTHOKYO_2_HANDAN_KIJUN_E)
                {
                    // 拘束筋ピッチ
                    var dPitch = Convert.ToDecimal(uHariKijun.TTHOKYO_2_PITCH ?? 0);
                    // Same meter conversion of the pitch as the left end.
                    dPitch = dPitch / 1000.0m;
                    // Same zero-pitch guard and positive rounded-quotient rule as the left end.
                    if (dPitch != 0 && CommonUtility.M_Round((dI / dPitch), 0, 2) > 0)
                    {
                        setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN.縦補強筋2,
                                                        ePOS.右,
                                                        dH,
                                                        dI,
                                                        dJ,
                                                        dK);
                    }
                }

                // 補強横筋（拘束筋）
                if (uHariKijun.YKHOKYO_HANDAN_KIJUN_S < dSa
                    && dSa <= uHariKijun.YKHOKYO_HANDAN_KIJUN_E)
                {
                    // Right-end horizontal bar, on the same range rule as the left end.
                    setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN.横補強筋,
                                                    ePOS.右,
                                                    dH,
                                                    dI,
                                                    dJ,
                                                    dK);
                }
            }
        }
        #endregion

        #region 基礎梁補強筋＞起し筋／フック付き幅止め筋　データセット
        /// <summary>
        /// 基礎梁補強筋＞起し筋／フック付き幅止め筋　データセット
        /// </summary>
        /// <param name="eHkKbn">基礎梁補強筋区分</param>
        /// <param name="ePos">位置区分</param>
        /// <param name="dH">H寸法</param>
        /// <param name="dI">I寸法</param>
        /// <param name="dJ">J寸法</param>
        /// <param name="dK">K寸法</param>
        /// <remarks>
        /// Function:setCalTetsuKisobariHkkinDataSb
        /// </remarks>
        private void setCalTetsuKisobariHkkinDataSb(eHKKIN_KBN eHkKbn, ePOS ePos, decimal dH, decimal dI, decimal dJ, decimal dK)
        {
            // Diameter and material may be replaced below by the position's stirrup values.
            int iKei;
            string sZaicd;
            int iTekinHon;

            // 鉄筋径取得
            iKei = getCalKisobariHkkinKei(eHkKbn, (int)ePos);
            // 材質取得
            sZaicd = getCalKisobariHkkinZaicd(eHkKbn, sCal2.sConKyodoCd, iKei);

            // 補強縦筋２・補強横筋に対する、SPECの判定
            switch (eHkKbn)
            {
                // When the SPEC flag is true, vertical bar 2 takes the position's stirrup diameter
                // and material. Vertical bar 1 always keeps the values from the getters above.
                case eHKKIN_KBN.縦補強筋2:
                    if (uHariKijun.TTHOKYO_2_ST_FLG == true)
                    {
                        // The position index selects the stirrup entry for this end.
                        iKei = iST_KEI[(int)ePos];
                        sZaicd = sST_ZAI[(int)ePos];
                    }
                    break;
                // When its SPEC flag is true, the horizontal bar likewise takes the stirrup
                // diameter and material.
                case eHKKIN_KBN.横補強筋:
                    if (uHariKijun.YKHOKYO_ST_FLG == true)
                    {
                        // Uses the same position index as the vertical-bar case.
                        iKei = iST_KEI[(int)ePos];
                        sZaicd = sST_ZAI[(int)ePos];
                    }
                    break;
            }

            // 作成本数に該当しているか判定
            iTekinHon = getCalKisobariHkkinTekinHon(eHkKbn, (int)ePos, dI, dJ, dK);

            // 計算単位テーブルをクリアして取得
            var rKekka = getHariKeisanRrecord();

            // Bar name index 16 is shared by all three reinforcing-bar kinds.
            rKekka.TEKIN_NM = getTekinName(16);                                                         // 鉄筋名称
            rKekka.ZAI_CD = sZaicd;                                                                     // 材料CD
            rKekka.TEKIN_KEI = iKei;                                                                    // 鉄筋径
            // The length depends on the kind and all four dimensions.
            rKekka.TEKIN_LEN = getCalKisobariHkkTekinLen(eHkKbn, dH, dI, dJ, dK);                       // 必要長さ
            // The left hand length uses the material and diameter left after the SPEC
            // substitution.
            rKekka.HIDARI_TEI_LEN = getCalKisobariHkkinTeiL(eHkKbn, sZaicd, iKei);                      // 左手手長さ
            // The right hand length also receives the position's stirrup material.
            rKekka.MIGI_TEI_LEN = getCalKisobariHkkinTeiR(eHkKbn, sZaicd, iKei, sST_ZAI[(int)ePos]);    // 右手手長さ
            // TEI_LEN is the sum of the two hand lengths; the target count uses it.
            rKekka.TEI_LEN = rKekka.HIDARI_TEI_LEN + rKekka.MIGI_TEI_LEN;                               // 手長さ
            rKekka.TEKIN_HON = iTekinHon;                                                               // 鉄筋本数
            // The target count depends on diameter, length and total hand length, not on the
            // position.
            rKekka.TGT_KASHO = getCalKisobariHkkinTgtKasho(iKei, rKekka.TEKIN_LEN.Value, rKekka.TEI_LEN.Value);        // 対象箇所数

            // Same multiplier source as every other bar.
            rKekka.TEKIN_BAISU = T.TORI_BAISU;

            //鉄筋本長（最上段に記載される長さ）
            rKekka.TGT_LEN = getCalKisoHokkinTgtLen(eHkKbn, rKekka.TGT_KASHO.Value, sZaicd, iKei);

            // 計算実施時に鉄筋加工箇所数量を取得する
            rKekka.TEKIN_KASHO = H.HARI_SU;

            // This method does not call setPCKbn_PC. It copies sCal2.sPc and sCal2.sPcsb as they
            // stand when it runs.
            rKekka.PC_KBN_CD = sCal2.sPc;
            rKekka.PC_KBN_CD_SUB = sCal2.sPcsb;

            // 印刷用計算結果格納テーブルへデータ移送
            setCalTetsuDataKyotsu(rKekka);
        }
        #endregion

        #region 下部幅止め筋データ　データセット
        /// <summary>
        /// 下部幅止め筋データ　データセット
        /// </summary>
        /// <remarks>Function:setCalTetsuHabadomekinData</remarks>
        private void setCalTetsuHabadomekinData()
        {
            // 【下部幅止め筋】設定
            if ((L.HABADOME_PITCH_METER ?? 0) > 0                           // '幅止め筋ピッチ
                && (L.HABADOME_HON ?? 0) != 0)                              // '幅止め筋本数
            {
                // The ten-way split by end codes applies only when a haunch width is set and the
                // haunch length calculation type is non-zero. Otherwise the simpler four-way split
                // below is used.
                if ((L.HANCHI_HABA_METER ?? 0) > 0                          // ハンチ巾があるとき
                    && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0)
                {
                    // The left code is "C" here, and the right code picks type 1, 5 or 2.
                    if (H.HIDARI_KBN == "C")
                    {
                        // Both ends "C": left, centre and right pieces of type 1.
                        if (H.MIGI_KBN == "C")
                        {
                            // '幅止め筋タイプ１
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左1);
                            // Each call writes one record for its piece, in left, centre, right
                            // order.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央1);
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右1);
                        }
                        else if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                        {
                            // '幅止め筋タイプ５
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左5);
                            // Type 5 covers a "C" left end with a "D" or "E" right end.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央5);
                            // The right piece is written because the right end is "D" or "E".
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右5);
                        }
                        else
                        {
                            // '幅止め筋タイプ２
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左2);
                            // Any other right code gives only left and centre pieces.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央2);
                        }
                    }
                    else if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                    {
                        // The left code is "D" or "E", and the right code picks type 6, 7 or 8.
                        if (H.MIGI_KBN == "C")
                        {
                            // '幅止め筋タイプ６
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左6);
                            // Type 6 writes all three pieces.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央6);
                            // The right piece of type 6 is written for a "C" right end.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右6);
                        }
                        else if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                        {
                            // '幅止め筋タイプ７
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左7);
                            // Type 7 covers "D"/"E" at both ends.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央7);
                            // The right piece of type 7.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右7);
                        }
                        else
                        {
                            // '幅止め筋タイプ８
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左8);
                            // Type 8 writes no right piece.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央8);
                        }
                    }
                    else
                    {
                        // Any other left code writes no left piece; the right code picks type 3, 9
                        // or the single type-4 piece.
                        if (H.MIGI_KBN == "C")
                        {
                            // '幅止め筋タイプ３
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央3);
                            // The right piece of type 3.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右3);
                        }
                        else if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                        {
                            // '幅止め筋タイプ９
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央9);
                            // Type 9 covers a "D" or "E" right end.
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右9);
                        }
                        else
                        {
                            // '幅止め筋タイプ４【台形】
                            setCalTetsuHabadomekinDataSb(eHABADOME_KBN.P4);
                        }
                    }
                }
                else
                {
                    // Without a haunch, only "C" versus not-"C" matters, so "D" and "E" fall into
                    // the same cases as any other code.
                    if (H.HIDARI_KBN == "C" && H.MIGI_KBN == "C")   // どちらもコア
                    {
                        // '幅止め筋タイプ１
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左1);
                        // Type 1 pieces, as in the haunch branch.
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央1);
                        // The right piece of type 1.
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右1);
                    }
                    else if (H.HIDARI_KBN == "C" && H.MIGI_KBN != "C")   // 左コア、右なし
                    {
                        // '幅止め筋タイプ２
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.左2);
                        // Type 2 writes no right piece.
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央2);
                    }
                    else if (H.HIDARI_KBN != "C" && H.MIGI_KBN == "C")   // 左なし、右コア
                    {
                        // '幅止め筋タイプ３
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.中央3);
                        // Type 3 writes no left piece.
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.右3);
                    }
                    else if (H.HIDARI_KBN != "C" && H.MIGI_KBN != "C")   // 両方なし
                    {
                        // '幅止め筋タイプ４【台形】
                        setCalTetsuHabadomekinDataSb(eHABADOME_KBN.P4);
                    }
                }
            }
        }
        #endregion

        #region 下部幅止め筋文字列セット
        /// <summary>
        /// 下部幅止め筋文字列セット
        /// </summary>
        /// <param name="eHabaKbn">下部幅止め筋区分</param>
        /// <remarks>
        /// Function:setCalTetsuHabadomekinDataSb
        /// </remarks>
        private void setCalTetsuHabadomekinDataSb(eHABADOME_KBN eHabaKbn)
        {
            // The count is looked up by the integer value of the piece's enum.
            var iTekinHon = getCalHabademeTekinHon((int)eHabaKbn);

            // 鉄筋プレキャスト区分取得
            setPCKbn_PC();

            // 計算単位テーブルをクリアして取得
            var rKekka = getHariKeisanRrecord();

            // Bar name index 17; material and diameter come straight from L, not from the
            // per-position arrays.
            rKekka.TEKIN_NM = getTekinName(17);             // 鉄筋名称
            rKekka.ZAI_CD = L.HABADOME_ZAI_CD;              // 材料CD
            rKekka.TEKIN_KEI = L.HABADOME_KEI;              // 鉄筋径
            // The length is taken per piece from the enum.
            rKekka.TEKIN_LEN = getCalHabadomekinTekinLen(eHabaKbn);          // 必要長さ
            rKekka.HIDARI_TEI_LEN = 0;                      // 左手手長さ "0固定
            rKekka.MIGI_TEI_LEN = 0;                        // 右手出長さ "0"固定
            rKekka.TEI_LEN = 0;                             // 手長さ "0"固定
            // The count was fetched before the record was created.
            rKekka.TEKIN_HON = iTekinHon;                   // 鉄筋本数
            // Width-stop bars write 0 for target count and target length, like the second hanging
            // bar.
            rKekka.TGT_KASHO = 0;                           // 対象箇所数

            // Same multiplier source as the other bars.
            rKekka.TEKIN_BAISU = T.TORI_BAISU;

            //鉄筋本長（最上段に記載される長さ）
            rKekka.TGT_LEN = 0;

            // 計算実施時に鉄筋加工箇所数量を取得する
            rKekka.TEKIN_KASHO = H.HARI_SU;

            // Taken from the state that setPCKbn_PC set at the start of this method.
            rKekka.PC_KBN_CD = sCal2.sPc;
            rKekka.PC_KBN_CD_SUB = sCal2.sPcsb;

            // 印刷用計算結果格納テーブルへデータ移送
            setCalTetsuDataKyotsu(rKekka);
        }
        #endregion

        #region 二段筋起し筋　データセット
        /// <summary>
        /// 二段筋起し筋　データセット
        /// </summary>
        /// <param name="iType">種別</param>
        /// <param name="eNidanKbn">二段筋区分</param>
        /// <param name="sCutlen1">カットオフ長さ1</param>
        /// <param name="sCutlen2">カットオフ長さ2</param>
        /// <returns>必要長さ</returns>
        /// <remarks>Function:setCalTetsuNidanUkkinCutoffData</remarks>
        private decimal setCalTetsuNidanUkkinCutoffData(int iType, eNIDAN_KBN eNidanKbn, ref string sCutlen1, ref string sCutlen2)
        {
            // Stays 0 unless the check returns exactly 1.
            decimal dRtnTekinLen = 0;

            // 【二段筋起し筋】設定
            sCutlen1 = String.Empty;
            // Both strings are cleared first, so values the caller passed in do not reach the
            // check.
            sCutlen2 = String.Empty;
            // 二段筋起し区分
            var iCutoffChk = getNidanUkkinCutoffCheck(iType, eNidanKbn, ref sCutlen1, ref sCutlen2);
            // Any check result other than 1 skips the length lookup and returns 0.
            if (iCutoffChk == 1)
            {
                // 長さ取得
                dRtnTekinLen = getCalNidanUkkinCutoffLen(iType, ref sCutlen1, ref sCutlen2);
            }

            // The cutoff strings stay available to the caller through the ref parameters whether
            // or not a length was computed.
            return dRtnTekinLen;
        }
        #endregion

        #region 梁端部工場設定値＞左カットオフ長さ（上）チェック
        /// <summary>
        /// 梁端部工場設定値＞左カットオフ長さ（上）チェック
        /// </summary>
        /// <param name="sCutLen">カットオフ長さ</param>
        /// <returns>0/1</returns>
        /// <remarks>Function:chkNidanUkkinCutoffHidariUe</remarks>
        private int chkNidanUkkinCutoffHidariUe(ref string sCutLen)
        {
            // Defaults to 0, meaning no cutoff string was found.
            int iCutoffChkRet = 0;

            // The beam's own left-top value takes priority. The L formula is used only when the
            // beam value is judged empty by CommonUtility.IsNullSpace.
            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_UE) != "")
            {
                // The string is copied unchanged; it is not parsed here.
                sCutLen = H.CUTOFF_HIDARI_UE;
                // 1 marks that sCutLen now holds a value.
                iCutoffChkRet = 1;
            }
            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
            {
                // Falls back to the shared top cutoff formula from L.
                sCutLen = L.CUTOFF_UWA_LEN_SHIKI;
                iCutoffChkRet = 1;
            }

            // When neither source is set, sCutLen keeps its incoming value and 0 is returned.
            return iCutoffChkRet;
        }
        #endregion

        #region 梁端部工場設定値＞右カットオフ長さ（上）チェック
        /// <summary>
        /// 梁端部工場設定値＞右カットオフ長さ（上）チェック
        /// </summary>
        /// <param name="sCutLen">カットオフ長さ</param>
        /// <returns>0/1</returns>
        /// <remarks>Function:chkNidanUkkinCutoffMigiUe</remarks>
        private int chkNidanUkkinCutoffMigiUe(ref string sCutLen)
        {
            // Same pattern as the left-top check, for the right top end.
            int iCutoffChkRet = 0;

            // The beam's right-top value takes priority over the shared top formula.
            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_UE) != "")
            {
                sCutLen = H.CUTOFF_MIGI_UE;
                iCutoffChkRet = 1;
            }
            else if (CommonUtility.IsNullSpace(L.CUTOFF_UWA_LEN_SHIKI) != "")
            {
                // Left and right top checks fall back to the same L formula.
                sCutLen = L.CUTOFF_UWA_LEN_SHIKI;
                iCutoffChkRet = 1;
            }

            // 0 leaves sCutLen untouched.
            return iCutoffChkRet;
        }
        #endregion

        #region 梁端部工場設定値＞左カットオフ長さ（下）チェック
        /// <summary>
        /// 梁端部工場設定値＞左カットオフ長さ（下）チェック
        /// </summary>
        /// <param name="sCutLen">カットオフ長さ</param>
        /// <returns>0/1</returns>
        /// <remarks>Function:chkNidanUkkinCutoffHidariShita</remarks>
        private int chkNidanUkkinCutoffHidariShita(ref string sCutLen)
        {
            // Same pattern again, for the left bottom end.
            int iCutoffChkRet = 0;

            // The beam's left-bottom value takes priority.
            if (CommonUtility.IsNullSpace(H.CUTOFF_HIDARI_SHITA) != "")
            {
                sCutLen = H.CUTOFF_HIDARI_SHITA;
                iCutoffChkRet = 1;
            }
            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
            {
                // The bottom checks fall back to the bottom formula, not the top one.
                sCutLen = L.CUTOFF_SHITA_LEN_SHIKI;
                iCutoffChkRet = 1;
            }

            // Returns 1 only when one of the two sources supplied a value.
            return iCutoffChkRet;
        }
        #endregion

        #endregion メソッド

    }
}
