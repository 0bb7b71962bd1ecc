/*
 * Works out anchorage and lap lengths for wall reinforcement and opening reinforcement bars,
 * branching on the shape code H.HOKYO_KEIJO_KBN, the calc code H.HOKYO_CALC_KBN, the joint member
 * codes on T and the bar type KL.TAIKB_KBN. Most length paths call getKbshikiTeichakuTsugiteNagasa
 * with an ordinary (FUTSU) target for a blank bar type or a TAIKB target for "T", and get 0 for
 * any other bar type. Several methods write a left and a right part into the ref UdtKeisan
 * (HIDARI_TEI_LEN, MIGI_TEI_LEN) as well as returning a total, so callers may read either. In
 * getCalTetsuYokoHoseikinTeiLen and getCalTetsuTateHoseikinTeiLen a non-blank
 * H.HOKYO_TEI_LEN_SHIKI overrides every other input; in the _V and _C variants that formula is
 * used only when the calc code is blank. getCalTetsuHkkinTeiLen sends "V" shapes to the _V variant
 * and "C" shapes to the _C variant.
 */
using System;

// cs5620
// t_n010_kabeshikikeisan.cobから移植
/// <summary>
/// 壁式鉄筋手平方向定着長さ計算
/// </summary>
namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 壁式補強横補強筋　鉄筋　開口補強筋重ね継手長さ名称
        /// </summary>
        /// <returns>鉄筋名称</returns>
        /// <memo>type_Cal_name_Tktets_KaikoHkkinTague_LenType3型オブジェクト対応</memo>
        /// 参照補強筋符号　横
        /// 1   横補強筋符号
        /// 2   左横補強筋符号
        /// 3   中横補強筋符号
        /// 4   右横補強筋符号
        /// 5   Ｌ型横補強筋符号
        private string getCalTetsuKaikoHkkinName()
        {
            // Starts as an empty string, so a shape code outside the three handled cases returns
            // "" rather than null.
            string name = "";

            // The shape code is matched exactly, without IsNullSpace. A padded or differently
            // cased value therefore falls through to the empty name.
            switch(H.HOKYO_KEIJO_KBN)
            {
                case "V":   //縦壁
                    name = getTekinName(13);            //縦（開口補強)
                    break;
                case "C":   //横壁
                    name = getTekinName(14);            //横(開口補強)
                    break;
                case "N":   //七字閉鎖
                    name = getTekinName(15);            //七字閉鎖(開口補強)
                    break;
            }
            return name;
        }

        /// <summary>
        /// 壁式補強横　補強鉄筋　定着長さ計算用　材料コードを求める関数
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// 材料コード　（引渡された材料コードか、径別材種を取得して返します）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_KaikoHkkinTague_LenType3型オブジェクト対応</memo>
        /// 参照補強筋符号　横
        /// 1   横補強筋符号
        /// 2   左横補強筋符号
        /// 3   中横補強筋符号
        /// 4   右横補強筋符号
        /// 5   Ｌ型横補強筋符号
        private string getCalTetsuHkkinZaiCd(string sZai, int? iKei)
        {
            // Returns either the passed material code or a diameter-based material code.
            string zaiCd;

            // A null diameter becomes 0. GetTekinKeiBetsuZaishu then receives 0 and never null.
            iKei = iKei ?? default(int);

            // Which branch runs depends on H.HOKYO_KEI, not on iKei. When H.HOKYO_KEI is null or
            // 0, sZai comes back as it is, whatever iKei holds.
            if (H.HOKYO_KEI != null && H.HOKYO_KEI != default(int))
            {
                // The diameter-based lookup is keyed by the concrete code sCal.sConKCd and the
                // normalized iKei.
                zaiCd = GetTekinKeiBetsuZaishu(sCal.sConKCd, iKei);
            }
            else
            {
                // Falls back to the caller's material code unchanged. It may itself be blank.
                zaiCd = sZai;
            }

            return zaiCd;
        }

        /// <summary>
        /// 壁式補強横　開口補強鉄筋　定着長さ計算用　材料コードを求める関数
        /// </summary>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// 材料コード　（引渡された材料コードか、径別材種を取得して返します）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_KaikoHkkinTague_LenType3型オブジェクト対応</memo>
        /// 参照補強筋符号　横
        /// 1   横補強筋符号
        /// 2   左横補強筋符号
        /// 3   中横補強筋符号
        /// 4   右横補強筋符号
        /// 5   Ｌ型横補強筋符号
        private string getCalTetsuKaikoHkkinZaiCd(int? iKei)
        {
            string zaiCd;

            // An explicit material code on H takes priority. The per-shape defaults below are
            // looked up only when it is blank.
            zaiCd = H.HOKYO_ZAI_CD;

            // IsNullSpace returning an empty string is the test for "no explicit material".
            if(K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(zaiCd) == "")
            {
                // For shapes other than V, C and N the blank H.HOKYO_ZAI_CD is returned as it is.
                switch (H.HOKYO_KEIJO_KBN)
                {
                    case "V":   //縦壁
                        // Each shape passes its first opening-reinforcement material from KL
                        // through getCalTetsuHkkinZaiCd. That call can still swap it for a
                        // diameter-based material when H.HOKYO_KEI is set.
                        zaiCd = getCalTetsuHkkinZaiCd(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, iKei);  //縦　開口補強　１　補強材料コード
                        break;
                    case "C":   //横壁
                        zaiCd = getCalTetsuHkkinZaiCd(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, iKei);  //横　開口補強　１　補強材料コード
                        break;
                    case "N":   //七字閉鎖
                        zaiCd = getCalTetsuHkkinZaiCd(KL.NANA_KAIKO_1_HOKYO_ZAI_CD, iKei);  //七字　開口補強　１　補強材料コード
                        break;
                }
            }

            return zaiCd;
        }

        /// <summary>
        /// 壁式補強横　バール入り　鉄筋　定着長さ計算用
        /// 終端部の定着長さを求める関数
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// 終端部定着長さ (補正はかけてません）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_currentKaikoHkkinTague_LenType3型オブジェクト対応</memo>
        /// 参照終端部符号　横
        /// 1   上継手終端部符号
        private decimal getCalTetsuTatekinTeiLenL(string sZai, int? iKei)
        {
            // Stays 0 when a lower joint member is given but the bar type is neither blank nor
            // "T".
            decimal retValue = 0;
            
            // When there is no lower joint member code, the length is not taken from the anchorage
            // table. It comes from the lower joint dimension in sCal2, passed through MRnd20.
            if(K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(T.JOIN_BUI_MOJI_SHITA) == "")
            {
                retValue = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(sCal2.dTJoinSunpoShita);
            }
            else
            {
                // When a lower joint member is present, the main-bar anchorage target is picked by
                // bar type.
                switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                {
                    case "":        //普通筋
                        retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                        break;
                    case "T":       //耐スパイラル筋
                        retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                        break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 壁式補強横　バール入り　鉄筋　定着長さ計算用
        /// 始端部および終端部の定着長さを求める関数
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        ///始端部および終端部　定着長さ（補正はかけてません）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_HkkinTague_LenType3型オブジェクト対応</memo>
        /// <remarks>
        /// 参照終端部符号　横
        /// 2   左上継手終端部符号
        /// </remarks>
        private decimal getCalTetsuYokokinTeiLenL(string sZai, int? iKei)
        {
            // Stays 0 for a bar type other than blank or "T". Every scaling case below then also
            // yields 0.
            decimal retValue = 0;

            // Unlike getCalTetsuTatekinTeiLenL, no joint-member check applies here, so the base
            // value always comes from the anchorage table.
            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
            {
                case "":        //普通筋
                    retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                    break;
                case "T":       //耐スパイラル筋
                    retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                    break;
            }
            
            // Scales by sCal.iHosei1. Only 1 and 2 are handled; 0 and any other value leave the
            // unscaled table length.
            switch (sCal.iHosei1)
            {
                case 1:         //1(2.0)
                    //はみ出し鉄筋（背筋等）は補正無し
                    retValue = !sCal.bHosei1flg ? (retValue * sCal.iHosei1) : 0;
                    break;
                case 2:         //2(3.0/2.0)
                    // For iHosei1 = 2 this computes retValue × 2 / 2, so a base of 400 stays 400.
                    retValue = retValue * sCal.iHosei1 / 2;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// 壁式補強横　開口補強鉄筋　付け根フック屈曲部除く定着長さを求める
        /// 縦壁付け根フック屈曲部９０°除く定着長さ
        /// (継手側が梁材の場合、梁被りが20mmより大きいとフック付け根位置が継手部に食い込む恐れがあるため梁かぶりを考慮する）
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// フック付け根部　定着長さ（補正はかけてません）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_HkkinTague_LenType3型オブジェクト対応</memo>
        private decimal getCalTetsuTateguKaikoTatekinTeiLenL(string sZai, int? iKei)
        {
            // Stays 0 unless both conditions below hold.
            decimal retValue = 0;

            // A length results only when the lower joint instruction is "D" and a lower joint
            // member code is present. Every other combination returns 0.
            if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.SHITA_JOIN_SHIJI) == "D" && K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(T.JOIN_BUI_MOJI_SHITA) != "")
            {
                switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                {
                    case "":        //普通筋
                        retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                        break;
                    case "T":       //耐スパイラル筋
                        retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                        break;
                    // An unknown bar type also leaves 0.
                    default:
                        break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 壁式補強横　開口補強鉄筋　付け根フック屈曲部除く定着長さを求める
        /// 横壁付け根フック屈曲部９０°除く定着長さ
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// フック付け根部　定着長さ（補正はかけてません）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_HkkinTague_LenType3型オブジェクト対応</memo>
        private decimal getCalTetsuYokokinGenTeiLenL(string sZai, int? iKei)
        {
            // Stays 0 for every shape except "U".
            decimal retValue = 0;

            // The raw shape code is compared here without IsNullSpace, so only an exact "U"
            // matches.
            if (H.HOKYO_KEIJO_KBN == "U")
            {
                switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                {
                    case "":        //普通筋
                        retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                        break;
                    case "T":       //耐スパイラル筋
                        retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                        break;
                    default:
                        break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// 壁式補強横　補強鉄筋　環状筋定着長さ
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// 環状筋　定着長さ（補正はかけてません）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_KanzashikinTague_LenType3型オブジェクト対応</memo>
        private decimal getCalTetsuKanzashikinTeiLenL(string sZai, int? iKei)
        {
            decimal retValue;

            // The KANZASHI table length is always computed, even when type 4 later raises it.
            decimal deval = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.KANZASHI_TEI, sZai, iKei);

            // Type 4 treats KANZASHI_TEI_AND_LEN as a minimum. For example, a table length of 300
            // with a minimum of 450 gives 450, and 500 against 450 keeps 500.
            if (uKabekijun.KANZASHI_TEI_TYPE == 4)
            {
                // A null minimum becomes 0, so the result is then max(deval, 0).
                decimal wValue = uKabekijun.KANZASHI_TEI_AND_LEN ?? 0;
                retValue = (deval >= wValue) ? deval : wValue;
            }
            else
            {
                // For any other type the table length is returned unchanged.
                retValue = deval;
            }

            return retValue;
        }

        /// <summary>
        /// 壁式補強横　開口補強鉄筋　定着長さ補正を含め定着長さを求める
        /// 横補強筋補正あり　中間部鉄筋折り曲げ定着長さ　定着部を除く
        /// LＥ１０６　中間部主筋折曲げ１２対象
        /// 縦壁 中間部 折り曲げ開口補強筋 定着長さ
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <param name="uKeisan">
        /// 計算構造体
        /// </param>
        /// <returns>
        /// 開口補強重ね継手　継手無し定着長さ　中間部定着長さ　定着長さを出す（補正はかけてます）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_HkkinTague_Len、type_Cal_zai_Tktets_HkkinTague_LenType3型オブジェクト対応</memo>
        private decimal getCalTetsuYokoHoseikinTeiLen(string sZai, int? iKei, ref K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            decimal retValue;

            // aValue is filled only on the non-formula path. It holds the larger end dimension, or
            // the wall thickness.
            decimal aValue = 0;

            // 定着長さ手入力有無判断      判断順変更
            if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_TEI_LEN_SHIKI) != "")
            {
                // 同一横補強筋符号の左定着長さに手入力された長さ
                uKeisan.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki(H.HOKYO_TEI_LEN_SHIKI, sCal.sConKCd, sZai, iKei);

                // 中間部折曲げ定着長さ
                uKeisan.MIGI_TEI_LEN = 0;
            }
            else
            {
                // A null wall thickness counts as 0.
                decimal kabeAtu = KL.ATSU_METER ?? 0;

                // Uses the larger of the left and right end dimensions from sCal2, with ties going
                // to the left. The wall thickness is used only when both are exactly 0. For
                // example, 0.12 and 0.15 give 0.15, and 0 and 0 with a thickness of 0.18 give
                // 0.18.
                if (sCal2.dTHidariTnbSunpoM == 0 && sCal2.dTMigiTnbSunpoM == 0)
                {
                    aValue = kabeAtu;
                }
                else if (sCal2.dTHidariTnbSunpoM >= sCal2.dTMigiTnbSunpoM)
                {
                    aValue = sCal2.dTHidariTnbSunpoM;
                }
                else
                {
                    aValue = sCal2.dTMigiTnbSunpoM;
                }

                // 定着長さを求める
                uKeisan.HIDARI_TEI_LEN = 0;
                // Both parts are zeroed before the switch. Unhandled shapes or bar types then
                // produce 0 rather than whatever uKeisan held on entry.
                uKeisan.MIGI_TEI_LEN = 0;
                // Only shapes "H" and "U" produce a length.
                switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_KEIJO_KBN))
                {
                    // 横補強筋補正あり　中間部鉄筋折り曲げ定着長さ　定着部を除く
                    case "H":
                        // For "H", the left part is one wall thickness.
                        uKeisan.HIDARI_TEI_LEN = kabeAtu;
                        // The right part is the thickness plus twice aValue. With a thickness of
                        // 0.18 and aValue 0.15, the parts are 0.18 and 0.48, totalling 0.66.
                        uKeisan.MIGI_TEI_LEN = kabeAtu + (aValue * 2);
                        break;
                    // LＥ１０６　中間部主筋折曲げ１２対象
                    // 縦壁 中間部 折り曲げ開口補強筋 定着長さ
                    case "U":
                        // For "U", the left part is the thickness and the right part is twice the
                        // main-bar anchorage plus twice aValue. A bar type other than blank or "T"
                        // keeps both parts at the zeros set above.
                        switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                        {
                            case "":        //普通筋
                                uKeisan.HIDARI_TEI_LEN = kabeAtu;
                                uKeisan.MIGI_TEI_LEN = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei) * 2 + aValue * 2;
                                break;
                            case "T":       //耐スパイラル筋
                                uKeisan.HIDARI_TEI_LEN = kabeAtu;
                                uKeisan.MIGI_TEI_LEN = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei) * 2 + aValue * 2;
                                break;
                        }
                        break;
                    default:
                        uKeisan.HIDARI_TEI_LEN = 0;
                        uKeisan.MIGI_TEI_LEN = 0;
                        break;
                }
            }

            // The return value is always the sum of the two stored parts, so it agrees with
            // uKeisan on every path.
            retValue = (decimal)(uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN);

            return retValue;
        }

        /// <summary>
        /// 壁式補強横　補強鉄筋　定着長さ補正を含め定着長さを求める
        /// 縦壁 中間部　現場継手用　定着長さ SLE009 を移植
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <returns>
        /// 定着長さを出す
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_GenTague_Len、type_Cal_zai_Tktets_HkkinTague_LenType3型オブジェクト対応</memo>
        private decimal getCalTetsuTatekinGenHoseiTeiLenL(string sZai, int iKei)
        {
            // Stays 0 unless the calc code is "D" and a lower joint member code is present.
            decimal retValue = 0;

            // 施工分割区分
            // (対象端部、継手側-1:定着、2:二重リング(端部長さ２倍))
            // （余長は支柱＿継手余長積上plusExtra2で設定済なので除く）
            if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN) == "D")
            {
                if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(T.JOIN_BUI_MOJI_SHITA) != "")
                {
                    // Picks the main-bar anchorage by bar type. Any other bar type keeps 0.
                    switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                    {
                        case "":        //普通筋
                            retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei);
                            break;
                        case "T":       //耐スパイラル筋
                            retValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei);
                            break;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// 壁式補強横　開口補強鉄筋　定着長さ補正を含め定着長さを求める
        /// 中間部定着長さ　（端部を除く）支柱の場合常に０
        /// LＥ９０１	縦壁　鉄筋　継手長さ計算エリア
        /// LＥ９１１	全継手長計算エリア
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <param name="uKeisan">
        /// 各定着方法の最終値を算出する計算構造体
        /// </param>
        /// <returns>
        /// 開口補強重ね継手　継手無し定着長さ　中間部定着長さ　定着長さを出す
        /// </returns>
        /// <memo>
        /// type_Cal_zai_Tktets_currentKaikoHkkinTague_Len、type_Cal_current_HkkinTague_LenType3型オブジェクト対応
        /// 中間部定着長さ　支柱の場合常に０
        /// </memo>
        private decimal getCalTetsuTateHoseikinTeiLen(string sZai, int? iKei, ref K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            decimal retValue;

            // val holds the wall thickness on the non-formula path.
            decimal val;

            // 横補強筋（補正あり）定着長さ手入力有無判断      判断順変更   定着外,ガス圧
            if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_TEI_LEN_SHIKI) != "")
            {
                // 同一横補強筋符号の左定着長さに手入力された長さ
                uKeisan.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki(H.HOKYO_TEI_LEN_SHIKI, sCal.sConKCd, sZai, iKei);

                // 中間部折曲げ定着長さ
                uKeisan.MIGI_TEI_LEN = 0;
            }
            else
            {
                // A null wall thickness counts as 0, and both parts are reset so that unhandled
                // cases return 0.
                val = KL.ATSU_METER ?? 0;
                uKeisan.HIDARI_TEI_LEN = 0;
                uKeisan.MIGI_TEI_LEN = 0;
                switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_KEIJO_KBN))
                {
                    // 壁型(開口:TB9 入隅:TB0  EP(端部開口):TEP
                    // LＥ７０１		縦壁 開口補強筋 鉄筋定着長さ
                    // LＥ９６１		開口部補強筋		定着長さ
                    case "S":
                        // For "S", the whole length is twice the wall thickness and is put on the
                        // left. For example, a thickness of 0.2 gives 0.4.
                        uKeisan.HIDARI_TEI_LEN = val * 2;
                        uKeisan.MIGI_TEI_LEN = 0;
                        break;
                    // LＥ１０６	中間部主筋折曲げ１２対象
                    // LＥ９１１	縦補強筋　補強筋　定着長さ
                    // 上継手横補強筋（補強筋）　総定着長さ
                    case "U":
                        // For "U" with a non-blank calc code, twice the main-bar anchorage is
                        // added to one thickness. For example, 0.2 + 0.4 × 2 = 1.0.
                        if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN) != "")
                        {
                            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                            {
                                case "":        //普通筋
                                    uKeisan.HIDARI_TEI_LEN = val + getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei) * 2;
                                    break;
                                case "T":        //耐スパイラル筋
                                    uKeisan.HIDARI_TEI_LEN = val + getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei) * 2;
                                    break;
                                // An unknown bar type sets the left part to 0 explicitly.
                                default:
                                    uKeisan.HIDARI_TEI_LEN = 0;
                                    break;
                            }
                        }
                        else
                        {
                            // With a blank calc code, only the thickness is used.
                            uKeisan.HIDARI_TEI_LEN = val;
                        }
                        // The right part stays 0 on every "U" path, so the return value equals
                        // HIDARI_TEI_LEN.
                        uKeisan.MIGI_TEI_LEN = 0;
                        break;
                    default:
                        uKeisan.HIDARI_TEI_LEN = 0;
                        uKeisan.MIGI_TEI_LEN = 0;
                        break;
                }
            }

            //定着長さを求める
            retValue = (decimal)(uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN);

            return retValue;
        }

        /// <summary>
        /// 壁式補強縦　開口補強鉄筋　定着長さを求める
        /// 鉄筋定着長さ
        /// LE004
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <called>getCalTetsuHkkinTeiLen関数</called>
        /// <returns>
        /// 鉄筋定着長さ（補正はかけてません）
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_KaikoHkkin_Len(type_Cal_zai_Tktets_KaikoHkkintague_LenType3型対応)
        /// 下／上継手終端部符号のみ
        /// </memo>
        private decimal getCalTetsuHkkinTeiLen_V(string sZai, int? iKei, ref K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            // Stays 0 for any calc code other than "1" or blank. In that case uKeisan is also left
            // as it was on entry.
            decimal retValue = 0;

            // Holds the floor sequence used to look up the joint member's depth when no explicit
            // dimension is given.
            int sEqNo;
            // xValue is the lower-side part and yValue the upper-side part. They end up in
            // HIDARI_TEI_LEN and MIGI_TEI_LEN.
            decimal xValue = 0;
            decimal yValue = 0;
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariListIndex HL;

            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN))
            {
                case "1":
                    // For column, beam and cantilever joint members, the lower part is the member
                    // depth plus the TTHOKYO_SAIKA_TEI anchorage. For a wall it is a wall
                    // anchorage alone.
                    switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(T.JOIN_BUI_MOJI_SHITA))
                    {
                        case "F":
                            //下／上継手終端部符号　が　Ｆ（柱）　の場合
                            if (T.JOIN_SUNPO_SHITA_METER == null)
                            {
                                // With no explicit dimension, the previous floor is used for the
                                // column lookup. KAI_SEQ 3 becomes 2, while 1, 0 or null become 1.
                                sEqNo = KL.KAI_SEQ ?? 0;

                                if (sEqNo > 1)
                                {
                                    sEqNo--;
                                }
                                else
                                {
                                    sEqNo = 1;
                                }

                                // The section height returned for that floor and the lower joint
                                // symbol becomes the base length.
                                xValue = getCalTetsuKisolistDanmenTakasa1(sEqNo, T.JOIN_KIGO_SHITA);
                            }
                            else
                            {
                                xValue = T.JOIN_SUNPO_SHITA_METER ?? 0;
                            }

                            // The anchorage is added whether the depth came from the explicit
                            // dimension or from the lookup.
                            xValue += getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            break;
                        case "FG":
                            //下／上継手終端部符号　が　ＦＧ（梁）　の場合
                            if (T.JOIN_SUNPO_SHITA_METER == null)
                            {
                                // For beams only sequence 2 is remapped to 1. Other values,
                                // including 0 from a null KAI_SEQ, are passed as they are, unlike
                                // the column case.
                                sEqNo = KL.KAI_SEQ ?? 0;
                                if (sEqNo == 2)
                                {
                                    sEqNo = 1;
                                }

                                //梁リストから取得
                                HL = GetHariListidx("FG", T.JOIN_KIGO_SHITA, sEqNo, 0);

                                // If no beam entry is found, xValue stays 0 and only the anchorage
                                // is added below.
                                if (HL != null)
                                {
                                    // A null beam depth also counts as 0.
                                    xValue = HL.HARI_SEI_METER ?? 0;
                                }
                            }
                            else
                            {
                                xValue = T.JOIN_SUNPO_SHITA_METER ?? 0;
                            }

                            xValue += getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            break;
                        case "FB":
                            //下／上継手終端部符号　が　ＦＢ（片持梁）　の場合
                            if (T.JOIN_SUNPO_SHITA_METER == null)
                            {
                                // Same sequence rule as the FG case, but the lookup uses the "FB"
                                // list.
                                sEqNo = KL.KAI_SEQ ?? 0;

                                if (sEqNo == 2)
                                {
                                    sEqNo = 1;
                                }

                                //梁リストから取得
                                HL = GetHariListidx("FB", T.JOIN_KIGO_SHITA, sEqNo, 0);

                                if (HL != null)
                                {
                                    xValue = HL.HARI_SEI_METER ?? 0;
                                }
                            }
                            else
                            {
                                xValue = T.JOIN_SUNPO_SHITA_METER ?? 0;
                            }

                            xValue += getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            break;
                        case "W":
                            //下／上継手終端部符号　が　Ｗ（壁）　の場合
                            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                            {
                                case "":        //普通筋
                                    xValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_HOKYO_TEI, sZai, iKei);
                                    break;
                                case "T":       //耐スパイラル筋
                                    xValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_HOKYO_TEI, sZai, iKei);
                                    break;
                            }
                            break;
                        default:
                            //下／上継手終端部符号データがある場合
                            if (T.JOIN_SUNPO_SHITA_METER != null)
                            {
                                xValue = T.JOIN_SUNPO_SHITA_METER ?? 0;
                                xValue += getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TTHOKYO_SAIKA_TEI, sZai, iKei);
                            }
                            else
                            {
                                xValue = 0;
                            }
                            break;
                    }

                    // The upper part gets a value only for a wall "W", or for "R" whose upper
                    // joint symbol trims to "S". Every other upper code leaves 0.
                    switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(T.JOIN_BUI_MOJI_UE))
                    {
                        case "W":
                            //上／下継手終端部符号　が　Ｗ（壁）　の場合
                            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                            {
                                case "":        //普通筋
                                    yValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_HOKYO_TEI, sZai, iKei);
                                    break;
                                case "T":       //耐スパイラル筋
                                    yValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_HOKYO_TEI, sZai, iKei);
                                    break;
                            }
                            break;
                        case "R":
                            // Trim is applied to the IsNullSpace result, so surrounding spaces
                            // around "S" still match.
                            if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(T.JOIN_KIGO_UE).Trim() == "S")
                            {

                                switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                                {
                                    case "":        //普通筋
                                        yValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_HOKYO_TEI, sZai, iKei);
                                        break;
                                    case "T":       //耐スパイラル筋
                                        yValue = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_HOKYO_TEI, sZai, iKei);
                                        break;
                                }
                            }
                            break;
                    }

                    // 縦壁付け根フック屈曲部９０°除く定着長さ
                    retValue = xValue + yValue;

                    // The lower part goes on the left and the upper part on the right, matching
                    // the return value.
                    uKeisan.HIDARI_TEI_LEN = xValue;
                    uKeisan.MIGI_TEI_LEN = yValue;
                    break;
                case "":
                    //縦壁　開口補強鉄筋計算記号が空白の場合
                    retValue = CalTeichakuTsugiteNagasaShiki(H.HOKYO_TEI_LEN_SHIKI, sCal.sConKCd, sZai, iKei);

                    uKeisan.HIDARI_TEI_LEN = retValue;
                    uKeisan.MIGI_TEI_LEN = 0;
                    break;


            }

            return retValue;
        }


        /// <summary>
        /// 壁式補強横　補強鉄筋　定着長さ補正を含め定着長さを求める
        /// 上継手横補強筋補正あり　横補強筋一般　定着長さ
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <param name="uKeisan">
        /// 鉄筋定着長さ計算用構造体
        /// </param> 
        /// <returns>
        /// 定着長さ
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_HkkinTague_Len型、type_Cal_zai_Tktets_HkkinTague_LenType3型</memo>
        private decimal getCalTetsuHkkinTeiLen_C(string sZai, int? iKei, ref K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            // Stays 0 for calc codes other than "1" or blank. In that case uKeisan is not written.
            decimal retValue = 0;

            // Stays 0 when the bar type is neither blank nor "T", which zeroes the scaled result
            // as well.
            decimal val = 0;

            switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN))
            {
                case "1":
                    //鉄筋定着長さ
                    switch (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(KL.TAIKB_KBN))
                    {
                        case "":        //普通筋
                            val = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_HOKYO_TEI, sZai, iKei);
                            break;
                        case "T":       //耐スパイラル筋
                            val = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_HOKYO_TEI, sZai, iKei);
                            break;
                    }

                    //壁付け根90°フック屈曲部を除く定着長さ
                    retValue = val * sCal.iHosei1;

                    switch (sCal.iHosei1)
                    {
                        // A factor of 0 gives a total of 0 with both parts zeroed.
                        case 0:
                            uKeisan.HIDARI_TEI_LEN = 0;
                            uKeisan.MIGI_TEI_LEN = 0;
                            break;
                        case 1:
                            // For a factor of 1, bHosei1flg only decides which side receives the
                            // full length. The total is the same either way.
                            if (sCal.bHosei1flg == false)
                            {
                                uKeisan.HIDARI_TEI_LEN = retValue;
                                uKeisan.MIGI_TEI_LEN = 0;
                            }
                            else
                            {
                                uKeisan.HIDARI_TEI_LEN = 0;
                                uKeisan.MIGI_TEI_LEN = retValue;
                            }
                            break;
                        case 2:
                            //重ね継手対象の場合、
                            //重ね継手両側の補正を半分ずつかけて接続できるように定着長を補正する
                            uKeisan.HIDARI_TEI_LEN = retValue * 1 / 2;
                            uKeisan.MIGI_TEI_LEN = retValue * 1 / 2;
                            break;
                        default:
                            // Other factors zero both stored parts.
                            uKeisan.HIDARI_TEI_LEN = 0;
                            uKeisan.MIGI_TEI_LEN = 0;
                            break;
                    }
                    break;
                case "":
                    //横補強筋計算記号が空白の場合
                    retValue = CalTeichakuTsugiteNagasaShiki(H.HOKYO_TEI_LEN_SHIKI, sCal.sConKCd, sZai, iKei);

                    uKeisan.HIDARI_TEI_LEN = retValue;
                    uKeisan.MIGI_TEI_LEN = 0;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// 壁式補強横　補強鉄筋　定着長さ補正を含め定着長さを求める
        /// 中間部鉄筋°定着長さ
        /// 標準設計説明資料７／１２ Conv(N026)
        /// </summary>
        /// <param name="sZai">
        /// 壁式鉄筋材料コード
        /// </param>
        /// <param name="iKei">
        /// 壁式鉄筋径
        /// </param>
        /// <param name="uKeisan">
        /// 各定着方法の最終値を算出する計算構造体
        /// </param>
        /// <returns>
        /// 引数.左定着長さに計算後の値をセットして返します
        /// </returns>
        /// <memo>type_Cal_zai_Tktets_HkkinTague_Len、type_Cal_zai_Tktets_HkkinTague_LenType3型オブジェクト対応</memo>
        private decimal getCalTetsuHkkinTeiLen(string sZai, int? iKei, ref K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan uKeisan)
        {
            decimal retValue = 0;

            // The shape code is matched exactly. Shapes other than V and C return 0 and leave
            // uKeisan untouched.
            switch (H.HOKYO_KEIJO_KBN)
            {
                case "V":   //縦壁
                    // The _V variant writes both parts and returns their sum.
                    retValue = getCalTetsuHkkinTeiLen_V(sZai, iKei, ref uKeisan);
                    break;
                case "C":   //横壁
                    // The _C variant returns the scaled total; apart from factor 0, the parts it
                    // stores split or place that total.
                    retValue = getCalTetsuHkkinTeiLen_C(sZai, iKei, ref uKeisan);
                    break;
            }

            return retValue;
        }
    }
}
