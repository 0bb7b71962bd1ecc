/*
 * Builds the wall-interval ML takeoff records from one CAD wall. createKabeMashiuchi first
 * registers a miscellaneous takeoff header. It then derives the bar length from the storey height
 * minus the depth of the member joined above. For each wall side with a thickness it builds one
 * concrete entry plus vertical and horizontal bar entries, and hands all of them to registZatsu.
 * The foundation helpers count identical footings once per group, map end-type codes to letters,
 * and derive the join symbol, dimension and correction length from those letters. The last pair
 * stores and reads the largest beam length per group and storey.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using CommonUtility = K_RC_COMMON_LIB.Utility.CommonUtility;
using K_RC_SERVER.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.Constant;
using K_RC_CAD_CLIENT_LIB;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// 壁間ＭＬを作成する
        /// </summary>
        /// <param name="kabeTori">取り込んだ壁部材情報</param>
        /// <param name="kabeHiroi">拡大した壁部材情報</param>
        /// <param name="cadData">CADから取得した、壁伏図データ</param>
        private void createKabeMashiuchi(UdtKabeToriInfo kabeTori, UdtKabeHiroi kabeHiroi, CWl cadData)
        {
            #region 変数宣言

            // Subtracted from barSpace for every concrete entry. It is only reassigned by
            // registZatsu after both sides are built, so inside one call every entry subtracts 0.
            int? preConLen = 0;
            List<int> thick = new List<int>();

            #endregion

            // Blank or unparsable thicknesses become 0. The side loop below reads thick[0] and
            // thick[1], so cPlusThick is expected to hold at least two values.
            foreach (string s in cadData.CPlus.cPlusThick) thick.Add(stringToInt(s, true) ?? 0);

            //厚み
            if (thick.Where(x => x > 0).Count() > 0)
            {
                //0以上の値が入っていたら(片壁よりならどちらかしか0にならないはず・・・・・)

                #region 雑取り登録

                UdtZatsuToriInfo entityZatsuTori = new UdtZatsuToriInfo();

                // Goes with the freshly numbered key below, so the header is always registered as
                // a new record.
                entityZatsuTori.UPDATE_CD = "I";

                //新規で登録を行う（キーを振る）
                entityZatsuTori.TORI_KEY = ++Sansho.ZatsuKeyMax.KEY;
                // Both counters on Sansho.ZatsuKeyMax are pre-incremented and stay stored, so
                // successive walls get consecutive values. For example, a stored KEY of 12 gives
                // this record 13 and leaves 13 for the next call.
                entityZatsuTori.HYOJI_JUN = ++Sansho.ZatsuKeyMax.HYOJI_JUN;


                entityZatsuTori.INPUT_KBN = Sansho.InputKbn;
                entityZatsuTori.KUTAI_KBN_CD = kabeTori.KUTAI_KBN_CD;

                //「部材符号変換」がチェックされていた場合のみ
                if (Sansho.FusezuTorikomiJoken.MASHI_ZATSU_FLG ?? false)
                {
                    // With conversion on, the symbol becomes the KABE code, then the wall symbol,
                    // then "S". getStringFormat formats it to width 8 and trailing spaces are
                    // trimmed.
                    entityZatsuTori.BUI_MOJI = RcDBValueConstant.BUI_CD.KATAKABE.ToString();
                    entityZatsuTori.KIGO = (string)getStringFormat(RcDBValueConstant.BUI_CD.KABE.ToString() + (kabeTori.KIGO ?? string.Empty) + "S", 8).TrimEnd();
                }
                else
                {
                    // Without conversion, a missing part code falls back to the KASELINN code, and
                    // the symbol is just the wall symbol with "S" appended.
                    entityZatsuTori.BUI_MOJI = kabeTori.BUI_MOJI ?? RcDBValueConstant.BUI_CD.KASELINN.ToString();
                    entityZatsuTori.KIGO = (string)getStringFormat((kabeTori.KIGO ?? string.Empty) + "S", 8).TrimEnd();
                }

                //階コードは集計階コードがなければ入力階コードに
                entityZatsuTori.KAI_CD_S = kabeTori.SHUKEI_KAI_CD ?? kabeTori.KAI_CD_S;


                entityZatsuTori.TORI_NM = kabeTori.TORI_NM;
                // The CAD PC value is passed through zeroToNullToString rather than stored as a
                // raw number.
                entityZatsuTori.PC_KBN = zeroToNullToString(cadData.nPC);
                entityZatsuTori.MEMO = Display.TXT_KABE_MASHIUCHI;
                // The header is added before any detail is built. It stays registered even if no
                // bar entry is produced later.
                this.RegistData.ZatsuTori.Add(entityZatsuTori);
                #endregion

                // Storey reference data for the wall's vertical storey. Here it is used only as
                // the concrete strength fallback for the material lookup.
                UdtKaiKijun entityKaiKijun = getKaiSeqToKaiKiun(serchSuichokuKaiSeq(kabeTori.KAI_CD_S));

                //壁間ＭＬ長さ＝階高－上部結合部材寸法
                int? barSpace = kabeHiroi.KAIDAKA;

                //壁上部
                if (kabeHiroi.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.KATAJUHARI.ToString()
                    || kabeHiroi.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.KATAOIHARI.ToString()
                    || kabeHiroi.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.KATAJUOI.ToString()
                    || kabeHiroi.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.KATANEDA.ToString())
                {
                    // For the beam-type joins above, an explicit join dimension wins. Otherwise
                    // the beam depth is looked up by symbol on the horizontal storey code, with 0
                    // if it is missing. Example: KAIDAKA 3000 and HARI_SEI 600 give 2400. A null
                    // KAIDAKA keeps barSpace null.
                    if (kabeHiroi.JOIN_SUNPO_UE != null)
                    {
                        //間隔の計算
                        barSpace = barSpace - kabeHiroi.JOIN_SUNPO_UE;
                    }
                    else if (kabeHiroi.JOIN_KIGO_UE != null)
                    {
                        //間隔の計算
                        barSpace = barSpace - (serchHariList(kabeHiroi.JOIN_BUI_MOJI_UE, kabeHiroi.JOIN_KIGO_UE, suichokuKaiCdToSuiheiKaiCd(kabeTori.KAI_CD_S)).HARI_SEI ?? 0);
                    }

                }
                else if (kabeHiroi.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.KAKUSU_YUKA.ToString())
                {
                    // For a floor join, the explicit dimension wins again. Otherwise the floor
                    // thickness for that symbol is used.
                    if (kabeHiroi.JOIN_SUNPO_UE != null)
                    {
                        //間隔の計算
                        barSpace = barSpace - kabeHiroi.JOIN_SUNPO_UE;
                    }
                    else if (kabeHiroi.JOIN_KIGO_UE != null)
                    {
                        //間隔の計算
                        int? atsu = serchYukaList(kabeHiroi.JOIN_BUI_MOJI_UE, kabeHiroi.JOIN_KIGO_UE, suichokuKaiCdToSuiheiKaiCd(kabeTori.KAI_CD_S)).ATSU;
                        // If no floor row gives a thickness, the slab thickness for the same
                        // symbol from the void list is used instead.
                        if (atsu == null)
                        {
                            //同じ符号の床データで取れなかったら（スラブのため）、スラブデータから
                            atsu = serchVoidList(kabeHiroi.JOIN_KIGO_UE, suichokuKaiCdToSuiheiKaiCd(kabeTori.KAI_CD_S)).SLAB_ATSU;
                        }
                        // If neither list has a thickness, nothing is subtracted. Any other joined
                        // part type also leaves the full storey height.
                        barSpace = barSpace - (atsu ?? 0);

                    }
                }
                // mashLong collects one concrete entry per wall side and mashShort collects the
                // bar entries. registZatsu receives both, plus an empty middle list.
                List<UdtZatsuHiroi> mashLong = new List<UdtZatsuHiroi>();
                List<UdtZatsuHiroi> mashShort = new List<UdtZatsuHiroi>();

                // Index 0 and 1 select the two entries of each CPlus array, i.e. the two wall
                // sides. A side with thickness 0 produces nothing.
                for (int i = 0; i <= 1; i++)
                {
                    if (thick[i] != 0)
                    {
                        UdtZatsuHiroi entityTetsu = new UdtZatsuHiroi();
                        entityTetsu.CON_KYODO_CD = emptyToNull(cadData.cConc);
                        // The side thickness becomes the concrete height.
                        entityTetsu.CON_TAKASA = thick[i];

                        //長さが入っていたら、それをそのまま使う
                        if (!string.IsNullOrWhiteSpace(cadData.CPlus.cPlusLeng[i]))
                            entityTetsu.CON_HABA = stringToInt(cadData.CPlus.cPlusLeng[i]);
                        else if (!string.IsNullOrWhiteSpace(cadData.CPlus.cPlusDist[i]))
                        {
                            // The width is the inner dimension minus the CAD distance, clamped at
                            // 0. For example, 5000 - 1200 = 3800, while 1200 - 5000 becomes 0. An
                            // unparsable distance leaves a null width, which the clamp does not
                            // change.
                            entityTetsu.CON_HABA = (kabeHiroi.UCHI_SUNPO ?? 0) - stringToInt(cadData.CPlus.cPlusDist[i]);
                            if ((entityTetsu.CON_HABA ?? 0) < 0)
                            {
                                entityTetsu.CON_HABA = 0;
                            }
                        }
                        else
                            entityTetsu.CON_HABA = kabeHiroi.UCHI_SUNPO;

                        // Every side gets the same length here because preConLen is not updated
                        // until after the loop.
                        entityTetsu.CON_LEN = barSpace - preConLen;

                        mashLong.Add(entityTetsu);

                        // The j index selects the rebar direction (0 vertical, 1 horizontal) in
                        // the cRf and nRfUse arrays. When CAD gives no diameter for a direction
                        // and the side is thinner than the minimum thickness, that direction is
                        // skipped.
                        for (int j = 0; j <= 1; j++)
                        {
                            //最小Ｍ厚さチェック処理：CADの鉄筋径が無ければ、最小Ｍ厚さ未満のときＭ生成しない
                            if (string.IsNullOrWhiteSpace(cadData.CPlus.cRfRadi[j]))
                                if (thick[i] < (Sansho.KabeMashiuchiKijun.MIN_MASHI_ATSU ?? 0)) continue;
                            //ＲＦ使用区分が１以外の場合のみ、処理実施
                            if (cadData.CPlus.nRfUse[j] != 1)
                            {
                                // These are reset for each direction so that values from the
                                // vertical pass never leak into the horizontal one.
                                string nm = null;
                                int? keis = null;
                                string len = null;
                                string tgtLen = null;
                                int? pitch = null;
                                int? spaceLen = null;
                                int? spanLen = null;

                                int val = 0;

                                // For vertical bars, the count is spread across the width and each
                                // bar spans the length. The horizontal branch swaps the two.
                                if (j == 0)
                                {
                                    //ｊの値が0の場合⇒縦のＭ
                                    nm = Sansho.KabeMashiuchiKijun.TATEKIN_NM;
                                    keis = Sansho.KabeMashiuchiKijun.TATEKIN_KOTEI_KEI;
                                    len = Sansho.KabeMashiuchiKijun.TATEKIN_TEI_LEN_SHIKI;
                                    tgtLen = Sansho.KabeMashiuchiKijun.TATEKIN_TGT_LEN_SHIKI ?? "L1";
                                    pitch = Sansho.KabeMashiuchiKijun.TATEKIN_HON_PITCH;

                                    spaceLen = entityTetsu.CON_HABA;
                                    spanLen = entityTetsu.CON_LEN;
                                }
                                else
                                {
                                    //ｊの値が0以外の場合⇒横のＭ
                                    nm = Sansho.KabeMashiuchiKijun.YOKO_NM;
                                    keis = Sansho.KabeMashiuchiKijun.YOKO_KOTEI_KEI;
                                    len = Sansho.KabeMashiuchiKijun.YOKO_TEI_LEN_SHIKI;
                                    tgtLen = Sansho.KabeMashiuchiKijun.YOKO_TGT_LEN_SHIKI ?? "L1";
                                    pitch = Sansho.KabeMashiuchiKijun.YOKO_HON_PITCH;

                                    spaceLen = entityTetsu.CON_LEN;
                                    spanLen = entityTetsu.CON_HABA;
                                }
                                //間隔長さ÷１ⅯＲＦピッチ＋１の少数切上げの回数をＭ生成回数とする
                                decimal spaceLenMM = (decimal)(spaceLen ?? 0) / 1000;
                                // The pitch comes from CAD first, then from the master pitch, then
                                // 0. Both the spacing and the pitch are converted from mm to m
                                // before dividing.
                                decimal pitchMM = (decimal)(stringToInt(cadData.CPlus.cRfPitch[j]) ?? pitch ?? 0) / 1000;
                                if (pitchMM > 0)
                                {
                                    // The quotient is rounded up, as the comment above says, and
                                    // one is added. Example: 3850 / 200 = 19.25, which rounds to
                                    // 20 and gives 21 bars. A zero pitch leaves val at 0, so no
                                    // bar entry is made.
                                    val = (int)CommonUtility.M_Round(spaceLenMM / pitchMM, 0, 1) + 1;
                                }
                                if (val > 0)
                                {
                                    UdtZatsuHiroi entityRF = new UdtZatsuHiroi();

                                    entityRF.TEKIN_NM = nm;

                                    // A CAD diameter brings the CAD material code with it.
                                    // Otherwise the master fixed diameter is used and the material
                                    // code stays null, to be resolved below.
                                    if (!string.IsNullOrWhiteSpace(cadData.CPlus.cRfRadi[j]))
                                    {
                                        //鉄筋径がCADから取得できたら、入力ファイルの値
                                        entityRF.TEKIN_ZAI_CD = emptyToNull(cadData.CPlus.cRfTypCode[j]);
                                        entityRF.TEKIN_KEI_1 = stringToInt(cadData.CPlus.cRfRadi[j]);
                                    }
                                    else
                                    {
                                        entityRF.TEKIN_KEI_1 = keis;
                                    }

                                    // The bar length is the dimension the bars run along. This is
                                    // the length for vertical bars and the width for horizontal
                                    // ones.
                                    entityRF.TEKIN_LEN = spanLen;

                                    //まず壁Ｍ長さ記号をcadデータから取得する。
                                    entityRF.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cadData.CPlus.cRfFix[j]) ?? len);

                                    // The bar count is stored as computed, with no further
                                    // adjustment.
                                    entityRF.HON = val;

                                    //鉄筋長さ（ｍ）
                                    var lenMM = CommonUtility.MRnd20((decimal?)(entityRF.TEKIN_LEN ?? 0) / 1000);


                                    //コンクリート強度コード
                                    string conKyodo = emptyToNull(cadData.cConc) ?? entityKaiKijun.SUICHOKU_KAI_CON_KYODO_CD;

                                    //材コードが入っていたら材コードを登録、なかったら、既存の指示書から求める
                                    string zaiCode = entityRF.TEKIN_ZAI_CD;
                                    // The fallback takes the first master row matching both the
                                    // concrete strength and the diameter. If none matches, zaiCode
                                    // stays null and is passed on that way.
                                    if (zaiCode == null)
                                        zaiCode = Sansho.TekinKeiBetsuZaishu.Where(x => x.CON_KYODO_CD == conKyodo && x.KEI == entityRF.TEKIN_KEI_1).Select(x => x.ZAI_CD).FirstOrDefault();

                                    string typ = zaiCode;
                                    // This value from the anchorage/lap formula is passed,
                                    // together with the bar length in metres, to CalTsugiteKasho
                                    // to get the number of joints.
                                    decimal KDosu = CalTeichakuTsugiteNagasaShiki(entityRF.TEI_LEN_SHIKI, conKyodo, typ, entityRF.TEKIN_KEI_1);

                                    entityRF.TGT_KASHO = CalTsugiteKasho(entityRF.TEKIN_KEI_1 ?? 0, lenMM, KDosu);

                                    UdtZatsuHiroi entityRFSpace = null;
                                    //継手箇所がある場合
                                    if (entityRF.TGT_KASHO != 0)
                                    {
                                        //圧接を行う場合
                                        if (Sansho.HariMashiuchiKijun.SHUKIN_ASETSU_FLG ?? false)
                                        {
                                            // This path reads its flag from HariMashiuchiKijun.
                                            // For diameters of 19 or more, the joints move to a
                                            // separate entry of kind "G" that carries the
                                            // diameter, count and joint number. The main entry
                                            // keeps no joints.
                                            if ((entityRF.TEKIN_KEI_1 ?? 0) >= 19)
                                            {
                                                entityRFSpace = new UdtZatsuHiroi();

                                                //「部材種別」列に「G」を設定
                                                entityRFSpace.BUZAI_SHUBETSU_KBN = "G";
                                                entityRFSpace.TEKIN_KEI_1 = entityRF.TEKIN_KEI_1;
                                                entityRFSpace.HON = entityRF.HON;
                                                entityRFSpace.TGT_KASHO = entityRF.TGT_KASHO;

                                                //本データの継手箇所はなしに
                                                entityRF.TGT_KASHO = null;
                                            }
                                        }

                                        // The lap length formula is attached only when the joints
                                        // stay on the main entry.
                                        if (entityRFSpace == null)
                                            entityRF.TGT_LEN_SHIKI = tgtLen;
                                    }
                                    else
                                    {
                                        //継手箇所がない場合は継手箇所なし
                                        entityRF.TGT_KASHO = null;
                                    }

                                    //本データ追加
                                    mashShort.Add(entityRF);

                                    //圧接データがあったら
                                    if (entityRFSpace != null)
                                    {
                                        //圧接データ追加
                                        mashShort.Add(entityRFSpace);

                                        //目標長さを空白に
                                        entityRF.TGT_LEN_SHIKI = null;
                                        // The main entry is added before the "G" entry, so the two
                                        // stay adjacent in mashShort.
                                        entityRF.TGT_KASHO = null;
                                    }

                                }
                            }
                        }
                    }
                }

                //壁間ＭＬ登録
                preConLen = registZatsu(mashLong, new List<UdtZatsuHiroi>(), mashShort, preConLen, kabeHiroi.ID, null);
            }
        }

        #region 基礎判定
        /// <summary>
        /// ★同一基礎の台数判定
        /// </summary>
        /// <param name="kiso"></param>
        /// <returns></returns>
        private int getKisoDaisu(CFnd kiso)
        {
            // The first footing of a group returns the size of the whole group. Later members
            // return 0 because they are already in sameKisoDic. For example, three identical
            // footings return 3, 0 and 0.
            int daisu = 0;

            // In foundation-storey import, every footing counts as 1 and sameKisoDic is not
            // touched.
            if (this.Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG ?? false)
            {
                //基礎階取込の場合はかならず１
                daisu = 1;
            }
            else
            {
                if (!sameKisoDic.ContainsKey(kiso))
                {
                    // Footings match on mark, storey code, all eight frame codes and body ID. The
                    // pillar sizes may match directly or with X and Y swapped, so 600x800 matches
                    // 800x600.
                    var same = from x in cadKiso
                               where x.cSpMark == kiso.cSpMark
                                  && getKisoKaiCd(x.cVfloor) == getKisoKaiCd(kiso.cVfloor)
                                  && x.cFrmCode[0] == kiso.cFrmCode[0]
                                  && x.cFrmCode[1] == kiso.cFrmCode[1]
                                  && x.cFrmCode[2] == kiso.cFrmCode[2]
                                  && x.cFrmCode[3] == kiso.cFrmCode[3]
                                  && x.cFrmCode[4] == kiso.cFrmCode[4]
                                  && x.cFrmCode[5] == kiso.cFrmCode[5]
                                  && x.cFrmCode[6] == kiso.cFrmCode[6]
                                  && x.cFrmCode[7] == kiso.cFrmCode[7]
                                  && x.nKutaiID == kiso.nKutaiID
                                  && (((x.nPlrX == kiso.nPlrX) && (x.nPlrY == kiso.nPlrY))
                                    ||((x.nPlrX == kiso.nPlrY) && (x.nPlrY == kiso.nPlrX)))
                               select x;

                    // The count includes the footing itself only if it is present in cadKiso.
                    daisu = same.Count();

                    foreach (CFnd ignore in same)
                    {
                        // Every match is recorded, so later calls for any of them skip the count.
                        sameKisoDic.Add(ignore, string.Empty);
                    }
                }
            }

            return daisu;
        }

        /// <summary>
        /// ★基礎端部区分判定
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="defaultType"></param>
        /// <returns></returns>
        private string getKisoTanbuKbn(int inputType, string defaultType)
        {
            string ret = null;

            // Input types 1 to 4 map to E, D, C and F. Any other value, including 0, falls back to
            // the default passed through emptyToNull.
            switch (inputType)
            {
                case 1:
                    ret = "E";
                    break;
                case 2:
                    ret = "D";
                    break;
                case 3:
                    ret = "C";
                    break;
                case 4:
                    ret = "F";
                    break;
                default:
                    ret = emptyToNull(defaultType);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ★継梁記号判定
        /// </summary>
        /// <param name="tanbuKbn"></param>
        /// <param name="inputJoinKigo"></param>
        /// <param name="defaultJoinKigo"></param>
        /// <param name="kigo"></param>
        /// <returns></returns>
        private string getKisoTanbuKigo(string tanbuKbn, string inputJoinKigo, string defaultJoinKigo, string kigo)
        {
            string ret = null;
            // End type F always returns null here, because F carries a dimension (see
            // getKisoTanbuSunpo) instead of a symbol.
            if (tanbuKbn != "F")
            {
                // The input symbol wins, then the default symbol. The footing's own symbol is used
                // only when an end type is set.
                if (string.IsNullOrWhiteSpace(inputJoinKigo))
                {
                    if (string.IsNullOrWhiteSpace(defaultJoinKigo))
                    {
                        if (!string.IsNullOrWhiteSpace(tanbuKbn))
                        {
                            ret = kigo;
                        }
                    }
                    else
                    {
                        ret = defaultJoinKigo;
                    }
                }
                else
                {
                    ret = inputJoinKigo;
                }
            }
            return ret;
        }

        /// <summary>
        /// ★基礎端部寸法判定
        /// </summary>
        /// <param name="tanbuKbn"></param>
        /// <param name="inputJoinKigo"></param>
        /// <returns></returns>
        private int? getKisoTanbuSunpo(string tanbuKbn, string inputJoinKigo)
        {
            int? ret = null;

            // Only end type F yields a value: the parsed input, or 0 when the input is blank.
            // Every other type returns null.
            if (!string.IsNullOrWhiteSpace(inputJoinKigo) && tanbuKbn == "F")
            {
                ret = stringToInt(inputJoinKigo);
            }
            else if (string.IsNullOrWhiteSpace(inputJoinKigo) && tanbuKbn == "F")
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// ★新ほぞ補正長さ計算
        /// </summary>
        /// <param name="tanbuKbn"></param>
        /// <param name="joinKigo"></param>
        /// <param name="kigo"></param>
        /// <param name="kaiCd"></param>
        /// <param name="joinSunpo"></param>
        /// <returns></returns>
        private int getKisoShinHoseiLen(string tanbuKbn, string joinKigo, string kigo, string kaiCd, int? joinSunpo)
        {
            int hoseiLen = 0;
            // The result depends on the end letter from getKisoTanbuKbn; letters other than C, D
            // and F give 0.
            switch (tanbuKbn)
            {
                case "C":
                case "D":
                    //【新ほぞ補正長さ計算７】
                    //補正長さに連続基礎から基礎梁断面長(上端短設計寸法)／２を入力
                    UdtRenzokuKisoList entityRenzoku = serchRenzokuKisoList(joinKigo ?? kigo, kaiCd);
                    // The result is half the continuous-footing section dimension, using integer
                    // division, so 605 gives 302. The lookup uses the join symbol, or the
                    // footing's own symbol when that is null.
                    hoseiLen = (entityRenzoku.DANMEN_TANPEN_1 ?? 0) / 2;
                    break;
                case "F":
                    //【新ほぞ補正長さ計算８】
                    //補正長さに継梁寸法×－１を入力
                    hoseiLen = (joinSunpo ?? 0) * -1;
                    break;
            }

            return hoseiLen;
        }

        /// <summary>
        /// ★基礎系階コード判定
        /// </summary>
        /// <param name="kaiCd"></param>
        /// <returns></returns>
        private string getKisoKaiCd(string kaiCd)
        {
            // Returning the same "F" for every floor makes the storey condition in getKisoDaisu
            // match across all storeys during foundation-storey import.
            string ret = null;
            //基礎階取込の場合
            if (this.Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG ?? false)
            {
                //条件を全階にするため、固定文字列
                ret = "F";
            }
            else
            {
                //それ以外はそのまま階を使い検索
                ret = kaiCd;
            }
            return ret;
        }
        
        #endregion



        /// <summary>
        /// 最大梁材長の保存ディクショナリ
        /// </summary>
        private Dictionary<string, int >maxHariSlDic { get; set; }
        /// <summary>
        /// 梁記号ごとの梁材長から最大梁材長をリストに格納する
        /// </summary>
        /// <param name="cadData"></param>
        private void setMaxHariSl(CPlr cadData)
        {
            // The maximum is taken only over slots whose beam mark is non-blank. For example,
            // marks "G1", "", "G2" with SL 6000, 9000 and 7500 give 7500.
            int? maxSl = null;

            int i = 0;
            foreach (string s in cadData.cConBmMark)
            {
                if (!string.IsNullOrWhiteSpace(s))
                {
                    if (maxSl == null || maxSl < cadData.nConBmSL[i])
                        maxSl = cadData.nConBmSL[i];
                }
                i++;
            }

            // Nothing is stored when every mark is blank. The key is "group:vertical storey
            // sequence", and Dictionary.Add throws if the same pair is stored twice.
            if (maxSl != null)
            {
                maxHariSlDic.Add(cadData.nGroupNo.ToString() + ":" + serchSuichokuKaiSeq(cadData.cVfloor).ToString(), maxSl ?? 0);
            }
        }
        /// <summary>
        /// 最大梁材長リストから取得する
        /// </summary>
        /// <param name="groupNo"></param>
        /// <param name="kaiSeq"></param>
        /// <returns></returns>
        private int getMaxHariSl(int groupNo, int kaiSeq)
        {
            int val = 0;
            // The key format must match the one built in setMaxHariSl.
            string key = groupNo.ToString() + ":" + kaiSeq.ToString();

            // An unknown group and storey pair returns 0 rather than throwing.
            if (maxHariSlDic.ContainsKey(key))
            {
                val = maxHariSlDic[key];
            }
            return val;
        }
    }
}
