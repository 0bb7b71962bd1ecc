/*
 * Builds registration rows for miscellaneous takeoff by merging three row lists index by index,
 * and looks up drawing objects and schedule entries for the rest of the class. The CAD lookups
 * scan the cadKiso, cadRenzokuKiso, cadHashira, cadHari, cadYuka and cadKabe collections by lID
 * and are not cached. The schedule lookups match a symbol whose floor range covers the given floor
 * code, and keep every result in a per-kind dictionary, misses included. Each schedule lookup
 * returns an empty object instead of null and can add a warning to WMessageList. CalTsugiteKasho
 * derives a joint count from bar lengths and coefficients in Sansho.Tsusoku.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        #region 登録用メソッド

        #region 雑編集（比較）

        /// <summary>
        /// 雑編集（比較）
        /// 基礎リストの入力分だけでなく、鉄筋リスト、型枠リスト
        /// </summary>
        /// <param name="conList">基礎リストの情報</param>
        /// <param name="kataList">型枠リストの情報</param>
        /// <param name="tetsuList">鉄筋リストの情報</param>
        /// <param name="hiroiKey">登録用独自のROW_ID状態（null可）</param>
        /// <param name="id">配置された部材のID</param>
        /// <param name="registWork">引数が入っていたらRegistDataに詰めない</param>
        /// <returns>hiroiKey series</returns>
        private int? registZatsu(List<UdtZatsuHiroi> conList, List<UdtZatsuHiroi> kataList, List<UdtZatsuHiroi> tetsuList,
            int? hiroiKey, int? id, List<UdtZatsuHiroi> registWork = null)
        {
            // The row count is the length of the longest of the three lists, so shorter lists
            // simply stop filling their columns; e.g. conList 2, kataList 3, tetsuList 1 gives 3
            // rows: row 0 has all three groups, row 1 concrete and formwork, row 2 formwork only.
            int max = 0;

            if (max < conList.Count)
                max = conList.Count;

            if (max < kataList.Count)
                max = kataList.Count;

            if (max < tetsuList.Count)
                max = tetsuList.Count;

            for (int i = 0; i < max; i++)
            {
                UdtZatsuHiroi regist = new UdtZatsuHiroi();

                // Every generated row gets the same UPDATE_CD and the InputKbn from Sansho,
                // whichever output list it goes to.
                regist.UPDATE_CD = "I";

                regist.INPUT_KBN = Sansho.InputKbn;

                // Keys are assigned only when rows go straight into RegistData; rows collected
                // into registWork keep TORI_KEY, HIROI_KEY and HYOJI_JUN unset, and hiroiKey comes
                // back unchanged.
                if (registWork == null)
                {
                    regist.TORI_KEY = Sansho.ZatsuKeyMax.KEY;

                    // hiroiKey is incremented before use, so with hiroiKey 10 and 3 rows the keys
                    // are 11, 12, 13 and 13 is returned for the caller's next call; a null
                    // hiroiKey stays null through int? arithmetic, so every key is null and null
                    // is returned.
                    regist.HIROI_KEY = hiroiKey = hiroiKey + 1;

                    // Display order is the same number as HIROI_KEY.
                    regist.HYOJI_JUN = hiroiKey;
                }

                //基礎リスト
                if (conList.Count > i)
                {
                    // Only the concrete columns are copied from conList; its other fields,
                    // including any keys, are ignored.
                    regist.CON_KYODO_CD = conList[i].CON_KYODO_CD;
                    regist.CON_MINUS_SHIJI = conList[i].CON_MINUS_SHIJI;
                    regist.CON_TAKASA = conList[i].CON_TAKASA;
                    regist.CON_HABA = conList[i].CON_HABA;
                    regist.CON_LEN = conList[i].CON_LEN;
                    regist.CON_KASHO = conList[i].CON_KASHO;
                }

                //型枠リスト
                if (kataList.Count > i)
                {
                    regist.KATASHU_CD = kataList[i].KATASHU_CD;
                    regist.WAKU_MINUS_SHIJI = kataList[i].WAKU_MINUS_SHIJI;
                    regist.WAKU_HABA = kataList[i].WAKU_HABA;
                    regist.WAKU_HABA_SHIKI = kataList[i].WAKU_HABA_SHIKI;
                    regist.WAKU_LEN = kataList[i].WAKU_LEN;
                    regist.WAKU_LEN_SHIKI = kataList[i].WAKU_LEN_SHIKI;
                    regist.WAKU_KASHO = kataList[i].WAKU_KASHO;
                }

                //鉄筋リスト
                if (tetsuList.Count > i)
                {
                    // Only the reinforcement columns are copied from tetsuList, so its concrete
                    // and formwork fields never reach the row.
                    regist.BUZAI_SHUBETSU_KBN = tetsuList[i].BUZAI_SHUBETSU_KBN;
                    regist.TEKIN_NM = tetsuList[i].TEKIN_NM;
                    regist.SPIRAL_KBN = tetsuList[i].SPIRAL_KBN;
                    regist.TEKIN_ZAI_CD = tetsuList[i].TEKIN_ZAI_CD;
                    regist.TEKIN_KEI_1 = tetsuList[i].TEKIN_KEI_1;
                    regist.TEKIN_KEI_2 = tetsuList[i].TEKIN_KEI_2;
                    regist.TEKIN_MINUS_SHIJI = tetsuList[i].TEKIN_MINUS_SHIJI;
                    regist.TEKIN_LEN = tetsuList[i].TEKIN_LEN;
                    regist.TEKIN_LEN_SHIKI = tetsuList[i].TEKIN_LEN_SHIKI;
                    regist.TEI_LEN_SHIKI = tetsuList[i].TEI_LEN_SHIKI;
                    regist.TGT_LEN_SHIKI = tetsuList[i].TGT_LEN_SHIKI;
                    regist.TGT_KASHO = tetsuList[i].TGT_KASHO;
                    regist.HON = tetsuList[i].HON;
                    regist.HON_CALC_LEN = tetsuList[i].HON_CALC_LEN;
                    regist.HON_CALC_PITCH = tetsuList[i].HON_CALC_PITCH;
                    regist.KASHO = tetsuList[i].KASHO;
                }                

                // Only the first generated row carries the placed member's id; every later row
                // leaves ID unset.
                if (i == 0)
                {
                    regist.ID = id;
                }

                // The optional registWork list takes the rows instead of RegistData.ZatsuHiroi,
                // never both.
                if (registWork != null)
                {
                    registWork.Add(regist);
                }
                else
                {
                    RegistData.ZatsuHiroi.Add(regist);
                }
            }
            return hiroiKey;
        }

        #endregion

        #region シーク

        /// <summary>
        /// cad情報の検索
        /// </summary>
        /// <param name="id">cad配置情報のId</param>
        /// <returns>cadObject</returns>
        private CFnd serchCadKiso(int id)
        {
            // Returns null when no placed footing has this lID and the first one in collection
            // order when several do; the sibling CAD lookups below behave the same way.
            CFnd cad = cadKiso.Where(x => x.lID == id).FirstOrDefault();

            return cad;
        }

        /// <summary>
        /// cad情報の検索
        /// </summary>
        /// <param name="id">cad配置情報のId</param>
        /// <returns>cadObject</returns>
        private CAFnd serchCadRenzokuKiso(int id)
        {
            CAFnd cad = cadRenzokuKiso.Where(x => x.lID == id).FirstOrDefault();

            return cad;
        }

        private CPlr serchCadHashira(int id)
        {
            CPlr cad = cadHashira.Where(x => x.lID == id).FirstOrDefault();

            return cad;
        }

        private CBm serchCadHari(int id)
        {
            CBm cad = cadHari.Where(x => x.lID == id).FirstOrDefault();

            return cad;
        }

        private CFlr serchCadYuka(int id)
        {
            // Only floor objects whose cSpType is "S" are considered, so an object of another type
            // sharing the lID is never returned.
            CFlr cad = cadYuka.Where(x => x.cSpType == "S" && x.lID == id).FirstOrDefault();//壁との同一番ナンバーを避けるため。

            return cad;
        }

        private CWl serchCadKabe(int id)
        {
            CWl cad = cadKabe.Where(x => x.lID == id).FirstOrDefault();

            return cad;
        }

        /// <summary>
        /// 連続基礎情報の検索（デフォルトは計算書の連続基礎情報）
        /// </summary>
        /// <param name="kigo">記号</param>
        /// <param name="kaiCd">階コード</param>
        /// <param name="outPutErrFlg">見つからない場合にワーニングを出すか</param>
        /// <returns>リスト情報</returns>
        private UdtRenzokuKisoList serchRenzokuKisoList(string kigo, string kaiCd, bool outPutErrFlg = true)
        {
            UdtRenzokuKisoList data;
            // The cache key joins symbol and floor code with a colon, so each pair is searched at
            // most once.
            string dicKey = kigo + ":" + kaiCd;

            if (renzokuKisoListDic.ContainsKey(dicKey))
            {
                data = renzokuKisoListDic[dicKey];
            }
            else
            {
                // A row matches when its KIGO is equal and the floor falls inside its range
                // inclusively, with a null KAI_CD_E treating the range as the single start floor;
                // e.g. start seq 2 and end seq 4 match floor seq 2, 3 or 4 but not 5. The first
                // match in list order wins.
                data = Sansho.RenzokuKisoList.Where(x => x.KIGO == kigo && serchSuichokuKaiSeq(x.KAI_CD_S) <= serchSuichokuKaiSeq(kaiCd) && !(serchSuichokuKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuichokuKaiSeq(kaiCd))).FirstOrDefault();

                // 検索結果Dictionary登録
                renzokuKisoListDic.Add(dicKey, data);

                if (data == null)
                {
                    //見つからなかったらワーニング
                    // 出力フラグが必要
                    if (outPutErrFlg) WMessageList.Add(String.Format(Resource.Display.MSG_NO_LIST_RENZOKUKISO, kigo, kaiCd));
                }
            }

            // Callers never get null: a miss yields a new empty object on every call, while a hit
            // returns the same cached instance each time.
            return data ?? new UdtRenzokuKisoList();
        }

        /// <summary>
        /// 柱リスト情報の検索
        /// </summary>
        /// <param name="kigo">記号</param>
        /// <param name="kaiCd">階コード</param>
        /// <param name="outPutErrFlg">見つからない場合にワーニングを出すか</param>
        /// <returns>リスト情報</returns>
        private UdtHashiraList serchHashiraList(string kigo, string kaiCd, bool outPutErrFlg = true)
        {
            UdtHashiraList data;
            string dicKey = kigo + ":" + kaiCd;

            if (hashiraListDic.ContainsKey(dicKey))
            {
                data = hashiraListDic[dicKey];
            }
            else
            {
                // Same inclusive floor-range match as the footing search, using
                // serchSuichokuKaiSeq for floor order.
                data = Sansho.HashiraList.Where(x => x.KIGO == kigo && serchSuichokuKaiSeq(x.KAI_CD_S) <= serchSuichokuKaiSeq(kaiCd) && !(serchSuichokuKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuichokuKaiSeq(kaiCd))).FirstOrDefault();

                // 検索結果Dictionary登録
                hashiraListDic.Add(dicKey, data);

                if (data == null)
                {
                    //見つからなかったらワーニング
                    // 出力フラグが必要
                    if (outPutErrFlg) WMessageList.Add(String.Format(Resource.Display.MSG_NO_LIST_HASHIRA, kigo, kaiCd));
                }
            }

            return data ?? new UdtHashiraList();
        }

        /// <summary>
        /// 梁リスト情報の検索
        /// </summary>
        /// <param name="bui">部位</param>
        /// <param name="kigo">記号</param>
        /// <param name="kaiCd">階コード</param>
        /// <param name="outPutErrFlg">見つからない場合にワーニングを出すか</param>
        /// <returns>リスト情報</returns>
        private UdtHariList serchHariList(string bui, string kigo, string kaiCd, bool outPutErrFlg = true)
        {
            UdtHariList data;
            // The key also includes the part code, because beam entries differ by part as well as
            // symbol and floor.
            string dicKey = bui + ":" + kigo + ":" + kaiCd;

            if (hariListDic.ContainsKey(dicKey))
            {
                data = hariListDic[dicKey];
            }
            else
            {
                // A null BUI_MOJI counts as an empty string and stored values are trimmed, but bui
                // itself is compared as given. Floor order here comes from serchSuiheiKaiSeq
                // rather than serchSuichokuKaiSeq.
                data = Sansho.HariList.Where(x => (x.BUI_MOJI ?? string.Empty).Trim() == bui && x.KIGO == kigo && serchSuiheiKaiSeq(x.KAI_CD_S) <= serchSuiheiKaiSeq(kaiCd) && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuiheiKaiSeq(kaiCd))).FirstOrDefault();

                // 検索結果Dictionary登録
                hariListDic.Add(dicKey, data);

                if (data == null)
                {
                    //見つからなかったらワーニング
                    // 出力フラグが必要
                    if (outPutErrFlg) WMessageList.Add(String.Format(Resource.Display.MSG_NO_LIST_HARI, bui, kigo, kaiCd));
                }
            }
            return data ?? new UdtHariList();
        }

        /// <summary>
        /// 床リスト情報の検索
        /// </summary>
        /// <param name="bui">部位</param>
        /// <param name="kigo">記号</param>
        /// <param name="kaiCd">階コード</param>
        /// <param name="outPutErrFlg">見つからない場合にワーニングを出すか</param>
        /// <returns>リスト情報</returns>
        private UdtYukaList serchYukaList(string bui, string kigo, string kaiCd, bool outPutErrFlg = true)
        {
            UdtYukaList data;
            string dicKey = bui + ":" + kigo + ":" + kaiCd;

            if (yukaListDic.ContainsKey(dicKey))
            {
                data = yukaListDic[dicKey];
            }
            else
            {
                // A null BUI_MOJI counts as the SLAB_OR_DUCT code, so rows without a part code
                // match only when bui is that code's string.
                data = Sansho.YukaList.Where(x => (x.BUI_MOJI ?? RcDBValueConstant.BUI_CD.SLAB_OR_DUCT.ToString()).Trim() == bui && x.KIGO == kigo && serchSuiheiKaiSeq(x.KAI_CD_S) <= serchSuiheiKaiSeq(kaiCd) && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuiheiKaiSeq(kaiCd))).FirstOrDefault();

                // When the floor's sequence is 1 and nothing matched, the search is repeated as if
                // the floor had sequence 2.
                if (data == null && serchSuiheiKaiSeq(kaiCd) == 1)
                {//床の126は中中しかないので、BM残りと同じく1-2を検索する
                    data = Sansho.YukaList.Where(x => (x.BUI_MOJI ?? RcDBValueConstant.BUI_CD.SLAB_OR_DUCT.ToString()).Trim() == bui && x.KIGO == kigo && serchSuiheiKaiSeq(x.KAI_CD_S) <= 2 && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < 2)).FirstOrDefault();
                }

                // -> 見つからない場合、床範囲リストあったら、それから取れるようにする
                //（1件しか返さない、床リストのみ当たらない）
                if (data == null && Sansho.YukaHanyoList.Any())
                {
                    UdtYukaHanyoList hanyoList = null;
                    hanyoList = Sansho.YukaHanyoList.Where(x => (x.BUI_MOJI ?? RcDBValueConstant.BUI_CD.SLAB_OR_DUCT.ToString()).Trim() == bui
                                                                  && x.KIGO == kigo
                                                                  && serchSuiheiKaiSeq(x.KAI_CD_S) <= serchSuiheiKaiSeq(kaiCd) 
                                                                  && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuiheiKaiSeq(kaiCd))).FirstOrDefault();
                    if (hanyoList != null)
                    {
                        data = new UdtYukaList();
                        yukaHanyoList2YukaList(hanyoList, data);
                    }
                    else
                    {
                        // The range list gets the same sequence-1 to sequence-2 retry as the floor
                        // list.
                        if (serchSuiheiKaiSeq(kaiCd) == 1)
                        {
                            hanyoList = Sansho.YukaHanyoList.Where(x => (x.BUI_MOJI ?? RcDBValueConstant.BUI_CD.SLAB_OR_DUCT.ToString()).Trim() == bui
                                                                          && x.KIGO == kigo
                                                                          && serchSuiheiKaiSeq(x.KAI_CD_S) <= 2
                                                                          && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < 2)).FirstOrDefault();
                        }
                        if (hanyoList != null)
                        {
                            data = new UdtYukaList();
                            yukaHanyoList2YukaList(hanyoList, data);
                        }
                    }
                }

                // 検索結果Dictionary登録
                yukaListDic.Add(dicKey, data);

                if (data == null)
                {
                    //見つからなかったらワーニング
                    // 出力フラグが必要
                    if (outPutErrFlg) WMessageList.Add(String.Format(Resource.Display.MSG_NO_LIST_YUKA, bui, kigo, kaiCd));
                }
            }
            return data ?? new UdtYukaList();
        }
        /// <summary>
        /// Copies the shared fields one by one into output; any other UdtYukaList field keeps the
        /// value it had.
        /// </summary>
        private void yukaHanyoList2YukaList(UdtYukaHanyoList input, UdtYukaList output)
        {
            output.KEY = input.KEY;
            output.HYOJI_JUN = input.HYOJI_JUN;
            output.ROW_COLOR = input.ROW_COLOR;
            output.KIGO = input.KIGO;
            output.KAI_CD_S = input.KAI_CD_S;
            output.KAI_CD_E = input.KAI_CD_E;
            output.MEMO = input.MEMO;
            output.CON_KYODO_CD = input.CON_KYODO_CD;
            output.KATASHU_CD = input.KATASHU_CD;
            output.SHUKEI_BUI_MOJI = input.SHUKEI_BUI_MOJI;
            output.KIGO_PRINT_FLG = input.KIGO_PRINT_FLG;
            output.BUI_MOJI = input.BUI_MOJI;
            output.ATSU = input.ATSU;
            output.KATA_SHIJI_KBN = input.KATA_SHIJI_KBN;
            output.SEQ = input.SEQ;
        }

        /// <summary>
        /// ボイドリスト情報の検索
        /// </summary>
        /// <param name="kigo">記号</param>
        /// <param name="kaiCd">階コード</param>
        /// <param name="outPutErrFlg">見つからない場合にワーニングを出すか</param>
        /// <returns>リスト情報</returns>
        private UdtVoidList serchVoidList(string kigo, string kaiCd, bool outPutErrFlg = true)
        {
            UdtVoidList data;
            string dicKey = kigo + ":" + kaiCd;

            if (voidListDic.ContainsKey(dicKey))
            {
                data = voidListDic[dicKey];
            }
            else
            {
                // Voids use the horizontal floor order and the same sequence-1 to sequence-2 retry
                // as floors, but have no range-list fallback.
                data = Sansho.VoidList.Where(x => x.KIGO == kigo && serchSuiheiKaiSeq(x.KAI_CD_S) <= serchSuiheiKaiSeq(kaiCd) && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuiheiKaiSeq(kaiCd))).FirstOrDefault();

                if (data == null && serchSuiheiKaiSeq(kaiCd) == 1)
                {
                    data = Sansho.VoidList.Where(x => x.KIGO == kigo && serchSuiheiKaiSeq(x.KAI_CD_S) <= 2 && !(serchSuiheiKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < 2)).FirstOrDefault();
                }
                // 検索結果Dictionary登録
                voidListDic.Add(dicKey, data);

                if (data == null)
                {
                    //見つからなかったらワーニング
                    // 出力フラグが必要
                    if (outPutErrFlg) WMessageList.Add(String.Format(Resource.Display.MSG_NO_LIST_VOID, kigo, kaiCd));
                }
            }
            return data ?? new UdtVoidList();
        }

        private UdtChikakabeList serchChikakabeListList(string kigo, string kaiCd, bool outPutErrFlg = true)
        {
            UdtChikakabeList data;
            string dicKey = kigo + ":" + kaiCd;

            if (chikakabeListDic.ContainsKey(dicKey))
            {
                data = chikakabeListDic[dicKey];
            }
            else
            {
                // Same inclusive floor-range match as the footing and column searches, using
                // serchSuichokuKaiSeq.
                data = Sansho.ChikakabeList.Where(x => x.KIGO == kigo && serchSuichokuKaiSeq(x.KAI_CD_S) <= serchSuichokuKaiSeq(kaiCd) && !(serchSuichokuKaiSeq(x.KAI_CD_E ?? x.KAI_CD_S) < serchSuichokuKaiSeq(kaiCd))).FirstOrDefault();

                // 検索結果Dictionary登録
                chikakabeListDic.Add(dicKey, data);

                if (data == null)
                {
                    //見つからなかったらワーニング
                    // 出力フラグが必要
                    if (outPutErrFlg) WMessageList.Add(String.Format(Resource.Display.MSG_NO_LIST_CHIKAKABE, kigo, kaiCd));
                }
            }
            return data ?? new UdtChikakabeList();
        }

        #endregion

        #region 算出結果を返すメソッドなど
        /// <summary>
        /// 継手かしょ数
        /// </summary>
        protected decimal CalTsugiteKasho(int tekinKei, decimal tekinNagasa, decimal teichakuNagasa)
        {
            // The count is the sum of the two lengths divided by a coefficient, rounded by
            // M_Round2; it stays 0 when the chosen coefficient is null or zero, which also avoids
            // division by zero.
            decimal kasho = 0m;
            decimal orign = tekinNagasa + teichakuNagasa;
            decimal keisu;

            // 鉄筋径<= 第１径比較数値
            if (Sansho.Tsusoku.TEKIN_TGT_CONF_KEISU_1 >= tekinKei && Sansho.Tsusoku.TEKIN_TGT_CONF_KEISU_1.HasValue)
            {
                keisu = Sansho.Tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0m;
                if (keisu != 0m)
                {
                    // e.g. tekinNagasa 5000 and teichakuNagasa 800 give 5800, which is divided by
                    // the coefficient before rounding.
                    kasho = orign / keisu;
                    kasho = CommonUtility.M_Round2(kasho, 0, 2);   //四捨五入 桁数
                }
            }
            else
            {
                keisu = Sansho.Tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0m;
                if (keisu != 0m)
                {
                    kasho = orign / keisu;
                    kasho = CommonUtility.M_Round2(kasho, 0, 2);   //四捨五入 桁数
                }
            }

            return kasho;
        }
        #endregion
        #endregion
    }
}
