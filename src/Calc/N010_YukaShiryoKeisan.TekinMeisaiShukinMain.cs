/*
 * Groups floor rebar detail rows into per-location calculation records and chooses how main bars
 * are set up for each slab kind. setAddTekinMeisaiToYSKisan filters and removes duplicates from
 * keisanYukaShiryoTekinMeisai, then walks the sorted rows and adds each to the shared lstYST2
 * through setCalYSTotal2. When a group ends it builds one record with setTekinMeisaiToYSKisan,
 * which reads lstYST2, and appends that record to keisanYukaShiryoKeisan. lstYST2 must be cleared
 * between groups. setShukinMain prepares the short side and then the long side with
 * calTekinInitData, running a per-type routine after each, all working on one recYLall passed by
 * ref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄骨数量の明細毎に、鉄骨忌数量計算テーブルに鉄骨明細値を追加する処理
        /// </summary>
        /// <param name="recY"></param>
        /// <param name="recInitYSKeisan"></param>
        private void setAddTekinMeisaiToYSKisan(_typYhlPrc recY, UdtYukaShiryoKeisan recInitYSKeisan)
        {
            List<UdtYukaShiryoTekinMeisai> keisanYukaShiryoTekinMeisai;

            // Grouping on every listed field and taking First collapses rows that are equal in all
            // those fields into one. The filter keeps rows whose BUI_CD and KIGO match recY, whose
            // KAI_SEQ_S lies in iChkKai1S..iChkKai1, and whose KAI_SEQ_E lies in
            // iChkKai2S..iChkKai2, with both ends inclusive. A null KAI_SEQ_S fails these lifted
            // comparisons, so that row is dropped. The sort puts rows of one
            // BUI_CD/KIGO/KAI_SEQ_S/KAI_SEQ_E group next to each other, ordered by TEKIN_KEI, and
            // the boundary test in the loop depends on this.
            keisanYukaShiryoTekinMeisai = this.keisanYukaShiryoTekinMeisai.GroupBy(G => new { G.BUI_CD, G.KIGO, G.KAI_SEQ_S, G.KAI_SEQ_E, G.EDABAN, G.TEKIN_NM, G.TEKIN_TYPE, G.ZAI_CD, G.TEKIN_KEI, G.TEKIN_TOTAL_LEN, G.TEKIN_HON, G.TEKIN_TOTAL_SURYO, G.TEIJAKU_KANSAN_LEN, G.TEKIN_LEN, G.TEI_LEN, G.TGT_LEN, G.TGT_KASHO }).Select(S => S.First()).Where(X => X.BUI_CD == recY.iChkBuiCd && X.KIGO == recY.sChkKigo && recY.iChkKai1S <= X.KAI_SEQ_S && X.KAI_SEQ_S <= recY.iChkKai1 && recY.iChkKai2S <= X.KAI_SEQ_E && X.KAI_SEQ_E <= recY.iChkKai2).OrderBy(L => L.BUI_CD).ThenBy(L => L.KIGO).ThenBy(L => L.KAI_SEQ_S).ThenBy(L => L.KAI_SEQ_E).ThenBy(L => L.TEKIN_KEI).ToList();

            // With no matching rows nothing is added, and lstYST2 is left as it was.
            if (keisanYukaShiryoTekinMeisai.Count() > 0)
            {
                int iTekimeisaiAll = keisanYukaShiryoTekinMeisai.Count();
                int? iCalTBuiCd;    //部位コード
                string sCalTKigo;   //記号
                int? iCalTKaiSeq1;  //比較元始
                int? iCalTKaiSeq2;  //比較元終

                //計算用鉄筋テーブルクリア
                lstYST2.Clear();

                // Example with sorted keys A, A, B. Row 0 goes into lstYST2 and the next row has
                // the same key, so the loop goes on. Row 1 goes in and the next key differs, so
                // one record is built from 2 entries and the table is cleared. Row 2 goes in, is
                // the last row, and gives a second record from 1 entry.
                for (int iTekimeisai = 0; iTekimeisai < iTekimeisaiAll; iTekimeisai++)
                {
                    iCalTBuiCd = keisanYukaShiryoTekinMeisai[iTekimeisai].BUI_CD;      //部位コードの取得
                    sCalTKigo = keisanYukaShiryoTekinMeisai[iTekimeisai].KIGO;         //記号の取得
                    iCalTKaiSeq1 = keisanYukaShiryoTekinMeisai[iTekimeisai].KAI_SEQ_S; //始階の取得
                    iCalTKaiSeq2 = keisanYukaShiryoTekinMeisai[iTekimeisai].KAI_SEQ_E; //終階の取得

                    //計算用鉄筋テーブルに1工区1鉄筋を登録
                    setCalYSTotal2(keisanYukaShiryoTekinMeisai[iTekimeisai]);

                    //次が対象内かのチェック
                    int iNextTekimeisai = iTekimeisai + 1;
                    // True when the current row is the last one of its group, which means a record
                    // must be built now.
                    bool bNextFlg = false;

                    //次の明細データがないなら対象内ではない
                    if (iNextTekimeisai >= iTekimeisaiAll)
                    {
                        bNextFlg = true;
                    }
                    else if (iCalTBuiCd == keisanYukaShiryoTekinMeisai[iNextTekimeisai].BUI_CD &&
                            sCalTKigo == keisanYukaShiryoTekinMeisai[iNextTekimeisai].KIGO &&
                            iCalTKaiSeq1 == keisanYukaShiryoTekinMeisai[iNextTekimeisai].KAI_SEQ_S &&
                            iCalTKaiSeq2 == keisanYukaShiryoTekinMeisai[iNextTekimeisai].KAI_SEQ_E)
                    {
                        //次も対象内なら何も行わない
                    }
                    else
                    {
                        //次が対象外なら、登録から次へ
                        bNextFlg = true;
                    }
                    if (bNextFlg)
                    {
                        // Only BUI_CD, KIGO, KAI_SEQ_S and KAI_SEQ_E of the passed row are read to
                        // fill the record. These are equal across the group, so the last row
                        // stands for all of it. The bar data itself comes from lstYST2.
                        UdtYukaShiryoKeisan recTST = setTekinMeisaiToYSKisan(keisanYukaShiryoTekinMeisai[iTekimeisai], recInitYSKeisan);
                        keisanYukaShiryoKeisan.Add(recTST);

                        //計算用鉄筋テーブルクリア
                        lstYST2.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 鉄骨数量テーブル消込.ｺﾝｸﾘｰﾄ工区コードの取得
        /// </summary>
        /// <param name="recYTM">鉄骨数量テーブルレコード</param>
        /// <returns>鉄骨数量テーブル消込.ｺﾝｸﾘｰﾄ工区コード</returns>
        private string getYSKeisanConKyodoCd(UdtYukaShiryoTekinMeisai recYTM)
        {
            string rtnConKyodoCd = "";

            //取得件数の判定
            List<_typYhlwk> lstSelYHﾜｰｸ;
            // Finds work rows with the same four keys as the detail row. When several match, the
            // first one in list order gives the code.
            lstSelYHﾜｰｸ = listYHﾜｰｸ.Where(L => L.iBuiCd == recYTM.BUI_CD && L.KIGO == recYTM.KIGO &&
                                       L.iKaiSeq1 == recYTM.KAI_SEQ_S && L.iKaiSeq2 == recYTM.KAI_SEQ_E).ToList();

            if (lstSelYHﾜｰｸ.Count() > 0)
            {
                rtnConKyodoCd = lstSelYHﾜｰｸ[0].CON_KYODO_CD;
            }
            else
            {
                // No work row matched, so the code is computed from the start floor, with a null
                // KAI_SEQ_S treated as 0.
                rtnConKyodoCd = getCalConC((recYTM.KAI_SEQ_S ?? 0), 1);//ｺﾝｸﾘｰﾄ工区コードを求める
            }
            return rtnConKyodoCd;
        }

        /// <summary>
        /// Does the same lookup as getYSKeisanConKyodoCd but writes into the record. On a match it
        /// also sets SHUKEI_BUI_CD from the work row's SHUKEI_BUI_MOJI. On the fallback
        /// SHUKEI_BUI_CD is not touched and keeps the value copied from the initial record.
        /// </summary>
        private void setYSKeisanConKyodoCd(UdtYukaShiryoTekinMeisai recYTM, ref UdtYukaShiryoKeisan recYSKeisan)
        {

            //取得件数の判定
            List<_typYhlwk> lstSelYHﾜｰｸ;
            lstSelYHﾜｰｸ = listYHﾜｰｸ.Where(L => L.iBuiCd == recYTM.BUI_CD && L.KIGO == recYTM.KIGO &&
                                       L.iKaiSeq1 == recYTM.KAI_SEQ_S && L.iKaiSeq2 == recYTM.KAI_SEQ_E).ToList();

            if (lstSelYHﾜｰｸ.Count() > 0)
            {
                recYSKeisan.CON_KYODO_CD = lstSelYHﾜｰｸ[0].CON_KYODO_CD;
                recYSKeisan.SHUKEI_BUI_CD = GetBuicharToCode(lstSelYHﾜｰｸ[0].SHUKEI_BUI_MOJI);
            }
            else
            {
                recYSKeisan.CON_KYODO_CD = getCalConC((recYTM.KAI_SEQ_S ?? 0), 1);//ｺﾝｸﾘｰﾄ工区コードを求める
            }
        }
        
        /// <summary>
        /// 鉄骨数量テーブルの1行を鉄骨忌数量計算テーブルにデータを設定する処理
        /// </summary>
        /// <param name="recYTM"></param>
        /// <param name="recInitYSKeisan"></param>
        /// <returns></returns>
        private UdtYukaShiryoKeisan setTekinMeisaiToYSKisan(UdtYukaShiryoTekinMeisai recYTM, UdtYukaShiryoKeisan recInitYSKeisan)
        {

            // The record is built on the value DeepCopy returns. The loop above passes the same
            // recInitYSKeisan for every group.
            UdtYukaShiryoKeisan recYSKeisan = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(recInitYSKeisan);

            recYSKeisan.BUI_CD = recYTM.BUI_CD;
            recYSKeisan.KIGO = recYTM.KIGO;
            recYSKeisan.KAI_SEQ_S = recYTM.KAI_SEQ_S;
            recYSKeisan.KAI_SEQ_E = recYTM.KAI_SEQ_E;

            // Runs after the keys are set. The lookup itself uses recYTM, not the record.
            setYSKeisanConKyodoCd(recYTM, ref recYSKeisan);
            //計算用鉄筋テーブル
            int iCalYSTotalCounter = lstYST2.Count();
            _typCalYST[] recYST = lstYST2.ToArray();
            
            for (int iCalYSTotal = 0; iCalYSTotal < iCalYSTotalCounter; iCalYSTotal++)
            {
                // dShiryo comes from the record's UCHI_MENSEKI, taken from the initial record, and
                // the entry's dTotalSuryo. The index is passed on with it, so the position of each
                // entry matters. That position follows the order rows were added, which is
                // ascending TEKIN_KEI within the group.
                recYST[iCalYSTotal].dShiryo = getCalTekinShiryo(recYSKeisan.UCHI_MENSEKI, recYST[iCalYSTotal].dTotalSuryo);
                setYSKeisanTekinType(iCalYSTotal, recYST[iCalYSTotal], ref recYSKeisan);
            }
            // These fixed values are written after the loop, so they replace whatever the initial
            // record or setYSKeisanTekinType put in these fields.
            recYSKeisan.YUKA_SHUBETSU_KBN = "1";
            recYSKeisan.KAKARI_METER = 0;
            recYSKeisan.DECK_GEN_ATSU_METER = 0;
            recYSKeisan.OMNIA_ATSU_METER = 0;
            recYSKeisan.KATA_SHIJI_KBN = "";
            recYSKeisan.KATA_UWA_TEI_LEN_SHIKI = "0";

            return recYSKeisan;
        }

        /// <summary>
        /// 鉄骨数量計算集計処理　メイン
        /// </summary>
        /// <param name="recYLall"></param>
        private void setYSTekinMain(ref _typYLall recYLall)
        {
            ////主筋設定処理
            setShukinMain(ref recYLall);

            ////トラス筋・ハビットメッシュ筋設定処理
            setTrussAndHabadomeData(ref recYLall);

            ////型持補強筋設定処理
            setKatamochiHokyokinData(ref recYLall);

            ////受筋設定処理
            setUkekinData(ref recYLall);

            ////スラブ端部はんち筋７号筋
            setSlabHanchiNanamekinData(ref recYLall);

            ////スラブ端部はんち筋繋ぎ筋
            setSlabHanchiTunagikinData(ref recYLall);

            ////鉄骨用鉄筋他の計算
            calTetsuOther(ref recYLall);
        }
        /// <summary>
        /// 主筋設定処理　メイン
        /// </summary>
        /// <param name="recYLall"></param>
        private void setShukinMain(ref _typYLall recYLall)
        {
            // Only S, W, E and B are handled. Any other value matches no case, and no main bars
            // are set.
            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(recYLall.uYLI.SWE_KBN))
            {
                // For every kind the short side is prepared first and its routine runs, then the
                // long side is prepared and the same routine runs again. Each routine call
                // therefore works on the side prepared just before it.
                case "S":
                    //短辺の設定
                    calTekinInitData(eTC_FLG.短辺, ref recYLall);
                    //片袖・ひげ片袖
                    setShukinSingleMain(ref recYLall);
                    //長辺の設定
                    calTekinInitData(eTC_FLG.長辺, ref recYLall);
                    //片袖・ひげ片袖
                    setShukinSingleMain(ref recYLall);
                    break;

                case "W":
                    //短辺の設定
                    calTekinInitData(eTC_FLG.短辺, ref recYLall);
                    //両袖
                    setShukinDoubleMain(ref recYLall);
                    //長辺の設定
                    calTekinInitData(eTC_FLG.長辺, ref recYLall);
                    //両袖
                    setShukinDoubleMain(ref recYLall);
                    break;

                case "E":
                // E and B share one handling through setCalShukinBntData.
                case "B":
                    //短辺の設定
                    calTekinInitData(eTC_FLG.短辺, ref recYLall);
                    setCalShukinBntData(ref recYLall);
                    //長辺の設定
                    calTekinInitData(eTC_FLG.長辺, ref recYLall);
                    setCalShukinBntData(ref recYLall);
                    break;
            }
        }

        /// <summary>
        /// 主筋の片袖、ひげ片袖設定処理　メイン
        /// </summary>
        /// <param name="recYLall"></param>
        private void setShukinSingleMain(ref _typYLall recYLall)
        {
            //型式による振り分け
            switch (recYLall.uYLI.KATA_SHIJI_KBN)
            {
                //片袖
                case "0":
                    // Only "0" takes this branch. Any other KATA_SHIJI_KBN, null included, goes to
                    // the default branch.
                    if (recYLall.uWS.uUeChuretsu.iKei1 == 0)
                    {
                        //中筋1種類、上筋1種類、上端筋無し
                        setShukinTypeS1(ref recYLall);
                    }
                    else
                    {
                        //中筋1種類、上筋1種類、上端筋有り
                        setShukinTypeS2(ref recYLall);
                    }
                    break;

                //ひげ片袖
                default:
                    // The default branch also decides by uUeChuretsu.iKei1. Zero selects S3; any
                    // other value selects S4.
                    if (recYLall.uWS.uUeChuretsu.iKei1 == 0)
                    {
                        //中筋1種類、下筋1種類、下端筋無し
                        setShukinTypeS3(ref recYLall);
                    }
                    else
                    {
                        //中筋1種類、下筋1種類、下端筋有り
                        setShukinTypeS4(ref recYLall);
                    }
                    break;
            }
        }

        /// <summary>
        /// 主筋・中筋1種類、上筋1種類、上端筋無しの設定処理
        /// </summary>
        /// <param name="recYLall"></param>
        private void setShukinTypeS1(ref _typYLall recYLall)
        {
            // The name here comes from getTetsuUeShukinName, using iTanChoFlg. S2 and S3 use
            // uWS.sTekinName instead.
            string sTekinName_Joe = getTetsuUeShukinName(recYLall.uWS.iTanChoFlg);

            // An iKei2 of 0 means there is only one diameter, so the call uses sZai1/iKei1 tagged
            // as the large diameter.
            if (recYLall.uWS.uUeChuo.iKei2 == 0)
            {
                //径が1種類
                setShukinTypeS1Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                  eTKN_KEI.径が1種類, eTKN_KEI.大径, ref recYLall);
            }
            else
            {
                // With two diameters, the larger one is always sent first with the large tag.
                // Example: iKei1 = 13 and iKei2 = 16 fail this test, so sZai2/16 goes first as
                // large and sZai1/13 second as small. When the diameters are equal, iKei1 is
                // treated as the large one.
                if (recYLall.uWS.uUeChuo.iKei1 >= recYLall.uWS.uUeChuo.iKei2)
                {
                    //径が2種類,大径
                    setShukinTypeS1Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                      eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                    //径が2種類,小径
                    setShukinTypeS1Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2,
                                      eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
                }
                else
                {
                    //径が2種類,大径
                    setShukinTypeS1Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2,
                                      eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                    //径が2種類,小径
                    setShukinTypeS1Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                      eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
                }
            }
        }

        /// <summary>
        /// 主筋・中筋1種類、上筋1種類、上端筋ありの設定処理
        /// </summary>
        /// <param name="recYLall"></param>
        private void setShukinTypeS2(ref _typYLall recYLall)
        {
            // The bar name comes straight from uWS.sTekinName and is used for both the center and
            // the column-strip calls below.
            string sTekinName_Joe = recYLall.uWS.sTekinName;

            // The center values are handled first, using the same one-or-two-diameter rule as S1,
            // with the larger diameter always sent before the smaller.
            if (recYLall.uWS.uUeChuo.iKei2 == 0)
            {
                //径が1種類
                setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                  eTC_TYPE.中央, eTKN_KEI.径が1種類, eTKN_KEI.大径, ref recYLall);
            }
            else if (recYLall.uWS.uUeChuo.iKei1 >= recYLall.uWS.uUeChuo.iKei2)
            {
                //径が2種類,大径
                setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                  eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                //径が2種類,小径
                setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2,
                                  eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
            }
            else
            {
                //径が2種類,大径
                setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2,
                                  eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                //径が2種類,小径
                setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                  eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
            }

            // The column-strip values are then handled the same way, with their own iKei1/iKei2
            // pair. This second pass runs whatever the center values were.
            if (recYLall.uWS.uUeChuretsu.iKei2 == 0)
            {
                //径が1種類
                setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuretsu.sZai1, recYLall.uWS.uUeChuretsu.iKei1,
                                  eTC_TYPE.柱列, eTKN_KEI.径が1種類, eTKN_KEI.大径, ref recYLall);
            }
            else
            {
                // The larger column-strip diameter goes first. When the two are equal, iKei1 with
                // sZai1 is taken as the large one.
                if (recYLall.uWS.uUeChuretsu.iKei1 >= recYLall.uWS.uUeChuretsu.iKei2)
                {
                    //径が2種類,大径
                    setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuretsu.sZai1, recYLall.uWS.uUeChuretsu.iKei1,
                                      eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                    //径が2種類,小径
                    setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuretsu.sZai2, recYLall.uWS.uUeChuretsu.iKei2,
                                      eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
                }
                else
                {
                    //径が2種類,大径
                    setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuretsu.sZai2, recYLall.uWS.uUeChuretsu.iKei2,
                                      eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                    //径が2種類,小径
                    setShukinTypeS2Sb(sTekinName_Joe, recYLall.uWS.uUeChuretsu.sZai1, recYLall.uWS.uUeChuretsu.iKei1,
                                      eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
                }
            }
        }

        /// <summary>
        /// 主筋・中筋1種類、下筋1種類、下端筋無しの設定処理
        /// </summary>
        /// <param name="recYLall"></param>
        private void setShukinTypeS3(ref _typYLall recYLall)
        {
            // As in S2, the name is uWS.sTekinName, but the diameters are read from uUeChuo and
            // passed to setShukinTypeS3Sb.
            string sTekinName_Joe = recYLall.uWS.sTekinName;

            // An iKei2 of 0 means only one center diameter, which is sent once as the large
            // diameter.
            if (recYLall.uWS.uUeChuo.iKei2 == 0)
            {
                //径が1種類
                setShukinTypeS3Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                  eTKN_KEI.径が1種類, eTKN_KEI.大径, ref recYLall);
            }
            else
            {
                // The larger of iKei1 and iKei2 is sent first with the large tag and the other
                // follows as small, with ties going to iKei1.
                if (recYLall.uWS.uUeChuo.iKei1 >= recYLall.uWS.uUeChuo.iKei2)
                {
                    //径が2種類,大径
                    setShukinTypeS3Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                      eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                    //径が2種類,小径
                    setShukinTypeS3Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2,
                                      eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
                }
                else
                {
                    //径が2種類,大径
                    setShukinTypeS3Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2,
                                      eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);

                    //径が2種類,小径
                    setShukinTypeS3Sb(sTekinName_Joe, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1,
                                      eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
                }
            }
        }
    }
}
