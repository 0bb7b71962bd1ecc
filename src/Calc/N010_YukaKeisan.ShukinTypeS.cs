/*
 * Turns the slab's stored bar layout into main-bar calculation records for one direction of the
 * slab. setCalShukinInitData must run first: it loads the six part fields (upper and lower end,
 * centre and column-row bars) and the shared uTekinKeisan geometry, and it sets sCal.eWsflg.
 * setShukinTypeS1, S2 and S3 then read those fields. For each diameter in a part, the S1, S2 or S3
 * builder fills one UdtKeisan record through the count, fixed-length and stock-length helpers.
 * Only records with a non-zero count and diameter reach setCalTetsuKeisanGasRecord.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {

        /// <summary>
        /// 有価データ初期化
        /// </summary>
        /// <remarks></remarks>
        private void setCalShukinInitData(eTT_FLG etfg)
        {
            // Only three of the six part fields get new instances here. Both branches below then
            // assign sZai1, iKei1, sZai2, iKei2 and dPitm on all six, so every field the builders
            // read is set on each call.
            uUeTanbu = new typeCalBui();
            uUeChuobu = new typeCalBui();
            uShitaChuretsu = new typeCalBui();

            // The SX path puts the short side (tanpen) into A and B and sets the short-side flag.
            // Any other etfg value takes the long-side (chohen) path.
            if (etfg == eTT_FLG.SX)
            {
                // The instruction value is normalised by IsNullSpace and compared to "1". When it
                // is "1", the short-side geometry below is paired with the long-side (CHOHEN) bar
                // data. Any other value, empty included, keeps the matching TANPEN data.
                if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.TANCHO_GYAKU_SHIJI) == "1")
                {
                    // UWA columns feed the uUe* parts and SHITA columns feed the uShita* parts;
                    // TAN, CHUO and CHURETSU map to Tanbu, Chuobu and Churetsu. Each part takes
                    // two material codes, two diameters and one pitch, and a diameter of 0 in slot
                    // 2 later means the part has one diameter.
                    uUeTanbu.sZai1 = Y.CHOHEN_UWA_TAN_ZAI_CD_1;
                    uUeTanbu.iKei1 = Convert.ToInt32(Y.CHOHEN_UWA_TAN_KEI_1.Value);
                    uUeTanbu.sZai2 = Y.CHOHEN_UWA_TAN_ZAI_CD_2;
                    uUeTanbu.iKei2 = Convert.ToInt32(Y.CHOHEN_UWA_TAN_KEI_2.Value);
                    uUeTanbu.dPitm = Convert.ToDecimal(Y.CHOHEN_UWA_TAN_PITCH_METER.Value);
                    uUeChuobu.sZai1 = Y.CHOHEN_UWA_CHUO_ZAI_CD_1;
                    uUeChuobu.iKei1 = Convert.ToInt32(Y.CHOHEN_UWA_CHUO_KEI_1.Value);
                    uUeChuobu.sZai2 = Y.CHOHEN_UWA_CHUO_ZAI_CD_2;
                    uUeChuobu.iKei2 = Convert.ToInt32(Y.CHOHEN_UWA_CHUO_KEI_2.Value);
                    uUeChuobu.dPitm = Convert.ToDecimal(Y.CHOHEN_UWA_CHUO_PITCH_METER.Value);
                    uUeChuretsu.sZai1 = Y.CHOHEN_UWA_CHURETSU_ZAI_CD_1;
                    uUeChuretsu.iKei1 = Convert.ToInt32(Y.CHOHEN_UWA_CHURETSU_KEI_1.Value);
                    uUeChuretsu.sZai2 = Y.CHOHEN_UWA_CHURETSU_ZAI_CD_2;
                    uUeChuretsu.iKei2 = Convert.ToInt32(Y.CHOHEN_UWA_CHURETSU_KEI_2.Value);
                    uUeChuretsu.dPitm = Convert.ToDecimal(Y.CHOHEN_UWA_CHURETSU_PITCH_METER.Value);
                    uShitaTanbu.sZai1 = Y.CHOHEN_SHITA_TAN_ZAI_CD_1;
                    uShitaTanbu.iKei1 = Convert.ToInt32(Y.CHOHEN_SHITA_TAN_KEI_1.Value);
                    uShitaTanbu.sZai2 = Y.CHOHEN_SHITA_TAN_ZAI_CD_2;
                    uShitaTanbu.iKei2 = Convert.ToInt32(Y.CHOHEN_SHITA_TAN_KEI_2.Value);
                    uShitaTanbu.dPitm = Convert.ToDecimal(Y.CHOHEN_SHITA_TAN_PITCH_METER.Value);
                    uShitaChuobu.sZai1 = Y.CHOHEN_SHITA_CHUO_ZAI_CD_1;
                    uShitaChuobu.iKei1 = Convert.ToInt32(Y.CHOHEN_SHITA_CHUO_KEI_1.Value);
                    uShitaChuobu.sZai2 = Y.CHOHEN_SHITA_CHUO_ZAI_CD_2;
                    uShitaChuobu.iKei2 = Convert.ToInt32(Y.CHOHEN_SHITA_CHUO_KEI_2.Value);
                    uShitaChuobu.dPitm = Convert.ToDecimal(Y.CHOHEN_SHITA_CHUO_PITCH_METER.Value);
                    uShitaChuretsu.sZai1 = Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_1;
                    uShitaChuretsu.iKei1 = Convert.ToInt32(Y.CHOHEN_SHITA_CHURETSU_KEI_1.Value);
                    uShitaChuretsu.sZai2 = Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_2;
                    uShitaChuretsu.iKei2 = Convert.ToInt32(Y.CHOHEN_SHITA_CHURETSU_KEI_2.Value);
                    uShitaChuretsu.dPitm = Convert.ToDecimal(Y.CHOHEN_SHITA_CHURETSU_PITCH_METER.Value);
                }
                else
                {
                    // This is the default for SX: the short-side bar data goes with the short-side
                    // geometry.
                    uUeTanbu.sZai1 = Y.TANPEN_UWA_TAN_ZAI_CD_1;
                    uUeTanbu.iKei1 = Convert.ToInt32(Y.TANPEN_UWA_TAN_KEI_1.Value);
                    uUeTanbu.sZai2 = Y.TANPEN_UWA_TAN_ZAI_CD_2;
                    uUeTanbu.iKei2 = Convert.ToInt32(Y.TANPEN_UWA_TAN_KEI_2.Value);
                    uUeTanbu.dPitm = Convert.ToDecimal(Y.TANPEN_UWA_TAN_PITCH_METER.Value);
                    uUeChuobu.sZai1 = Y.TANPEN_UWA_CHUO_ZAI_CD_1;
                    uUeChuobu.iKei1 = Convert.ToInt32(Y.TANPEN_UWA_CHUO_KEI_1.Value);
                    uUeChuobu.sZai2 = Y.TANPEN_UWA_CHUO_ZAI_CD_2;
                    uUeChuobu.iKei2 = Convert.ToInt32(Y.TANPEN_UWA_CHUO_KEI_2.Value);
                    uUeChuobu.dPitm = Convert.ToDecimal(Y.TANPEN_UWA_CHUO_PITCH_METER.Value);
                    uUeChuretsu.sZai1 = Y.TANPEN_UWA_CHURETSU_ZAI_CD_1;
                    uUeChuretsu.iKei1 = Convert.ToInt32(Y.TANPEN_UWA_CHURETSU_KEI_1.Value);
                    uUeChuretsu.sZai2 = Y.TANPEN_UWA_CHURETSU_ZAI_CD_2;
                    uUeChuretsu.iKei2 = Convert.ToInt32(Y.TANPEN_UWA_CHURETSU_KEI_2.Value);
                    uUeChuretsu.dPitm = Convert.ToDecimal(Y.TANPEN_UWA_CHURETSU_PITCH_METER.Value);
                    uShitaTanbu.sZai1 = Y.TANPEN_SHITA_TAN_ZAI_CD_1;
                    uShitaTanbu.iKei1 = Convert.ToInt32(Y.TANPEN_SHITA_TAN_KEI_1.Value);
                    uShitaTanbu.sZai2 = Y.TANPEN_SHITA_TAN_ZAI_CD_2;
                    uShitaTanbu.iKei2 = Convert.ToInt32(Y.TANPEN_SHITA_TAN_KEI_2.Value);
                    uShitaTanbu.dPitm = Convert.ToDecimal(Y.TANPEN_SHITA_TAN_PITCH_METER.Value);
                    uShitaChuobu.sZai1 = Y.TANPEN_SHITA_CHUO_ZAI_CD_1;
                    uShitaChuobu.iKei1 = Convert.ToInt32(Y.TANPEN_SHITA_CHUO_KEI_1.Value);
                    uShitaChuobu.sZai2 = Y.TANPEN_SHITA_CHUO_ZAI_CD_2;
                    uShitaChuobu.iKei2 = Convert.ToInt32(Y.TANPEN_SHITA_CHUO_KEI_2.Value);
                    uShitaChuobu.dPitm = Convert.ToDecimal(Y.TANPEN_SHITA_CHUO_PITCH_METER.Value);
                    uShitaChuretsu.sZai1 = Y.TANPEN_SHITA_CHURETSU_ZAI_CD_1;
                    uShitaChuretsu.iKei1 = Convert.ToInt32(Y.TANPEN_SHITA_CHURETSU_KEI_1.Value);
                    uShitaChuretsu.sZai2 = Y.TANPEN_SHITA_CHURETSU_ZAI_CD_2;
                    uShitaChuretsu.iKei2 = Convert.ToInt32(Y.TANPEN_SHITA_CHURETSU_KEI_2.Value);
                    uShitaChuretsu.dPitm = Convert.ToDecimal(Y.TANPEN_SHITA_CHURETSU_PITCH_METER.Value);
                }

                // The name index 1 is paired with the short side. S2 and S3 use this name as the
                // record name, while S1 builds its own.
                uTekinKeisan.sTekinName = getTekinName(1);
                // A and B take the direction being calculated (the short side here), and D and E
                // take the crossing direction. Every builder's bar length and the final W value
                // depend on this split.
                uTekinKeisan.dW_A = sCal.dShinTanpen;
                uTekinKeisan.dW_B = sCal.dUchiTanpen;
                uTekinKeisan.dW_D = sCal.dShinChohen;
                uTekinKeisan.dW_E = sCal.dUchiChohen;
                // In both branches the first argument is the short-side inner size and the second
                // the long-side one. Here B is dUchiTanpen and E is dUchiChohen.
                uTekinKeisan.dW_X = getCalListTanbuSunpo(uTekinKeisan.dW_B, uTekinKeisan.dW_E);
                uTekinKeisan.iTgtSiji = sCal.sTgtshijiTanpen;
                // The S1, S2 and S3 builders read eWsflg and pass it as an int to the count and
                // length helpers, so it must be set before any of them runs.
                sCal.eWsflg = eWS_FLG.短辺;
                uTekinKeisan.dW_C = 1;  //←短辺ではありえないので固定
                uTekinKeisan.dW_F = 1;  //←短辺ではありえないので固定
                // Z carries the short-side join count from sCal.
                uTekinKeisan.dW_Z = sCal.iJoinTanpen;
            }
            else
            {
                // This mirrors the SX check: with "1" the long-side geometry is paired with the
                // short-side (TANPEN) bar data.
                if (GARLATIX_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.TANCHO_GYAKU_SHIJI) == "1")
                {
                    uUeTanbu.sZai1 = Y.TANPEN_UWA_TAN_ZAI_CD_1;
                    uUeTanbu.iKei1 = Convert.ToInt32(Y.TANPEN_UWA_TAN_KEI_1.Value);
                    uUeTanbu.sZai2 = Y.TANPEN_UWA_TAN_ZAI_CD_2;
                    uUeTanbu.iKei2 = Convert.ToInt32(Y.TANPEN_UWA_TAN_KEI_2.Value);
                    uUeTanbu.dPitm = Convert.ToDecimal(Y.TANPEN_UWA_TAN_PITCH_METER.Value);
                    uUeChuobu.sZai1 = Y.TANPEN_UWA_CHUO_ZAI_CD_1;
                    uUeChuobu.iKei1 = Convert.ToInt32(Y.TANPEN_UWA_CHUO_KEI_1.Value);
                    uUeChuobu.sZai2 = Y.TANPEN_UWA_CHUO_ZAI_CD_2;
                    uUeChuobu.iKei2 = Convert.ToInt32(Y.TANPEN_UWA_CHUO_KEI_2.Value);
                    uUeChuobu.dPitm = Convert.ToDecimal(Y.TANPEN_UWA_CHUO_PITCH_METER.Value);
                    uUeChuretsu.sZai1 = Y.TANPEN_UWA_CHURETSU_ZAI_CD_1;
                    uUeChuretsu.iKei1 = Convert.ToInt32(Y.TANPEN_UWA_CHURETSU_KEI_1.Value);
                    uUeChuretsu.sZai2 = Y.TANPEN_UWA_CHURETSU_ZAI_CD_2;
                    uUeChuretsu.iKei2 = Convert.ToInt32(Y.TANPEN_UWA_CHURETSU_KEI_2.Value);
                    uUeChuretsu.dPitm = Convert.ToDecimal(Y.TANPEN_UWA_CHURETSU_PITCH_METER.Value);
                    uShitaTanbu.sZai1 = Y.TANPEN_SHITA_TAN_ZAI_CD_1;
                    uShitaTanbu.iKei1 = Convert.ToInt32(Y.TANPEN_SHITA_TAN_KEI_1.Value);
                    uShitaTanbu.sZai2 = Y.TANPEN_SHITA_TAN_ZAI_CD_2;
                    uShitaTanbu.iKei2 = Convert.ToInt32(Y.TANPEN_SHITA_TAN_KEI_2.Value);
                    uShitaTanbu.dPitm = Convert.ToDecimal(Y.TANPEN_SHITA_TAN_PITCH_METER.Value);
                    uShitaChuobu.sZai1 = Y.TANPEN_SHITA_CHUO_ZAI_CD_1;
                    uShitaChuobu.iKei1 = Convert.ToInt32(Y.TANPEN_SHITA_CHUO_KEI_1.Value);
                    uShitaChuobu.sZai2 = Y.TANPEN_SHITA_CHUO_ZAI_CD_2;
                    uShitaChuobu.iKei2 = Convert.ToInt32(Y.TANPEN_SHITA_CHUO_KEI_2.Value);
                    uShitaChuobu.dPitm = Convert.ToDecimal(Y.TANPEN_SHITA_CHUO_PITCH_METER.Value);
                    uShitaChuretsu.sZai1 = Y.TANPEN_SHITA_CHURETSU_ZAI_CD_1;
                    uShitaChuretsu.iKei1 = Convert.ToInt32(Y.TANPEN_SHITA_CHURETSU_KEI_1.Value);
                    uShitaChuretsu.sZai2 = Y.TANPEN_SHITA_CHURETSU_ZAI_CD_2;
                    uShitaChuretsu.iKei2 = Convert.ToInt32(Y.TANPEN_SHITA_CHURETSU_KEI_2.Value);
                    uShitaChuretsu.dPitm = Convert.ToDecimal(Y.TANPEN_SHITA_CHURETSU_PITCH_METER.Value);
                }
                else
                {
                    // This is the default for the long side: CHOHEN bar data with long-side
                    // geometry.
                    uUeTanbu.sZai1 = Y.CHOHEN_UWA_TAN_ZAI_CD_1;
                    uUeTanbu.iKei1 = Convert.ToInt32(Y.CHOHEN_UWA_TAN_KEI_1.Value);
                    uUeTanbu.sZai2 = Y.CHOHEN_UWA_TAN_ZAI_CD_2;
                    uUeTanbu.iKei2 = Convert.ToInt32(Y.CHOHEN_UWA_TAN_KEI_2.Value);
                    uUeTanbu.dPitm = Convert.ToDecimal(Y.CHOHEN_UWA_TAN_PITCH_METER.Value);
                    uUeChuobu.sZai1 = Y.CHOHEN_UWA_CHUO_ZAI_CD_1;
                    uUeChuobu.iKei1 = Convert.ToInt32(Y.CHOHEN_UWA_CHUO_KEI_1.Value);
                    uUeChuobu.sZai2 = Y.CHOHEN_UWA_CHUO_ZAI_CD_2;
                    uUeChuobu.iKei2 = Convert.ToInt32(Y.CHOHEN_UWA_CHUO_KEI_2.Value);
                    uUeChuobu.dPitm = Convert.ToDecimal(Y.CHOHEN_UWA_CHUO_PITCH_METER.Value);
                    uUeChuretsu.sZai1 = Y.CHOHEN_UWA_CHURETSU_ZAI_CD_1;
                    uUeChuretsu.iKei1 = Convert.ToInt32(Y.CHOHEN_UWA_CHURETSU_KEI_1.Value);
                    uUeChuretsu.sZai2 = Y.CHOHEN_UWA_CHURETSU_ZAI_CD_2;
                    uUeChuretsu.iKei2 = Convert.ToInt32(Y.CHOHEN_UWA_CHURETSU_KEI_2.Value);
                    uUeChuretsu.dPitm = Convert.ToDecimal(Y.CHOHEN_UWA_CHURETSU_PITCH_METER.Value);
                    uShitaTanbu.sZai1 = Y.CHOHEN_SHITA_TAN_ZAI_CD_1;
                    uShitaTanbu.iKei1 = Convert.ToInt32(Y.CHOHEN_SHITA_TAN_KEI_1.Value);
                    uShitaTanbu.sZai2 = Y.CHOHEN_SHITA_TAN_ZAI_CD_2;
                    uShitaTanbu.iKei2 = Convert.ToInt32(Y.CHOHEN_SHITA_TAN_KEI_2.Value);
                    uShitaTanbu.dPitm = Convert.ToDecimal(Y.CHOHEN_SHITA_TAN_PITCH_METER.Value);
                    uShitaChuobu.sZai1 = Y.CHOHEN_SHITA_CHUO_ZAI_CD_1;
                    uShitaChuobu.iKei1 = Convert.ToInt32(Y.CHOHEN_SHITA_CHUO_KEI_1.Value);
                    uShitaChuobu.sZai2 = Y.CHOHEN_SHITA_CHUO_ZAI_CD_2;
                    uShitaChuobu.iKei2 = Convert.ToInt32(Y.CHOHEN_SHITA_CHUO_KEI_2.Value);
                    uShitaChuobu.dPitm = Convert.ToDecimal(Y.CHOHEN_SHITA_CHUO_PITCH_METER.Value);
                    uShitaChuretsu.sZai1 = Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_1;
                    uShitaChuretsu.iKei1 = Convert.ToInt32(Y.CHOHEN_SHITA_CHURETSU_KEI_1.Value);
                    uShitaChuretsu.sZai2 = Y.CHOHEN_SHITA_CHURETSU_ZAI_CD_2;
                    uShitaChuretsu.iKei2 = Convert.ToInt32(Y.CHOHEN_SHITA_CHURETSU_KEI_2.Value);
                    uShitaChuretsu.dPitm = Convert.ToDecimal(Y.CHOHEN_SHITA_CHURETSU_PITCH_METER.Value);
                }
                // The name index 2 is paired with the long side, and S2 and S3 use this name.
                uTekinKeisan.sTekinName = getTekinName(2);
                uTekinKeisan.dW_A = sCal.dShinChohen;
                uTekinKeisan.dW_B = sCal.dUchiChohen;
                uTekinKeisan.dW_D = sCal.dShinTanpen;
                uTekinKeisan.dW_E = sCal.dUchiTanpen;
                // The arguments are swapped relative to the SX branch because E now holds
                // dUchiTanpen, so the helper again gets (short inner, long inner).
                uTekinKeisan.dW_X = getCalListTanbuSunpo(uTekinKeisan.dW_E, uTekinKeisan.dW_B);
                uTekinKeisan.iTgtSiji = sCal.sTgtshijiChohen;
                // This is the long-side flag, which the later builders read as their direction.
                sCal.eWsflg = eWS_FLG.長辺;
                uTekinKeisan.dW_C = 1;  //←長辺ではありえないので固定
                uTekinKeisan.dW_F = 1;  //←長辺ではありえないので固定
                // Z carries the long-side join count from sCal.
                uTekinKeisan.dW_Z = sCal.iJoinChohen;
            }

            // W is the crossing inner size less X at both ends. For example, E = 2000 and X = 150
            // give 2000 − 300 = 1700 before MRnd20 rounds it.
            uTekinKeisan.dW_W = CommonUtility.MRnd20(uTekinKeisan.dW_E - uTekinKeisan.dW_X * 2);
        }
        #region ■種類1(梁上端及下側主筋)
        /// <summary>
        /// Only uUeChuobu is read, and it emits one record for a single diameter or two records
        /// (larger, then smaller) for two. setCalShukinInitData must have run so that the part data
        /// and eWsflg are current.
        /// </summary>
        private void setShukinTypeS1()
        {
            // Unlike S2 and S3, the name here comes from the direction flag and the reverse
            // instruction, not from uTekinKeisan.sTekinName.
            string sTName = getTetsuUeShukinName(sCal.eWsflg, H.TANCHO_GYAKU_SHIJI);

            #region 上端鉄筋シーケンス
            // A second diameter of 0 marks a single-diameter part, so slot 2 is ignored and slot 1
            // is sent as 大径 under 径が1種類.
            if (uUeChuobu.iKei2 == 0)
            {
                #region シーケンス処理優先度  ●通常 1段目
                setShukinTypeS1Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径);
                #endregion
            }
            else
            {
                // The larger diameter is always sent first as 大径 and the smaller second as 小径. On
                // a tie, slot 1 counts as the larger one.
                if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                {
                    #region シーケンス処理優先度  ●通常 1段目(太い番号で設定)
                    setShukinTypeS1Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目(細い番号で設定)

                    setShukinTypeS1Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);

                    #endregion
                }
                else
                {
                    #region シーケンス処理優先度  ●通常 1段目(太い番号で設定)

                    setShukinTypeS1Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目(細い番号で設定)
                    setShukinTypeS1Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }
            }

            #endregion



        }

        /// <summary>
        /// Builds and hands on one record for a single material and diameter of the S1 kind. The
        /// steps run in this order because each later value reads the one before it: length and
        /// count, then fixed length, then the required piece count and the stock count.
        /// </summary>
        private void setShukinTypeS1Sb(string sTName, string sZai, int? iKei, eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS)
        {
            UdtKeisan yukaKeisanRec = getYukaKeisanRrecord();
            // BUZAI_CD is 3 in all three builders in this file.
            yukaKeisanRec.BUZAI_CD = 3;
            yukaKeisanRec.TEKIN_NM = sTName;
            yukaKeisanRec.ZAI_CD = sZai;
            yukaKeisanRec.TEKIN_KEI = iKei;
            // Because dW_C is fixed at 1, A·C − (A − B) reduces to B. For example, A = 3000 and B
            // = 2800 give 3000 − 200 = 2800 before rounding.
            yukaKeisanRec.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // The count depends on whether the part has one or two diameters, on whether this is
            // the large or small one, and on the direction flag.
            yukaKeisanRec.TEKIN_HON = getCalShukinTekinHontype20(eTekinShu, eTekinDS, (int)sCal.eWsflg, eUD_FLG.上筋);

            // A zero count or diameter ends the call quietly: no record is sent on and no error is
            // raised, so a part with diameter 0 in slot 1 produces nothing.
            if (yukaKeisanRec.TEKIN_HON == 0 || yukaKeisanRec.TEKIN_KEI == 0) return;

            decimal dMinus1;
            // The record is passed by ref, so the helper can change its fields before TEI_LEN is
            // set. S1 and S2 pass the code 6 here, and S3 passes 8.
            dMinus1 = getCalShukinTeiLen(6, sZai, iKei, (int)sCal.eWsflg, ref yukaKeisanRec);
            yukaKeisanRec.TEI_LEN = CommonUtility.MRnd20(dMinus1);

            // 所要加工本数1
            yukaKeisanRec.TGT_KASHO = getCalShukinTgtKasho(16, yukaKeisanRec.ZAI_CD, yukaKeisanRec.TEKIN_KEI.Value, yukaKeisanRec.TEKIN_LEN.Value, yukaKeisanRec.TEI_LEN.Value);
            // 所要定尺本数
            yukaKeisanRec.TGT_LEN = getCalShukinTgtLen(14, yukaKeisanRec.TGT_KASHO, yukaKeisanRec.ZAI_CD, yukaKeisanRec.TEKIN_KEI);

            // 加工本数（加工なし）
            yukaKeisanRec.TEKIN_KASHO = sCal.iKashoNot0;
            // 作成枚数と加工本数掛け率
            yukaKeisanRec.TEKIN_BAISU = 1;
            // PC区分
            yukaKeisanRec.PC_KBN_CD = sCal.sPc;
            // PC副区分
            yukaKeisanRec.PC_KBN_CD_SUB = sCal.sPcsb;

            // Only records that passed the zero check reach this call, one call per diameter.
            setCalTetsuKeisanGasRecord(yukaKeisanRec);
        }

        #endregion

        #region ■種類2(梁肋筋)

        /// <summary>
        /// Runs the same diameter ordering twice, first for the centre bars (uUeChuobu) and then
        /// for the column-row bars (uUeChuretsu). It can emit up to four records, and each carries
        /// its row kind so the count helper can tell them apart.
        /// </summary>
        private void setShukinTypeS2()
        {
            // This name was set by setCalShukinInitData through getTekinName, so it depends on
            // which side was loaded last.
            string sTName = uTekinKeisan.sTekinName;

            #region 中央鉄筋シーケンス
            if (uUeChuobu.iKei2 == 0)
            {
                #region シーケンス処理優先度  ●通常 1段目
                setShukinTypeS2Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径);
                #endregion
            }
            else
            {
                if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                {
                    #region シーケンス処理優先度  ●通常 1段目(太い番号で設定)
                    setShukinTypeS2Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目(細い番号で設定)
                    setShukinTypeS2Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }
                else
                {
                    #region シーケンス処理優先度  ●通常 1段目(太い番号で設定)
                    setShukinTypeS2Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目(細い番号で設定)
                    setShukinTypeS2Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }
            }
            #endregion

            #region 柱列鉄筋シーケンス
            // The column-row part follows the same rules as the centre part: a slot-2 diameter of
            // 0 gives a single 大径 record, and otherwise the larger diameter goes first, with slot
            // 1 winning a tie.
            if (uUeChuretsu.iKei2 == 0)
            {
                #region シーケンス処理優先度  ●通常 1段目
                setShukinTypeS2Sb(sTName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径);
                #endregion
            }
            else
            {
                if (uUeChuretsu.iKei1 >= uUeChuretsu.iKei2)
                {
                    #region シーケンス処理優先度  ●通常 1段目
                    setShukinTypeS2Sb(sTName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目
                    setShukinTypeS2Sb(sTName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }
                else
                {
                    #region シーケンス処理優先度  ●通常 1段目
                    setShukinTypeS2Sb(sTName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目
                    setShukinTypeS2Sb(sTName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }
            }
            #endregion


        }

        /// <summary>
        /// This builder matches the S1 builder except that the row kind ePit is passed to the count
        /// helper. The material and diameter go to getCalShukinTgtKasho as received, not read back
        /// from the record.
        /// </summary>
        private void setShukinTypeS2Sb(string sTName, string sZai, int? iKei, eCT_FLG ePit, eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS)
        {
            UdtKeisan yukaKeisanRec = getYukaKeisanRrecord();
            yukaKeisanRec.BUZAI_CD = 3;
            yukaKeisanRec.TEKIN_NM = sTName;
            yukaKeisanRec.ZAI_CD = sZai;
            yukaKeisanRec.TEKIN_KEI = iKei;
            yukaKeisanRec.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // The count comes from hontype21, which also gets the row kind (中央 or 柱列).
            yukaKeisanRec.TEKIN_HON = getCalShukinTekinHontype21(ePit, eTekinShu, eTekinDS, (int)sCal.eWsflg, eUD_FLG.上筋);
            // A zero count or diameter returns before the record is sent on.
            if (yukaKeisanRec.TEKIN_HON == 0 || yukaKeisanRec.TEKIN_KEI == 0) return;

            decimal dMinus1;
            // The record is passed by ref, so the helper may set fields on it. The code 6 matches
            // the S1 builder.
            dMinus1 = getCalShukinTeiLen(6, sZai, iKei, (int)sCal.eWsflg, ref yukaKeisanRec);

            yukaKeisanRec.TEI_LEN = CommonUtility.MRnd20(dMinus1);
            // 所要加工本数1
            yukaKeisanRec.TGT_KASHO = getCalShukinTgtKasho(16, sZai, iKei, yukaKeisanRec.TEKIN_LEN.Value, yukaKeisanRec.TEI_LEN.Value);
            // 所要定尺本数
            yukaKeisanRec.TGT_LEN = getCalShukinTgtLen(14, yukaKeisanRec.TGT_KASHO, yukaKeisanRec.ZAI_CD, yukaKeisanRec.TEKIN_KEI);
            // 加工本数（加工なし）
            yukaKeisanRec.TEKIN_KASHO = sCal.iKashoNot0;

            // 作成枚数と加工本数掛け率
            yukaKeisanRec.TEKIN_BAISU = 1;
            // PC区分
            yukaKeisanRec.PC_KBN_CD = sCal.sPc;
            // PC副区分
            yukaKeisanRec.PC_KBN_CD_SUB = sCal.sPcsb;

            // Only records with a non-zero count and diameter are handed on here.
            setCalTetsuKeisanGasRecord(yukaKeisanRec);
        }

        #endregion


        #region ■種類3(柱主筋)

        /// <summary>
        /// Reads only the centre part, with the same larger-first ordering as S1. The name comes
        /// from uTekinKeisan, as in S2.
        /// </summary>
        private void setShukinTypeS3()
        {
            string sTName = uTekinKeisan.sTekinName;

            #region 中央鉄筋シーケンス
            if (uUeChuobu.iKei2 == 0)
            {
                #region シーケンス処理優先度  ●通常 1段目
                setShukinTypeS3Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径);
                #endregion
            }
            else
            {
                if (uUeChuobu.iKei1 >= uUeChuobu.iKei2)
                {
                    #region シーケンス処理優先度  ●通常 1段目(太い番号で設定)
                    setShukinTypeS3Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目(細い番号で設定)
                    setShukinTypeS3Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }
                else
                {
                    #region シーケンス処理優先度  ●通常 1段目(太い番号で設定)
                    setShukinTypeS3Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径);
                    #endregion

                    #region シーケンス処理優先度  ●通常 2段目(細い番号で設定)
                    setShukinTypeS3Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径);
                    #endregion
                }

            }
            #endregion
        }

        /// <summary>
        /// Differs from the S1 builder in three ways: the count comes from hontype22, which also
        /// gets Y.KATA_SHIJI_KBN, and getCalShukinTeiLen gets the code 8 instead of 6.
        /// </summary>
        private void setShukinTypeS3Sb(string sTName, string sZai, int? iKei, eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS)
        {
            UdtKeisan yukaKeisanRec = getYukaKeisanRrecord();
            yukaKeisanRec.BUZAI_CD = 3;
            yukaKeisanRec.TEKIN_NM = sTName;
            yukaKeisanRec.ZAI_CD = sZai;
            yukaKeisanRec.TEKIN_KEI = iKei;

            // With dW_C fixed at 1, the length again reduces to B, rounded by MRnd20.
            yukaKeisanRec.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // As in the S1 and S2 builders, a record with a zero count or diameter is not passed
            // on.
            yukaKeisanRec.TEKIN_HON = getCalShukinTekinHontype22(eTekinShu, eTekinDS, (int)sCal.eWsflg, eUD_FLG.上筋, Y.KATA_SHIJI_KBN);
            if (yukaKeisanRec.TEKIN_HON == 0 || yukaKeisanRec.TEKIN_KEI == 0) return;

            decimal dMinus1;
            // The code 8 selects a different fixed-length rule than the 6 used by S1 and S2. The
            // record is passed by ref as in those builders.
            dMinus1 = getCalShukinTeiLen(8, sZai, iKei, (int)sCal.eWsflg, ref yukaKeisanRec);
            yukaKeisanRec.TEI_LEN = CommonUtility.MRnd20(dMinus1);
            // 所要加工本数1
            yukaKeisanRec.TGT_KASHO = getCalShukinTgtKasho(16, sZai, iKei, yukaKeisanRec.TEKIN_LEN.Value, yukaKeisanRec.TEI_LEN.Value);
            // 所要定尺本数
            yukaKeisanRec.TGT_LEN = getCalShukinTgtLen(14, yukaKeisanRec.TGT_KASHO, yukaKeisanRec.ZAI_CD, yukaKeisanRec.TEKIN_KEI);

            // 加工本数（加工なし）
            yukaKeisanRec.TEKIN_KASHO = sCal.iKashoNot0;

            // 作成枚数と加工本数掛け率
            yukaKeisanRec.TEKIN_BAISU = 1;
            // PC区分
            yukaKeisanRec.PC_KBN_CD = sCal.sPc;
            // PC副区分
            yukaKeisanRec.PC_KBN_CD_SUB = sCal.sPcsb;

            // This is reached only after the count and diameter checks above pass.
            setCalTetsuKeisanGasRecord(yukaKeisanRec);
        }

        #endregion



    }
}
