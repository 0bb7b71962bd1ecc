using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 鉄筋計算処理：基礎計算クラス
    /// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        #region プライベート関数
        /// <summary>
        /// 鉄筋計算処理：主筋情報を設定
        /// </summary>
        private void setCalTetsuHakamakinData()
        {
            // Variants 1 and 2 of each side get identical material and diameter from sCal; they
            // differ only in the lengths computed later by the helper setters.
            uTSh1.T.zai_cd = sCal.TANPEN_HAKAMA_ZAI_CD;
            uTSh1.T.tekin_kei = sCal.TANPEN_HAKAMA_KEI;
            uTLh1.T.zai_cd = sCal.CHOHEN_HAKAMA_ZAI_CD;
            uTLh1.T.tekin_kei = sCal.CHOHEN_HAKAMA_KEI;

            uTSh2.T.zai_cd = sCal.TANPEN_HAKAMA_ZAI_CD;
            uTSh2.T.tekin_kei = sCal.TANPEN_HAKAMA_KEI;
            uTLh2.T.zai_cd = sCal.CHOHEN_HAKAMA_ZAI_CD;
            uTLh2.T.tekin_kei = sCal.CHOHEN_HAKAMA_KEI;

            // Both variants of a side share one name index: 4 for the uTSh records and 5 for the
            // uTLh records. The supplementary method uses 6 and 7 the same way.
            uTSh1.T.tekin_nm = getTekinName(4);
            uTLh1.T.tekin_nm = getTekinName(5);

            uTSh2.T.tekin_nm = getTekinName(4);
            uTLh2.T.tekin_nm = getTekinName(5);

            // Only shape codes "I" and "J" get a non-zero anchorage length. Every other code,
            // including the empty code, resets dH_Tei to 0. setCalTetsuHakamaTekinLen relies on
            // this when it tests uTSh1.dH_Tei.
            switch (sCal.KEIJO_KBN)
            {
                case "I":
                case "J":
                    // Each record evaluates R.HAKAMA_TEI_LEN_SHIKI with the same CON_KYODO_CD but
                    // its own material code and diameter. Short-side and long-side results can
                    // differ when their sCal diameters differ.
                    uTSh1.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTSh1.T.zai_cd, uTSh1.T.tekin_kei);
                    uTSh2.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTSh2.T.zai_cd, uTSh2.T.tekin_kei);
                    uTLh1.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTLh1.T.zai_cd, uTLh1.T.tekin_kei);
                    uTLh2.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTLh2.T.zai_cd, uTLh2.T.tekin_kei);

                    uTSh1.dH_Tei = uTSh1.dH_Tei + sCal.dHakamaTeilen;
                    uTSh2.dH_Tei = uTSh2.dH_Tei + sCal.dHakamaTeilen;
                    uTLh1.dH_Tei = uTLh1.dH_Tei + sCal.dHakamaTeilen;
                    uTLh2.dH_Tei = uTLh2.dH_Tei + sCal.dHakamaTeilen;
                    break;
                default:
                    uTSh1.dH_Tei = 0;
                    uTSh2.dH_Tei = 0;
                    uTLh1.dH_Tei = 0;
                    uTLh2.dH_Tei = 0;
                    break;
            }

            // The bend-length formula comes from R unless bDokuritsufg is true, in which case it
            // comes from D. Both branches pass the same CON_KYODO_CD and add the same
            // dHakamaMagelen, so only the formula source differs.
            if (sCal.bDokuritsufg != true)
            {
                // Despite its name, jiban_cd1 holds CON_KYODO_CD here. It fills the second
                // argument position, as sCal.CON_KYODO_CD does in the anchorage calls.
                string jiban_cd1 = sCal.CON_KYODO_CD;
                uTSh1.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTSh1.T.zai_cd, uTSh1.T.tekin_kei);
                uTSh2.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTSh2.T.zai_cd, uTSh2.T.tekin_kei);
                uTLh1.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTLh1.T.zai_cd, uTLh1.T.tekin_kei);
                uTLh2.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTLh2.T.zai_cd, uTLh2.T.tekin_kei);

                // dHakamaMagelen is added to every record after the formula, in the same way
                // dHakamaTeilen is added to dH_Tei.
                uTSh1.dHM_Tei = uTSh1.dHM_Tei + sCal.dHakamaMagelen;
                uTSh2.dHM_Tei = uTSh2.dHM_Tei + sCal.dHakamaMagelen;
                uTLh1.dHM_Tei = uTLh1.dHM_Tei + sCal.dHakamaMagelen;
                uTLh2.dHM_Tei = uTLh2.dHM_Tei + sCal.dHakamaMagelen;

            }
            else
            {
                string jiban_cd1 = sCal.CON_KYODO_CD;
                uTSh1.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.D.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTSh1.T.zai_cd, uTSh1.T.tekin_kei);
                uTSh2.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.D.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTSh2.T.zai_cd, uTSh2.T.tekin_kei);
                uTLh1.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.D.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTLh1.T.zai_cd, uTLh1.T.tekin_kei);
                uTLh2.dHM_Tei = CalTeichakuTsugiteNagasaShiki(this.D.HAKAMA_MAGE_LEN_SHIKI, jiban_cd1, uTLh2.T.zai_cd, uTLh2.T.tekin_kei);

                uTSh1.dHM_Tei = uTSh1.dHM_Tei + sCal.dHakamaMagelen;
                uTSh2.dHM_Tei = uTSh2.dHM_Tei + sCal.dHakamaMagelen;
                uTLh1.dHM_Tei = uTLh1.dHM_Tei + sCal.dHakamaMagelen;
                uTLh2.dHM_Tei = uTLh2.dHM_Tei + sCal.dHakamaMagelen;
            }

            setCalTetsuHakamaTekinLen();                                            //鉄筋計算処理：鉄筋定着長さ、鉄筋端末アール、鉄筋ハッカケ長さを設定
            setCalTetsuHakamaTeiLen();                                              //①鉄筋計算処理：数計算で求める実長さを設定
            setCalTetsuHakamaTgt();                                                 //鉄筋計算処理：鉄筋加工代、鉄筋係数の設定
            setCalTetsuHakamaTekinHon();                                            //鉄筋計算処理：鉄筋本数設定
            // After the helpers, all four main-bar records are passed to setCalTekinInfo without a
            // diameter check. The supplementary method below skips records whose diameter is 0.
            setCalTetsuHakamaTekinKasho();                                          //①鉄筋計算処理：鉄筋箇所数設定

            // 主筋（T1、C1）
            setCalTekinInfo(uTSh1.T);

            // 主筋（T2、C2）
            setCalTekinInfo(uTSh2.T);

            // 主筋（T1、C1）
            setCalTekinInfo(uTLh1.T);

            // 主筋（T2、C2）
            setCalTekinInfo(uTLh2.T);

        }

        /// <summary>
        /// 鉄筋計算処理：補助筋情報を設定
        /// </summary>
        private void setCalTetsuHkmTnbHkkinData()
        {
            // When HAKAMA_HOKYO_CONF_TYPE is 2, the method returns before touching any Tnb field.
            // No supplementary records are built or emitted, and the Tnb fields keep whatever
            // values they already held.
            if (uKisokijun.HAKAMA_HOKYO_CONF_TYPE == 2)
            {
                return;
            }

            // Supplementary records take the same sCal material and diameter as the main records
            // on the same side.
            uTShTnb1.T.zai_cd = sCal.TANPEN_HAKAMA_ZAI_CD;
            uTShTnb1.T.tekin_kei = sCal.TANPEN_HAKAMA_KEI;
            uTLhTnb1.T.zai_cd = sCal.CHOHEN_HAKAMA_ZAI_CD;
            uTLhTnb1.T.tekin_kei = sCal.CHOHEN_HAKAMA_KEI;

            uTShTnb2.T.zai_cd = sCal.TANPEN_HAKAMA_ZAI_CD;
            uTShTnb2.T.tekin_kei = sCal.TANPEN_HAKAMA_KEI;
            uTLhTnb2.T.zai_cd = sCal.CHOHEN_HAKAMA_ZAI_CD;
            uTLhTnb2.T.tekin_kei = sCal.CHOHEN_HAKAMA_KEI;

            uTShTnb1.T.tekin_nm = getTekinName(6);
            uTLhTnb1.T.tekin_nm = getTekinName(7);

            uTShTnb2.T.tekin_nm = getTekinName(6);
            uTLhTnb2.T.tekin_nm = getTekinName(7);

            switch (sCal.KEIJO_KBN)
            {
                case "I":
                case "J":
                    // Anchorage lengths here are computed from the main records' material and
                    // diameter (uTSh1, uTSh2, uTLh1, uTLh2), not from the Tnb records' own fields.
                    // This assumes setCalTetsuHakamakinData has already filled those main records.
                    // The values match because both are copied from the same sCal fields.
                    uTShTnb1.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTSh1.T.zai_cd, uTSh1.T.tekin_kei);
                    uTShTnb2.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTSh2.T.zai_cd, uTSh2.T.tekin_kei);
                    uTLhTnb1.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTLh1.T.zai_cd, uTLh1.T.tekin_kei);
                    uTLhTnb2.dH_Tei = CalTeichakuTsugiteNagasaShiki(this.R.HAKAMA_TEI_LEN_SHIKI, sCal.CON_KYODO_CD, uTLh2.T.zai_cd, uTLh2.T.tekin_kei);

                    uTShTnb1.dH_Tei = uTShTnb1.dH_Tei + sCal.dHakamaTeilen;
                    uTShTnb2.dH_Tei = uTShTnb2.dH_Tei + sCal.dHakamaTeilen;
                    uTLhTnb1.dH_Tei = uTLhTnb1.dH_Tei + sCal.dHakamaTeilen;
                    uTLhTnb2.dH_Tei = uTLhTnb2.dH_Tei + sCal.dHakamaTeilen;
                    break;
                default:
                    uTShTnb1.dH_Tei = 0;
                    uTShTnb2.dH_Tei = 0;
                    uTLhTnb1.dH_Tei = 0;
                    uTLhTnb2.dH_Tei = 0;
                    break;
            }
            // The variable names are reversed compared with the main-bar method. Here jiban_cd1
            // holds the selected bend formula and spect_flg holds CON_KYODO_CD, so the arguments
            // land in the same positions as in the main-bar calls.
            string jiban_cd1=null;
            // The formula source is chosen as in the main-bar method: R unless bDokuritsufg is
            // true, D when it is.
            if (this.sCal.bDokuritsufg != true)
            {
                jiban_cd1 = R.HAKAMA_MAGE_LEN_SHIKI;
            }
            else
            {
                jiban_cd1 = D.HAKAMA_MAGE_LEN_SHIKI;
            }

            string spect_flg = sCal.CON_KYODO_CD;
            // Like the anchorage lengths above, the bend lengths use the main records' material
            // and diameter.
            uTShTnb1.dHM_Tei = CalTeichakuTsugiteNagasaShiki(jiban_cd1, spect_flg, uTSh1.T.zai_cd, uTSh1.T.tekin_kei);
            uTShTnb2.dHM_Tei = CalTeichakuTsugiteNagasaShiki(jiban_cd1, spect_flg, uTSh2.T.zai_cd, uTSh2.T.tekin_kei);
            uTLhTnb1.dHM_Tei = CalTeichakuTsugiteNagasaShiki(jiban_cd1, spect_flg, uTLh1.T.zai_cd, uTLh1.T.tekin_kei);
            uTLhTnb2.dHM_Tei = CalTeichakuTsugiteNagasaShiki(jiban_cd1, spect_flg, uTLh2.T.zai_cd, uTLh2.T.tekin_kei);

            uTShTnb1.dHM_Tei = uTShTnb1.dHM_Tei + sCal.dHakamaMagelen;
            uTShTnb2.dHM_Tei = uTShTnb2.dHM_Tei + sCal.dHakamaMagelen;
            uTLhTnb1.dHM_Tei = uTLhTnb1.dHM_Tei + sCal.dHakamaMagelen;
            uTLhTnb2.dHM_Tei = uTLhTnb2.dHM_Tei + sCal.dHakamaMagelen;



            // These supplementary setters follow the same five-step order as the main-bar chain
            // and run after dH_Tei and dHM_Tei are set.
            setCalTetsuHkmTnbHkkinTekinLen();//鉄筋計算処理：鉄筋定着長さ、鉄筋端末アール、鉄筋ハッカケ長さを設定
            setCalTetsuHkmTnbHkkinTeiLen();  //①鉄筋計算処理：数計算で求める実長さを設定
            setCalTetsuHkmTnbHkkinTgt();     //鉄筋計算処理：鉄筋加工代、鉄筋係数の設定
            setCalTetsuHkmTnbHkkinTekinHon();//鉄筋計算処理：鉄筋本数設定
            setCalTetsuHkmTnbHkkinTekinKasho();//①鉄筋計算処理：鉄筋箇所数設定

            // 補助筋（T1C補助筋）
            if (uTShTnb1.T.tekin_kei != 0)
            {
                // A record is emitted only when its diameter is non-zero. For example, a tekin_kei
                // of 0 on uTShTnb1 means no record is produced for it, while its siblings are
                // still checked on their own.
                setCalTekinInfo(uTShTnb1.T);
            }

            // 補助筋（T2C補助筋）
            if (uTShTnb2.T.tekin_kei != 0)
            {
                setCalTekinInfo(uTShTnb2.T);
            }

            // 補助筋（T1C補助筋）
            if (uTLhTnb1.T.tekin_kei != 0)
            {
                setCalTekinInfo(uTLhTnb1.T);
            }

            // 補助筋（T2C補助筋）
            if (uTLhTnb2.T.tekin_kei != 0)
            {
                setCalTekinInfo(uTLhTnb2.T);
            }
        }

        /// <summary>
        /// 鉄筋計算処理：基礎KEIKAN鉄筋データの鉄筋情報を設定
        /// </summary>
        /// <param name="uTknp"></param>
        private void setCalTekinInfo(typeTetsuInfo uTknp)
        {
            // A fresh record is taken from getKisoKeisanRrecord. Eleven fields are copied from
            // uTknp, which the earlier helper steps filled, and the record is then passed to
            // setCalTetsuBkinDataKyotsu.
            UdtKeisan kisoKeisanRrecord = getKisoKeisanRrecord();

            kisoKeisanRrecord.TEKIN_NM = uTknp.tekin_nm;                                  //鉄筋名
            kisoKeisanRrecord.ZAI_CD = uTknp.zai_cd;                                      //材質コード
            kisoKeisanRrecord.TEKIN_KEI = uTknp.tekin_kei;                                //鉄筋径
            kisoKeisanRrecord.TEKIN_LEN = uTknp.tekin_len;                                //加工済鉄筋長
            kisoKeisanRrecord.HIDARI_TEI_LEN = uTknp.tei_L;                               //左定着長
            kisoKeisanRrecord.MIGI_TEI_LEN = uTknp.tei_R;                                 //右定着長
            kisoKeisanRrecord.TEI_LEN = uTknp.tei_len;                                    //定着長
            kisoKeisanRrecord.TGT_KASHO = uTknp.tgt_kasho;                                //加工前重値
            kisoKeisanRrecord.TGT_LEN = uTknp.tgt_len;                                    //加工長
            kisoKeisanRrecord.TEKIN_HON = uTknp.tekin_hon;                                //鉄筋本数
            kisoKeisanRrecord.TEKIN_KASHO = uTknp.tekin_kasho;                            //箇所数
            setCalTetsuBkinDataKyotsu(kisoKeisanRrecord);
            // The record is stored only if TEKIN_SURYO is non-null and greater than zero after
            // setCalTetsuBkinDataKyotsu. A null, zero or negative quantity drops the record
            // silently.
            if (kisoKeisanRrecord.TEKIN_SURYO != null && kisoKeisanRrecord.TEKIN_SURYO > 0)
            {
                SetKeisanRecord(kisoKeisanRrecord);                                                                                          //鉄筋加工済鉄筋本数を設定
            }

        }

        /// <summary>
        /// 鉄筋計算処理：鉄筋計算データ[処理４]⑬鉄筋端末アール・定着実長さを設定
        /// </summary>
        private void setCalTetsuHakamaTekinLen()
        {
            // Section widths and heights are read once from sCal. Both the short-side and
            // long-side formulas below use the short-side heights (tanpenTetsuKimenH and
            // tanpenTetsuKimenDaiwariH); only their widths and rise values differ.
            decimal tanpenTetsuKimenW = sCal.DANMEN_TANPEN_1_METER;            //単配筋鉄筋部材幅
            decimal tanpenTetsuKimenDaiwariW = sCal.DANMEN_TANPEN_2_METER;     //単配筋鉄筋部材代替幅
            decimal tanpenTetsuKimenH = sCal.DANMEN_TAKASA_1_METER;            //鉄筋部材高さ
            decimal tanpenTetsuKimenDaiwariH = sCal.DANMEN_TAKASA_2_METER;     //鉄筋部材代替高さ
            decimal choheninTetsuKimenW = sCal.DANMEN_CHOHEN_1_METER;          //長配筋鉄筋部材幅
            decimal choheninTetsuKimenDaiwariW = sCal.DANMEN_CHOHEN_2_METER;   //長配筋鉄筋部材代替幅
            // A null K.SHIN_SUNPO_METER becomes 0. In that case the long-side T1 length for shapes
            // G to J reduces to dT_L_TnbC + dT_R_TnbC.
            decimal shinsunKimenH = K.SHIN_SUNPO_METER != null ? (decimal)K.SHIN_SUNPO_METER : 0;       //深さ（基準） 
            // All four lengths are reset first, so a shape code matching no case reaches the final
            // MRnd20 step with 0 rather than a previous value.
            uTSh1.T.tekin_len = 0;
            uTSh2.T.tekin_len = 0;
            uTLh1.T.tekin_len = 0;
            uTLh2.T.tekin_len = 0;
            switch (sCal.KEIJO_KBN)
            {
                case "":                     //形状区分"空白"
                    // With no second height, the bar is a width plus two legs. For example, W=1.2,
                    // H=0.5 and rise=0.05 give 1.2 + 2 × 0.45 = 2.1, and the T2 records get 0.
                    if (tanpenTetsuKimenDaiwariH == 0)
                    {
                        uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                            //単配筋主筋（T1,C1）鉄筋加工済長さ
                        uTSh2.T.tekin_len = 0;                                                                                          //単配筋主筋（T2,C2）鉄筋加工済長さ
                        uTLh1.T.tekin_len = choheninTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);                           //長配筋主筋（T1,C1）鉄筋加工済長さ
                        uTLh2.T.tekin_len = 0;                                                                                          //長配筋主筋（T2,C2）鉄筋加工済長さ
                    }
                    else
                    {
                        // With a second height, T1 runs across the narrower width and adds twice
                        // the leg: H minus the rise, minus the second height, plus getCala2b2 of
                        // that height and half the width difference. For example, W=1.2 and the
                        // narrower width 0.8 give a half difference of 0.2.
                        uTSh1.T.tekin_len = tanpenTetsuKimenDaiwariW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH + getCala2b2(tanpenTetsuKimenDaiwariH, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2));//単配筋主筋（T1,C1）鉄筋加工済長さ
                        // For T2, the width term is the mean of the two widths ((1.2 + 0.8) / 2 =
                        // 1.0 in the example). The trailing /2 applies only to the getCala2b2
                        // term, not to the whole leg.
                        uTSh2.T.tekin_len = (tanpenTetsuKimenW + tanpenTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH + getCala2b2(tanpenTetsuKimenDaiwariH, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2) / 2);//単配筋主筋（T2,C2）鉄筋加工済長さ
                        uTLh1.T.tekin_len = choheninTetsuKimenDaiwariW + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari - tanpenTetsuKimenDaiwariH + getCala2b2(tanpenTetsuKimenDaiwariH, (choheninTetsuKimenW - choheninTetsuKimenDaiwariW) / 2));    //長配筋主筋（T1,C1）鉄筋加工済長さ
                        uTLh2.T.tekin_len = (choheninTetsuKimenW + choheninTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari - tanpenTetsuKimenDaiwariH + getCala2b2(tanpenTetsuKimenDaiwariH, (choheninTetsuKimenW - choheninTetsuKimenDaiwariW) / 2) / 2);//長配筋主筋（T2,C2）鉄筋加工済長さ
                    }
                    break;
                // Shape A uses half the width. For example, W=1.2, H=0.5 and rise=0.05 give 0.6 +
                // 0.9 = 1.5. Both T2 records are 0.
                case "A":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                //単配筋主筋（T1,C1）鉄筋加工済長さ
                    uTSh2.T.tekin_len = 0;                                                                                              //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = choheninTetsuKimenW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);                               //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = 0;                                                                                              //長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                case "B":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                    //単配筋主筋（T1,C1）鉄筋加工済長さ
                    // Operator precedence makes the width term W − (narrower width / 2). For
                    // example, 1.2 − 0.8/2 = 0.8, plus legs of 0.9, gives 1.7.
                    uTSh2.T.tekin_len = tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);     //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = choheninTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);                                   //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = choheninTetsuKimenW - choheninTetsuKimenDaiwariW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);  //長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                // Shape C matches B on the short side, but the long-side T2 uses the mean of the
                // two long-side widths instead of W − narrower/2.
                case "C":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                    //単配筋主筋（T1,C1）鉄筋加工済長さ
                    uTSh2.T.tekin_len = tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);     //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = choheninTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);                                   //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = (choheninTetsuKimenW + choheninTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);//長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                // Shape D also applies W − narrower/2 to the long-side T1, and keeps the mean
                // width for the long-side T2.
                case "D":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                    //単配筋主筋（T1,C1）鉄筋加工済長さ
                    uTSh2.T.tekin_len = tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);     //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = choheninTetsuKimenW - choheninTetsuKimenDaiwariW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari); //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = (choheninTetsuKimenW + choheninTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);//長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                // In shape E, the short-side T2 uses half the width, and both long-side records
                // use the mean of the long-side widths.
                case "E":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                    //単配筋主筋（T1,C1）鉄筋加工済長さ
                    uTSh2.T.tekin_len = tanpenTetsuKimenW / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                 //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = (choheninTetsuKimenW + choheninTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);  //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = (choheninTetsuKimenW + choheninTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);  //長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                // In shape F, both T2 records use the mean of their side's widths, and both T1
                // records use the full width.
                case "F":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari);                                    //単配筋主筋（T1,C1）鉄筋加工済長さ
                    uTSh2.T.tekin_len = (tanpenTetsuKimenW + tanpenTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari); //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = choheninTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);                                   //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = (choheninTetsuKimenW + choheninTetsuKimenDaiwariW) / 2 + 2 * (tanpenTetsuKimenH - sCal.dBkinChohenTachiagari);//長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                // Shape G subtracts the second height from the short-side leg. The long-side T1 is
                // the depth plus the left and right values dT_L_TnbC and dT_R_TnbC, and both T2
                // records are 0.
                case "G":
                    uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH);          //単配筋主筋（T1,C1）鉄筋加工済長さ
                    uTSh2.T.tekin_len = 0;                                                                                              //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = shinsunKimenH + sCal.dT_L_TnbC + sCal.dT_R_TnbC;                                       //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = 0;                                                                                              //長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                case "H":
                    // A null R.DANMEN_TAKASA_4_METER is treated as 0. Both branches then apply the
                    // same formula, so with 0 the getCala2b2 term receives a zero height.
                    if (R.DANMEN_TAKASA_4_METER != null)
                    {
                        decimal danmenTakasa_4_meter = R.DANMEN_TAKASA_4_METER != null ? (decimal)R.DANMEN_TAKASA_4_METER : 0;    //鉄筋部材高さ_4_メートル
                        uTSh1.T.tekin_len = tanpenTetsuKimenDaiwariW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH - danmenTakasa_4_meter + getCala2b2(danmenTakasa_4_meter, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2));          //単配筋主筋（T1,C1）鉄筋加工済長さ
                    }
                    else
                    {
                        decimal danmenTakasa_4_meter = 0;    //鉄筋部材高さ_4_メートル
                        uTSh1.T.tekin_len = tanpenTetsuKimenDaiwariW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH - danmenTakasa_4_meter + getCala2b2(danmenTakasa_4_meter, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2));          //単配筋主筋（T1,C1）鉄筋加工済長さ
                    }
                    // Shape H fills only the T1 records. The long-side T1 uses the same
                    // depth-based sum as shape G.
                    uTSh2.T.tekin_len = 0;                                                                                              //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = shinsunKimenH + sCal.dT_L_TnbC + sCal.dT_R_TnbC;                                       //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = 0;                                                                                              //長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                case "I":
                    decimal danmenTakasa_3_meter = sCal.DANMEN_TAKASA_3_METER;    //鉄筋部材高さ_3_メートル
                    // When both section heights are 0, the third height replaces H as the leg
                    // height.
                    if (tanpenTetsuKimenH == 0 && tanpenTetsuKimenDaiwariH == 0)
                    {
                        // When dH_Tei is 0, the bar has two legs: for example, 1.2 + 2 × (0.6 −
                        // 0.05) = 2.3. Otherwise it has one leg plus half the width difference:
                        // 0.2 + 0.55 = 0.75.
                        if (uTSh1.dH_Tei == 0)
                        {
                            uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (danmenTakasa_3_meter - sCal.dBkinTanpenTachiagari);            //単配筋主筋（T1）鉄筋加工済長さ
                        }
                        else
                        {
                            uTSh1.T.tekin_len = (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2 + (danmenTakasa_3_meter - sCal.dBkinTanpenTachiagari);//単配筋主筋（T2）鉄筋加工済長さ
                        }
                    }
                    else
                    {
                        if (uTSh1.dH_Tei == 0)
                        {
                            uTSh1.T.tekin_len = tanpenTetsuKimenW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH);//単配筋主筋（T1）鉄筋加工済長さ
                        }
                        else
                        {
                            // In the one-leg form, the second height is subtracted once, outside
                            // the leg parentheses.
                            uTSh1.T.tekin_len = (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2 + (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari) - tanpenTetsuKimenDaiwariH;//単配筋主筋（T2）鉄筋加工済長さ
                        }
                    }
                    uTSh2.T.tekin_len = 0;                                                                                          //単配筋主筋（T2,C2）鉄筋加工済長さ
                    uTLh1.T.tekin_len = shinsunKimenH + sCal.dT_L_TnbC + sCal.dT_R_TnbC;                                   //長配筋主筋（T1,C1）鉄筋加工済長さ
                    uTLh2.T.tekin_len = 0;                                                                                          //長配筋主筋（T2,C2）鉄筋加工済長さ
                    break;
                case "J":
                    // Null R heights become 0, so a missing fourth height reduces getCala2b2 to a
                    // zero-height argument.
                    decimal danmenTakasa_3_meter_meter = R.DANMEN_TAKASA_3_METER != null ? (decimal)R.DANMEN_TAKASA_3_METER : 0;    //鉄筋部材高さ_3_メートル
                    decimal danmenTakasa_4_meter_meter = R.DANMEN_TAKASA_4_METER != null ? (decimal)R.DANMEN_TAKASA_4_METER : 0;   //鉄筋部材高さ_4_メートル
                    if (tanpenTetsuKimenH == 0 && tanpenTetsuKimenDaiwariH == 0)
                    {
                        if (uTSh1.dH_Tei == 0)
                        {
                            // When dH_Tei is 0, this is the two-leg form over the narrower width,
                            // with each leg adding the getCala2b2 term. Otherwise it is one sloped
                            // part plus one vertical leg.
                            uTSh1.T.tekin_len = tanpenTetsuKimenDaiwariW + 2 * (danmenTakasa_3_meter_meter - sCal.dBkinTanpenTachiagari + getCala2b2(danmenTakasa_4_meter_meter, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2));//単配筋主筋（T1,C1）鉄筋加工済長さ
                        }
                        else
                        {
                            uTSh1.T.tekin_len = getCala2b2(danmenTakasa_4_meter_meter, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2) + (danmenTakasa_3_meter_meter - sCal.dBkinTanpenTachiagari);//単配筋主筋（T2,C2）鉄筋加工済長さ
                        }
                        uTSh2.T.tekin_len = 0;                                                                                      //単配筋主筋（T2,C2）鉄筋加工済長さ
                        uTLh1.T.tekin_len = shinsunKimenH + sCal.dT_L_TnbC + sCal.dT_R_TnbC;                               //長配筋主筋（T1,C1）鉄筋加工済長さ
                        uTLh2.T.tekin_len = 0;                                                                                      //長配筋主筋（T2,C2）鉄筋加工済長さ
                    }
                    else
                    {
                        // When the section heights are non-zero, the legs start from H and
                        // subtract both the second and fourth heights, as in shape H.
                        if (uTSh1.dH_Tei == 0)
                        {
                            uTSh1.T.tekin_len = tanpenTetsuKimenDaiwariW + 2 * (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari - tanpenTetsuKimenDaiwariH - danmenTakasa_4_meter_meter + getCala2b2(danmenTakasa_4_meter_meter, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2));//単配筋主筋（T1,C1）鉄筋加工済長さ
                        }
                        else
                        {
                            uTSh1.T.tekin_len = getCala2b2(danmenTakasa_4_meter_meter, (tanpenTetsuKimenW - tanpenTetsuKimenDaiwariW) / 2) + (tanpenTetsuKimenH - sCal.dBkinTanpenTachiagari) - tanpenTetsuKimenDaiwariH - danmenTakasa_4_meter_meter;//単配筋主筋（T2,C2）鉄筋加工済長さ
                        }
                        uTSh2.T.tekin_len = 0;                                                                                      //単配筋主筋（T2,C2）鉄筋加工済長さ
                        uTLh1.T.tekin_len = shinsunKimenH + sCal.dT_L_TnbC + sCal.dT_R_TnbC;                               //長配筋主筋（T1,C1）鉄筋加工済長さ
                        uTLh2.T.tekin_len = 0;                                                                                      //長配筋主筋（T2,C2）鉄筋加工済長さ
                    }
                    break;
                default:
                    break;
            }

            // Every length, including zeros and those from unmatched shape codes, is passed
            // through CommonUtility.MRnd20 as the final step before the helper setters use it.
            uTSh1.T.tekin_len = CommonUtility.MRnd20(uTSh1.T.tekin_len);                         //単配筋主筋（T1,C1）鉄筋加工済長さ
            uTSh2.T.tekin_len = CommonUtility.MRnd20(uTSh2.T.tekin_len);                         //単配筋主筋（T2,C2）鉄筋加工済長さ
            uTLh1.T.tekin_len = CommonUtility.MRnd20(uTLh1.T.tekin_len);                         //長配筋主筋（T1,C1）鉄筋加工済長さ
            uTLh2.T.tekin_len = CommonUtility.MRnd20(uTLh2.T.tekin_len);                         //長配筋主筋（T2,C2）鉄筋加工済長さ

        }
        #endregion
    }
}
