/*
 * Builds rebar and joint records for one foundation calculation from the shared state sCal, K,
 * uKisokijun, keisanRenzokuKiso and the uTB_* bar tables. For a one-sided end, the E or F helper
 * fills a rebar record, which is stored only when both its width and length come out nonzero. Each
 * left and right end marked C or D gets a joint record whose area and text formula come from the
 * same sCal section dimensions. The bar routine runs a fixed sequence of per-bar setters.
 * Base-slab bars are written from the Sb, Lb and Nb tables only when their shape code is positive
 * and the computed quantity is above zero.
 */
using System.Linq;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
#pragma warning disable 0219

namespace K_RC_SERVER.Calc
{
    #region Class: N010_KisoKeisan

    /**************************************************************************/
    /// <summary>
    ///   基礎計算クラス
    /// </summary>
    /// <remarks>
    /// </remarks>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        #region【0201】鉄筋定着計算

        /// <summary>
        /// 【0201】片端股拡大定着鉄筋データを計算
        /// spec 鉄筋の計算手順書_新(ver4.0) P 42ページ
        /// </summary>
        private void setCalKataTnbDataSb(
                            eLR eLRKbn,
                            string sTnbKbn,
                            string sZai,
                            int iShori)
        {

            UdtKeisan uKeisan = getKisoKeisanRrecord();
            // Both frame dimensions are zeroed first so that the later nonzero check only passes
            // when the E or F helper has set both of them.
            uKeisan.WAKU_HABA = 0;
            uKeisan.WAKU_LEN = 0;

            // Only end kinds "E" and "F" are handled. Any other value, including null, returns
            // before anything is stored.
            switch (sTnbKbn)
            {
                case "E":
                    /* 手順書 row 22-25 */
                    setCalKataTnb_E(eLRKbn, iShori, uKeisan);
                    break;
                /* 手順書 row 43-46 */
                case "F":
                    setCalKataTnb_F(eLRKbn, iShori, uKeisan);
                    break;
                default:
                    return;

            }

            /* 配筋作図に必要な情報 */
            if (uKeisan.WAKU_HABA != 0 && uKeisan.WAKU_LEN != 0)
            {
                /* 鉄筋部材区分 */
                uKeisan.BUZAI_CD = 2;
                /* 鉄筋識別 */
                uKeisan.WAKU_SHIKIBETSU = 0;
                /* 鉄筋材料コード */
                uKeisan.KATASHU_CD = sZai;
                /* 鉄筋箇所数 */
                uKeisan.WAKU_KASHO = 1;
                /* 鉄筋倍数 */
                uKeisan.WAKU_BAISU = sCal.iDaisu1;
                /* 鉄筋数量 */
                uKeisan.WAKU_SURYO = SetCalcWakuSuryo(uKeisan);
                /* ＰＣ区分 */
                uKeisan.PC_KBN_CD = "0";
                /* ＰＣ区分補助 */
                uKeisan.PC_KBN_CD_SUB = "0";
                // This is reached only when both WAKU_HABA and WAKU_LEN are nonzero. By this point
                // the count (1), the multiplier (sCal.iDaisu1) and the quantity from
                // SetCalcWakuSuryo have all been filled in on the record.
                SetKeisanRecord(uKeisan);
            }
        }

        #endregion

        #region【0202】片端股拡大継手鉄筋データを計算

        /// <summary>
        /// 鉄筋継手計算
        /// [spec] 鉄筋の計算手順書_新(ver4.0) P 47ページ
        /// </summary>
        private void setCalKataKoguchiData()
        {
            // The left end and the right end are handled independently, each with its own switch,
            // so one call can write zero, one or two joint records. Both sides compute their area
            // from the same sCal.KEIJO_KBN, so when both qualify they get the same area.
            decimal daisu;
            decimal joinSame;
            string zai;
            UdtRenzokuKisoListIndex tgtRec;

            daisu = 0;
            // This is the minimum area a joint must exceed before a record is written. A null
            // setting becomes 0, so any positive area qualifies. Example: with a threshold of 0.5,
            // an area of 0.4 writes nothing and 0.6 writes a record.
            joinSame = tsusoku.GEN_WAKU_JOIN_BU_KEISU ?? 0;

            // Only left kinds "C" and "D" produce a joint. Every other value, including null,
            // skips the left side entirely.
            switch (K.HIDARI_KBN)
            {
                /* 左端 */
                case "C":
                case "D":
                    daisu = getCalKataKoguchiDanmen(sCal.KEIJO_KBN);
                    if (daisu > joinSame)
                    {
                        zai = "";
                        // The material is taken from the left-end field when it is not blank.
                        // Otherwise it falls back to the first keisanRenzokuKiso entry with the
                        // same KAI_SEQ and a KIGO equal to HIDARI_KIGO. If no entry matches, zai
                        // stays "", which setCalKataKoguchiDataSb turns into material "1".
                        if (CommonUtility.IsNullSpace(K.KATASHU_CD_HIDARI_KOGUCHI) == "")
                        {
                            tgtRec = keisanRenzokuKiso
                                .FirstOrDefault(
                                    x => (x.KAI_SEQ == K.KAI_SEQ)
                                        && (x.KIGO == K.HIDARI_KIGO));
                            if (tgtRec != null)
                            {
                                zai = CommonUtility.IsNullSpace(tgtRec.KATASHU_CD);
                            }
                        }
                        else
                        {
                            zai = CommonUtility.IsNullSpace(K.KATASHU_CD_HIDARI_KOGUCHI);
                        }
                        // KUTAI_KBN_CD_HIDARI may be null. In that case the helper substitutes
                        // K.KUTAI_KBN_CD.
                        setCalKataKoguchiDataSb(daisu, zai, K.KUTAI_KBN_CD_HIDARI);
                    }
                    break;
            }
            // The right end repeats the left-end logic with the MIGI fields. It runs whatever
            // happened on the left.
            switch (K.MIGI_KBN)
            {
                /* 右端 */
                case "C":
                case "D":
                    daisu = getCalKataKoguchiDanmen(sCal.KEIJO_KBN);
                    if (daisu > joinSame)
                    {
                        zai = "";
                        /* 継手材料コード */
                        if (CommonUtility.IsNullSpace(K.KATASHU_CD_MIGI_KOGUCHI) == "")
                        {
                            // This lookup matches on the right-end symbol MIGI_KIGO.
                            // FirstOrDefault means the earliest matching entry wins when there are
                            // duplicates.
                            tgtRec = keisanRenzokuKiso
                                .FirstOrDefault(
                                    x => (x.KAI_SEQ == K.KAI_SEQ)
                                        && (x.KIGO == K.MIGI_KIGO));
                            if (tgtRec != null)
                            {
                                zai = CommonUtility.IsNullSpace(tgtRec.KATASHU_CD);
                            }
                        }
                        else
                        {
                            zai = CommonUtility.IsNullSpace(K.KATASHU_CD_MIGI_KOGUCHI);
                        }
                        // The right-side section-kind code is passed on, with the same null
                        // fallback to K.KUTAI_KBN_CD inside the helper.
                        setCalKataKoguchiDataSb(daisu, zai, K.KUTAI_KBN_CD_MIGI);
                    }
                    break;
            }
        }

        /// <summary>
        /// 片端股拡大継手鉄筋データを計算（左右用）
        /// </summary>
        /// <param name="dMenseki">調査面積</param>
        /// <param name="sKataCd">鉄筋材料コード</param>
        /// <param name="iKutaiCd">工法部材区分</param>
        private void setCalKataKoguchiDataSb(
            decimal dMenseki,
            string sKataCd,
            int? iKutaiCd)
        {
            // Fills one fresh record from GetNewKoguchiKtRecord and hands it to
            // SetKoguchiKtRecord. Several of its fields come from K and sCal rather than from the
            // parameters. The formula text and the count both depend on sCal.KEIJO_KBN, the same
            // code that produced dMenseki, so the stored text matches the stored area.
            UdtKoguchiKatawaku uKoUpd;

            /* 左右の工法部材区分を取得、居なかったら方向の工法部材区分 */
            iKutaiCd = iKutaiCd ?? K.KUTAI_KBN_CD;

            /** セット **/
            uKoUpd = GetNewKoguchiKtRecord();
            /* 集計先部位コード(共通) 
            0:総括表 1:実配筋 2:算定図 　3:使用材料表 4:座標リスト*/
            uKoUpd.SHUKEI_SAKI_BUI_CD = 1;
            /* 841,210 通番＋詳細区分（gridSyousai） */
            uKoUpd.KAI_SEQ = K.KAI_SEQ;
            /* 継手形状
                1:ほぞ  2:圧接  3:機械式手繋ぎ  4:SD345重ね継手
                5:SD390重ね継手 6:RB235重ね継手 7:機械式重ね継手
                8:異形鉄筋折曲げ定着  9:SD345全数圧接 10:SD390 全数圧接
                11:ネジ節形状重ね継手  15:普通丸鋼折曲げ定着100ｄ
                16:普通丸鋼折曲げ定着150ｄ  17:機械式全数継手
                18:機械式普通定着  19:SD490重ね継手 20:SD490全数圧接
                21:リブ付き普通定着  25:手繋ぎ被り無し 26:端６０未満 27:RE235重ね継手    */
            uKoUpd.JOIN_BUI_CD = 1;
            /* （マスタ）PRO0350.ZAIYO_CD */
            uKoUpd.KATASHU_CD = sKataCd != "" ? sKataCd : "1";
            /* 840 鉄筋工事名称(grid_meisho) */
            uKoUpd.TORI_NM = K.TORI_NM;
            /* 607 証明書ＳＥＱ(grid_mei) */
            uKoUpd.PROOF_SEQ = K.SEQ;
            /* 面積計算式 継手部材種別NO*/
            uKoUpd.CHO_MENSEKI_KEISANSHIKI = getKoeMensekiShiki(sCal.KEIJO_KBN);
            /* 調査面積 */
            uKoUpd.CHO_MENSEKI = CommonUtility.MRnd20(dMenseki);
            /* 箇所数 */
            switch (sCal.KEIJO_KBN)
            {
                case "G":
                case "H":
                    uKoUpd.KASHO = 1;
                    break;
                case "I":
                case "J":
                    uKoUpd.KASHO = 2;
                    break;
            }
            /* 841 倍数(grid_bai) */
            uKoUpd.BAISU = sCal.iDaisu1;
            /* 841 758 面積 ＝ 調査面積 × 箇所数 × 倍数 */
            uKoUpd.TOTAL_MENSEKI = uKoUpd.CHO_MENSEKI.Value * uKoUpd.KASHO.Value * uKoUpd.BAISU.Value;
            /* 記号（meiSekijiban.Keigo） */
            uKoUpd.KIGO = K.KIGO;
            /* 継手の工法部材区分 */
            uKoUpd.KUTAI_KBN_CD = iKutaiCd;
            /* 継手ＰＣ区分 */
            uKoUpd.PC_KBN_CD = "0";
            /* 継手ＰＣ区分補助 */
            uKoUpd.PC_KBN_CD_SUB = "0";
            // The record is stored only after every field is set. An empty material code has
            // already been replaced with "1".
            SetKoguchiKtRecord(uKoUpd);
        }

        /// <summary>
        /// 継手面積を計算
        /// </summary>
        /// <param name="sKj">継手面積計算式区分</param>
        /// <returns></returns>
        private decimal getCalKataKoguchiDanmen(string sKj)
        {
            // Computes the joint area from the four heights (TAKASA 1–4) and two widths (TANPEN
            // 1–2) on sCal, choosing the formula by shape code. Every branch rounds through
            // CommonUtility.MRnd20, and an unknown code yields 0.
            decimal dMenseki = 0;

            /* 基礎計算の強制リセット時のためのセット処理 */
            decimal danmen_takasa_1_metre = sCal.DANMEN_TAKASA_1_METER;
            decimal danmen_takasa_2_metre = sCal.DANMEN_TAKASA_2_METER;
            decimal danmen_takasa_3_metre = sCal.DANMEN_TAKASA_3_METER;
            decimal danmen_takasa_4_metre = sCal.DANMEN_TAKASA_4_METER;

            decimal danmen_tanpen_1_metre = sCal.DANMEN_TANPEN_1_METER;
            decimal danmen_tanpen_2_metre = sCal.DANMEN_TANPEN_2_METER;
            // Shape G is a rectangle of (h1 − h2) × w1 plus a rectangle of h2 × w2. Example: h1
            // 0.6, h2 0.2, w1 0.5, w2 0.3 gives 0.4×0.5 + 0.2×0.3 = 0.26 before rounding.
            switch (sKj)
            {
                case "G":
                    dMenseki = CommonUtility.MRnd20((danmen_takasa_1_metre - danmen_takasa_2_metre) * danmen_tanpen_1_metre +
                           (danmen_takasa_2_metre * danmen_tanpen_2_metre));
                    break;
                // Shape H takes h4 out of the upper rectangle and adds a trapezoid of height h4
                // using the average width. Example: h1 1.0, h2 0.2, h4 0.2, w1 0.6, w2 0.4 gives
                // 0.6×0.6 + 0.2×0.5 + 0.2×0.4 = 0.54.
                case "H":
                    dMenseki = CommonUtility.MRnd20((danmen_takasa_1_metre - danmen_takasa_2_metre - danmen_takasa_4_metre) *
                    danmen_tanpen_1_metre +
                    (danmen_takasa_4_metre * ((danmen_tanpen_1_metre + danmen_tanpen_2_metre) / 2)) +
                    (danmen_takasa_2_metre * danmen_tanpen_2_metre));
                    break;
                case "I":
                    if (danmen_takasa_1_metre == 0 && danmen_takasa_2_metre == 0)
                    {
                        dMenseki = CommonUtility.MRnd20(danmen_takasa_3_metre * ((danmen_tanpen_1_metre - danmen_tanpen_2_metre) / 2));
                    }
                    else
                    {
                        dMenseki = CommonUtility.MRnd20((danmen_takasa_1_metre - danmen_takasa_2_metre) * ((danmen_tanpen_1_metre - danmen_tanpen_2_metre) / 2));
                    }
                    break;
                // Shape J adds a triangle of height h4 over the half width difference to the
                // I-style part, using h3 when h1 and h2 are both zero. Example: h1 1.0, h2 0.2, h4
                // 0.2, w1 0.8, w2 0.4 gives 0.6×0.2 + 0.2×0.2/2 = 0.14.
                case "J":
                    if (danmen_takasa_1_metre == 0 && danmen_takasa_2_metre == 0)
                    {
                        dMenseki = CommonUtility.MRnd20(danmen_takasa_3_metre * ((danmen_tanpen_1_metre - danmen_tanpen_2_metre) / 2) +
                        (danmen_takasa_4_metre * ((danmen_tanpen_1_metre - danmen_tanpen_2_metre) / 2) / 2));
                    }
                    else
                    {
                        dMenseki = CommonUtility.MRnd20((danmen_takasa_1_metre - danmen_takasa_2_metre - danmen_takasa_4_metre) * ((danmen_tanpen_1_metre - danmen_tanpen_2_metre) / 2) +
                        (danmen_takasa_4_metre * ((danmen_tanpen_1_metre - danmen_tanpen_2_metre) / 2) / 2));
                    }
                    break;
                // An area of 0 never exceeds the default threshold of 0, so unknown shapes produce
                // no joint record.
                default:
                    dMenseki = 0;
                    break;
            }

            return dMenseki;
        }

        /// <summary>
        /// 継手面積計算式区分をもとに面積計算式 継手部材種別NOを作成
        /// </summary>
        /// <param name="sKj">継手面積計算式区分</param>
        /// <returns></returns>
        private string getKoeMensekiShiki(string sKj)
        {
            // Builds a human-readable version of the formula chosen in getCalKataKoguchiDanmen,
            // using the same sCal values, with "x" for multiplication. The values are inserted
            // through decimal's default ToString, so any scale a value carries (for example 0.60)
            // appears as is. Unknown codes return an empty string.
            string sRtnKeisan = "";
            /* 基礎計算の強制リセット時のためのセット処理 */
            decimal danmen_takasa_1_metre = sCal.DANMEN_TAKASA_1_METER;
            decimal danmen_takasa_2_metre = sCal.DANMEN_TAKASA_2_METER;
            decimal danmen_takasa_3_metre = sCal.DANMEN_TAKASA_3_METER;
            decimal danmen_takasa_4_metre = sCal.DANMEN_TAKASA_4_METER;

            decimal danmen_tanpen_1_metre = sCal.DANMEN_TANPEN_1_METER;
            decimal danmen_tanpen_2_metre = sCal.DANMEN_TANPEN_2_METER;

            switch (sKj)
            {
                // With the G example values this gives "((0.6-0.2)x0.5)+(0.2x0.3)".
                case "G":
                    sRtnKeisan = "((" + danmen_takasa_1_metre + "-" + danmen_takasa_2_metre + ")x" + danmen_tanpen_1_metre + ")+(" + danmen_takasa_2_metre + "x" + danmen_tanpen_2_metre + ")";
                    break;
                case "H":
                    sRtnKeisan = "((" + danmen_takasa_1_metre + "-" + danmen_takasa_2_metre + "-" + danmen_takasa_4_metre +
                    ")x" + danmen_tanpen_1_metre + ")+(" + danmen_takasa_4_metre + "x((" + danmen_tanpen_1_metre + "+" +
                    danmen_tanpen_2_metre + ")/2))+" + danmen_takasa_2_metre + "x" + danmen_tanpen_2_metre;
                    break;
                case "I":
                    // This uses the same zero test as the area calculation, so the text and the
                    // number always follow the same branch.
                    if (danmen_takasa_1_metre == 0 && danmen_takasa_2_metre == 0)
                    {
                        sRtnKeisan = danmen_takasa_3_metre + "x((" + danmen_tanpen_1_metre + "-" + danmen_tanpen_2_metre + ")/2)";
                    }
                    else
                    {
                        sRtnKeisan = "(" + danmen_takasa_1_metre + "-" + danmen_takasa_2_metre + ")x((" + danmen_tanpen_1_metre + "-" +
                         danmen_tanpen_2_metre + ")/2)";
                    }
                    break;
                case "J":
                    if (danmen_takasa_1_metre == 0 && danmen_takasa_2_metre == 0)
                    {
                        sRtnKeisan = "(" + danmen_takasa_3_metre + "x((" + danmen_tanpen_1_metre + "-" + danmen_tanpen_2_metre +
                        ")/2))+(" + danmen_takasa_4_metre + "x((" + danmen_tanpen_1_metre + "-" + danmen_tanpen_2_metre + ")/2)/2)";
                    }
                    else
                    {
                        sRtnKeisan = "((" + danmen_takasa_1_metre + "-" + danmen_takasa_2_metre + "-" + danmen_takasa_4_metre + ")x((" +
                        danmen_tanpen_1_metre + "-" + danmen_tanpen_2_metre + ")/2))+(" + danmen_takasa_4_metre + "x((" +
                        danmen_tanpen_1_metre + "-" + danmen_tanpen_2_metre + ")/2)/2)";
                    }
                    break;
                // An unknown code returns an empty formula, matching the zero area returned for
                // the same code.
                default:
                    sRtnKeisan = "";
                    break;
            }
            return sRtnKeisan;
        }



        #endregion

        #region【共通】 配筋情報計算

        /// <summary>
        /// 鉄筋共通処理
        /// [spec] 鉄筋の計算手順書_新(ver4.0)
        /// </summary>
        private void calTetsuMain()
        {
            /* 鉄筋別共通処理　初期セット（土付き、土床、木造）*/
            setCalTetsuInitData();
            /* 【0225】基礎底盤片端筋 */
            setCalTetsuBasekinData();
            /*  【0229】はかま片端筋配筋情報計算 */
            setCalTetsuHakamakinData();
            /* 【0231】はかま帯筋配筋情報計算 */
            setCalTetsuHkmTnbHkkinData();
            /* 【0233】基礎梁下がり下側片端部の主筋情報計算 */
            setCalTetsuKisobariShitaShukinData();
            /* 【0237】基礎梁下がり上側片端部の主筋情報計算 */
            setCalTetsuKisobariUeShukinData();
            /* 【0241】基礎梁腹筋情報計算 */
            setCalTetsuHarakinData();
            /* 【0243】基礎帯筋情報計算 */
            setCalTetsuStirrupData();
            /* 【0252】基礎幅胴筋情報計算 */
            setCalTetsuHabadomekinData();
            /* 【0254】基礎終端部ツナギ筋情報計算 */
            setCalTetsuTsunagikinData();
            /*【0257】基礎コーナー補強筋情報計算 */
            setCalTetsuConerHkkinData();
            /* 【0261】計算内容 */
            calTetsuOther();
        }

        /// <summary>
        /// 【0215】継手定着：定着・継手計算処理
        /// [spec] 鉄筋の計算手順書_新(ver4.0) P 52ページ
        /// </summary>
        private decimal getKisoTeichakuTsugiteNagasa(
                        eTEI_TGT idx,
                        string sZaicd,
                        int? iKei)
        {
            // Returns an anchorage or splice length for one bar position. It picks the four
            // matching uKisokijun settings (type, symbol, multiplier and length) by target and
            // passes them, together with the concrete strength code, the material and the shape,
            // to CalTeichakuTsugiteNagasa.
            decimal dRtnValue = 0;
            int iKei1;
            /* コンクリート強度コード */
            string sCon_kyodo_cd = sCal.CON_KYODO_CD;
            // A missing shape code is passed on as 0.
            iKei1 = iKei ?? 0;

            // Eight targets are mapped. Any other enum value returns 0. Each .Value throws
            // InvalidOperationException if its nullable setting is empty.
            switch (idx)
            {
                case eTEI_TGT.BASE_TGT:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.BASE_TGT_TYPE.Value,
                                    uKisokijun.BASE_TGT_KIGO.Value,
                                    uKisokijun.BASE_TGT_KBAI.Value,
                                    uKisokijun.BASE_TGT_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.HABADOME_TGT:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.HABADOME_TGT_TYPE.Value,
                                    uKisokijun.HABADOME_TGT_KIGO.Value,
                                    uKisokijun.HABADOME_TGT_KBAI.Value,
                                    uKisokijun.HABADOME_TGT_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.KBARI_UWA_TEI:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.KBARI_UWA_TEI_TYPE.Value,
                                    uKisokijun.KBARI_UWA_TEI_KIGO.Value,
                                    uKisokijun.KBARI_UWA_TEI_KBAI.Value,
                                    uKisokijun.KBARI_UWA_TEI_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.KBARI_UWA_TGT:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.KBARI_UWA_TGT_TYPE.Value,
                                    uKisokijun.KBARI_UWA_TGT_KIGO.Value,
                                    uKisokijun.KBARI_UWA_TGT_KBAI.Value,
                                    uKisokijun.KBARI_UWA_TGT_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.HARI_HARA_TGT:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.HARI_HARA_TGT_TYPE.Value,
                                    uKisokijun.HARI_HARA_TGT_KIGO.Value,
                                    uKisokijun.HARI_HARA_TGT_KBAI.Value,
                                    uKisokijun.HARI_HARA_TGT_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.HARI_HARA_TEI:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.HARI_HARA_TEI_TYPE.Value,
                                    uKisokijun.HARI_HARA_TEI_KIGO.Value,
                                    uKisokijun.HARI_HARA_TEI_KBAI.Value,
                                    uKisokijun.HARI_HARA_TEI_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.BASE_HARISHITA_TEI:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.BASE_HARISHITA_TEI_TYPE.Value,
                                    uKisokijun.BASE_HARISHITA_TEI_KIGO.Value,
                                    uKisokijun.BASE_HARISHITA_TEI_KBAI.Value,
                                    uKisokijun.BASE_HARISHITA_TEI_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
                case eTEI_TGT.HAKAMA_TGT:
                    dRtnValue = CalTeichakuTsugiteNagasa(
                                    uKisokijun.HAKAMA_TGT_TYPE.Value,
                                    uKisokijun.HAKAMA_TGT_KIGO.Value,
                                    uKisokijun.HAKAMA_TGT_KBAI.Value,
                                    uKisokijun.HAKAMA_TGT_LEN.Value,
                                    sCon_kyodo_cd, sZaicd, iKei1);
                    break;
            }
            return dRtnValue;
        }

        /// <summary>
        /// 【0225】基礎底盤片端筋
        /// </summary>
        private void setCalTetsuBasekinData()
        {
            // The initialisation runs first, before any of the uTB_Sb, uTB_Lb or uTB_Nb entries
            // below are read. Element [0] of each pair gates two records: process 1 or 4 from the
            // main entry and process 2 or 5 from the GY entry. Element [1] gates one record
            // (process 3 or 6).
            setCalTetsuInitBasekinData();

            /* Sb,C(左)-1, Sb,C(左)-2 */
            if (uTB_Sb1[0].tekin_kei > 0)
            {
                // A positive shape code in uTB_Sb1[0] triggers both left records. Record 1 uses
                // that entry's own anchorage values, and record 2 takes its anchorage, joint count
                // and piece count from uTB_Sb1GY[0].
                setCalTetsuBkinSbData(1);
                setCalTetsuBkinSbData(2);
            }
            /* Sb,C(左)-3 */
            if (uTB_Sb1[1].tekin_kei > 0)
            {
                // The third left record depends only on element [1], so it can be written even
                // when element [0] is skipped.
                setCalTetsuBkinSbData(3);
            }
            /* Sb,D(右)-1, Sb,D(右)-2 */
            if (uTB_Sb2[0].tekin_kei > 0)
            {
                // The right side mirrors the left using uTB_Sb2, as processes 4 and 5.
                setCalTetsuBkinSbData(4);
                setCalTetsuBkinSbData(5);
            }
            /* Sb,D(右)-3 */
            if (uTB_Sb2[1].tekin_kei > 0)
            {
                setCalTetsuBkinSbData(6);
            }
            /* Lb,C(左)-1, Lb,C(左)-2 */
            if (uTB_Lb1[0].tekin_kei > 0)
            {
                // The Lb tables follow the same gating pattern with processes 1 to 6 of the Lb
                // setter.
                setCalTetsuBkinLbData(1);
                setCalTetsuBkinLbData(2);
            }
            /* Lb,C(左)-3 */
            if (uTB_Lb1[1].tekin_kei > 0)
            {
                setCalTetsuBkinLbData(3);
            }
            /* Lb,D(右)-1, Lb,D(右)-2 */
            if (uTB_Lb2[0].tekin_kei > 0)
            {
                setCalTetsuBkinLbData(4);
                setCalTetsuBkinLbData(5);
            }
            /* Lb,D(右)-3 */
            if (uTB_Lb2[1].tekin_kei > 0)
            {
                setCalTetsuBkinLbData(6);
            }
            /* クリアスパン主筋(左) */
            if (uTB_Nb1.tekin_kei > 0)
            {
                // The clear-span tables are single entries, giving process 1 for the left and 2
                // for the right.
                setCalTetsuBkinNbData(1);
            }
            /* クリアスパン主筋(右) */
            if (uTB_Nb2.tekin_kei > 0)
            {
                setCalTetsuBkinNbData(2);
            }
        }

        #region【0225】基礎底盤片端筋

        /// <summary>
        /// 0225-------------------------------------------------
        /// Sb基礎底盤片端筋データ計算
        /// </summary>
        /// <param name="iShori">0225 鉄筋種類 1～6を使用</param>
        private void setCalTetsuBkinSbData(int iShori)
        {

            // Fills a record via setCalTetsuBkinSbRecord and stores it only when TEKIN_SURYO is
            // positive. A null quantity counts as 0, so a process number outside 1–6, which skips
            // the quantity calculation, stores nothing unless the record already carried a
            // positive quantity.
            UdtKeisan uKeisan = getKisoKeisanRrecord();
            setCalTetsuBkinSbRecord(iShori, uKeisan);
            /* 鉄筋の数量が正常（数量情報を追加）ときはDBレコードをセット */
            if ((uKeisan.TEKIN_SURYO ?? 0) > 0)
            {
                SetKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// 0225-------------------------------------------------
        /// Lb基礎梁片端筋データ計算
        /// </summary>
        /// <param name="iShori">0225 鉄筋種類 1～6を使用</param>
        private void setCalTetsuBkinLbData(int iShori)
        {

            // The Lb counterpart uses the same store-only-if-positive rule on TEKIN_SURYO.
            UdtKeisan uKeisan = getKisoKeisanRrecord();
            /* Lb基礎梁片端筋の処理 */
            setCalTetsuBkinLbRecord(iShori, uKeisan);
            /* 鉄筋の数量が正常（数量情報を追加）ときはDBレコードをセット */
            if ((uKeisan.TEKIN_SURYO ?? 0) > 0)
            {
                SetKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// 0225-------------------------------------------------
        /// Nb基礎クリアスパン主筋データ計算
        /// </summary>
        /// <param name="iShori">0225 鉄筋種類 1～2を使用</param>
        private void setCalTetsuBkinNbData(int iShori)
        {
            // The Nb counterpart applies the same positive-quantity rule for clear-span bars,
            // processes 1 and 2.
            UdtKeisan uKeisan = getKisoKeisanRrecord();
            /* Nb基礎クリアスパン主筋の処理 */
            setCalTetsuBkinNbRecord(iShori, uKeisan);

            /* 鉄筋の数量が正常（数量情報を追加）ときはDBレコードをセット */
            if ((uKeisan.TEKIN_SURYO ?? 0) > 0)
            {
                SetKeisanRecord(uKeisan);
            }
        }

        /// <summary>
        /// 【0225】配筋情報の共通部分のセット処理
        /// </summary>
        private void setCalTetsuBkinDataKyotsu(UdtKeisan uKeisan)
        {
            /* 鉄筋部材区分 */
            uKeisan.BUZAI_CD = 3;
            /* 鉄筋形状区分 */
            uKeisan.TEKIN_TYPE = 0;
            /* 鉄筋長 */
            uKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisan);
            /* 定着、継手込み長 */
            uKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisan.TEKIN_TOTAL_LEN);
            /* 鉄筋倍数 */
            uKeisan.TEKIN_BAISU = sCal.iDaisu1;
            /* 鉄筋数量 */
            uKeisan.TEKIN_SURYO = SetCalcTekinSuryo(uKeisan);
            /* 鉄筋重量 */
            uKeisan.TEKIN_JURYO = 0;
            /* ＰＣ区分 */
            uKeisan.PC_KBN_CD = "0";
            /* ＰＣ区分補助 */
            uKeisan.PC_KBN_CD_SUB = "0";
        }

        /// <summary>
        /// 0225-------------------------------------------------
        /// Sb基礎底盤片端筋配筋情報の内容をセット
        /// </summary>
        /// <param name="iShori">iShori 鉄筋種類 1～6を使用</param>
        private void setCalTetsuBkinSbRecord(int iShori, UdtKeisan uKeisan)
        {
            // Copies the bar-specific fields for one process number from the Sb tables. It then
            // runs the common part, which sets member code 3, the total length, and the converted
            // length that is computed from that total. After that it sets the multiplier, then the
            // quantity, with weight 0. The total length must be set before the converted length
            // that uses it.
            int iShoriIdx = iShori;
            switch (iShoriIdx)
            {
                // Unknown process numbers return before the common part, so no length or quantity
                // is computed for them.
                default:
                    return;
                /* Sb基礎底盤片端筋データ計算手順 */
                case 1:
                    /* Sb基礎底盤片端筋(左)-1 */
                    /* 鉄筋名称 */
                    uKeisan.TEKIN_NM = getTekinName(1);
                    /* 鉄筋材料コード */
                    uKeisan.ZAI_CD = uTB_Sb1[0].zai_cd;
                    /* 定着（継手）形状 */
                    uKeisan.TEKIN_KEI = uTB_Sb1[0].tekin_kei;
                    /* 鉄筋長 */
                    uKeisan.TEKIN_LEN = uTB_Sb1[0].tekin_len;
                    /* ( 左 )定着有効長 */
                    uKeisan.HIDARI_TEI_LEN = uTB_Sb1[0].tei_L;
                    /* ( 右 )定着有効長 */
                    uKeisan.MIGI_TEI_LEN = uTB_Sb1[0].tei_R;
                    /* 定着有効長 */
                    uKeisan.TEI_LEN = uTB_Sb1[0].tei_len;
                    /* （基礎）箇所数 */
                    uKeisan.TGT_KASHO = uTB_Sb1[0].tgt_kasho;
                    /* （基礎）長さ mm */
                    uKeisan.TGT_LEN = uTB_Sb1[0].tgt_len;
                    /* 本 */
                    uKeisan.TEKIN_HON = uTB_Sb1[0].tekin_hon;
                    /* 箇所数 */
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                // Process 2 reuses the material, shape and bar length of uTB_Sb1[0], but takes
                // anchorage from uTB_Sb1GY[0]. TEI_LEN is their sum, for example dTtL 300 + dTtR
                // 250 = 550. The joint count comes from dJn and the piece count from iTh.
                case 2:
                    /* Sb基礎底盤片端筋(左)-2 */
                    /* 鉄筋名称 */
                    uKeisan.TEKIN_NM = getTekinName(1);
                    /* 鉄筋材料コード */
                    uKeisan.ZAI_CD = uTB_Sb1[0].zai_cd;
                    /* 定着（継手）形状 */
                    uKeisan.TEKIN_KEI = uTB_Sb1[0].tekin_kei;
                    /* 鉄筋長 */
                    uKeisan.TEKIN_LEN = uTB_Sb1[0].tekin_len;
                    /* ( 左 )定着有効長 */
                    uKeisan.HIDARI_TEI_LEN = uTB_Sb1GY[0].dTtL;
                    /* ( 右 )定着有効長 */
                    uKeisan.MIGI_TEI_LEN = uTB_Sb1GY[0].dTtR;
                    /* 定着有効長 */
                    uKeisan.TEI_LEN = uTB_Sb1GY[0].dTtL + uTB_Sb1GY[0].dTtR;
                    /* （基礎）箇所数 */
                    uKeisan.TGT_KASHO = uTB_Sb1GY[0].dJn;
                    /* （基礎）長さ mm */
                    uKeisan.TGT_LEN = uTB_Sb1[0].tgt_len;
                    /* 本 */
                    uKeisan.TEKIN_HON = uTB_Sb1GY[0].iTh;
                    /* 箇所数 */
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                // Process 3 reads every field from the second left entry uTB_Sb1[1], including its
                // own stored total anchorage tei_len.
                case 3:
                    /* Sb基礎底盤片端筋(左)-3 */
                    /* 鉄筋名称 */
                    uKeisan.TEKIN_NM = getTekinName(1);
                    /* 鉄筋材料コード */
                    uKeisan.ZAI_CD = uTB_Sb1[1].zai_cd;
                    /* 定着（継手）形状 */
                    uKeisan.TEKIN_KEI = uTB_Sb1[1].tekin_kei;
                    /* 鉄筋長 */
                    uKeisan.TEKIN_LEN = uTB_Sb1[1].tekin_len;
                    /* ( 左 )定着有効長 */
                    uKeisan.HIDARI_TEI_LEN = uTB_Sb1[1].tei_L;
                    /* ( 右 )定着有効長 */
                    uKeisan.MIGI_TEI_LEN = uTB_Sb1[1].tei_R;
                    /* 定着有効長 */
                    uKeisan.TEI_LEN = uTB_Sb1[1].tei_len;
                    /* （基礎）箇所数 */
                    uKeisan.TGT_KASHO = uTB_Sb1[1].tgt_kasho;
                    /* （基礎）長さ mm */
                    uKeisan.TGT_LEN = uTB_Sb1[1].tgt_len;
                    /* 本 */
                    uKeisan.TEKIN_HON = uTB_Sb1[1].tekin_hon;
                    /* 箇所数 */
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                // Processes 4 to 6 mirror 1 to 3 using the right-side tables uTB_Sb2 and
                // uTB_Sb2GY.
                case 4:
                    /* Sb基礎底盤片端筋 (右)-1 */
                    /* 鉄筋名称 */
                    uKeisan.TEKIN_NM = getTekinName(1);
                    /* 鉄筋材料コード */
                    uKeisan.ZAI_CD = uTB_Sb2[0].zai_cd;
                    /* 定着（継手）形状 */
                    uKeisan.TEKIN_KEI = uTB_Sb2[0].tekin_kei;
                    /* 鉄筋長 */
                    uKeisan.TEKIN_LEN = uTB_Sb2[0].tekin_len;
                    /* ( 左 )定着有効長 */
                    uKeisan.HIDARI_TEI_LEN = uTB_Sb2[0].tei_L;
                    /* ( 右 )定着有効長 */
                    uKeisan.MIGI_TEI_LEN = uTB_Sb2[0].tei_R;
                    /* 定着有効長 */
                    uKeisan.TEI_LEN = uTB_Sb2[0].tei_len;
                    /* （基礎）箇所数 */
                    uKeisan.TGT_KASHO = uTB_Sb2[0].tgt_kasho;
                    /* （基礎）長さ mm */
                    uKeisan.TGT_LEN = uTB_Sb2[0].tgt_len;
                    /* 本 */
                    uKeisan.TEKIN_HON = uTB_Sb2[0].tekin_hon;
                    /* 箇所数 */
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                // As with process 2, this record's TEI_LEN is recomputed as dTtL + dTtR from
                // uTB_Sb2GY[0], not read from uTB_Sb2[0].
                case 5:
                    /* Sb基礎底盤片端筋 (右)-2 */
                    /* 鉄筋名称 */
                    uKeisan.TEKIN_NM = getTekinName(1);
                    /* 鉄筋材料コード */
                    uKeisan.ZAI_CD = uTB_Sb2[0].zai_cd;
                    /* 定着（継手）形状 */
                    uKeisan.TEKIN_KEI = uTB_Sb2[0].tekin_kei;
                    /* 鉄筋長 */
                    uKeisan.TEKIN_LEN = uTB_Sb2[0].tekin_len;
                    /* ( 左 )定着有効長 */
                    uKeisan.HIDARI_TEI_LEN = uTB_Sb2GY[0].dTtL;
                    /* ( 右 )定着有効長 */
                    uKeisan.MIGI_TEI_LEN = uTB_Sb2GY[0].dTtR;
                    /* 定着有効長 */
                    uKeisan.TEI_LEN = uTB_Sb2GY[0].dTtL + uTB_Sb2GY[0].dTtR;
                    /* （基礎）箇所数 */
                    uKeisan.TGT_KASHO = uTB_Sb2GY[0].dJn;
                    /* （基礎）長さ mm */
                    uKeisan.TGT_LEN = uTB_Sb2[0].tgt_len;
                    /* 本 */
                    uKeisan.TEKIN_HON = uTB_Sb2GY[0].iTh;
                    /* 箇所数 */
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                // Every Sb process uses name index 1 and a place count of 1. Only the table and
                // element that are read differ between cases.
                case 6:
                    /* Sb基礎底盤片端筋 (右)-3 */
                    /* 鉄筋名称 */
                    uKeisan.TEKIN_NM = getTekinName(1);
                    /* 鉄筋材料コード */
                    uKeisan.ZAI_CD = uTB_Sb2[1].zai_cd;
                    /* 定着（継手）形状 */
                    uKeisan.TEKIN_KEI = uTB_Sb2[1].tekin_kei;
                    /* 鉄筋長 */
                    uKeisan.TEKIN_LEN = uTB_Sb2[1].tekin_len;
                    /* ( 左 )定着有効長 */
                    uKeisan.HIDARI_TEI_LEN = uTB_Sb2[1].tei_L;
                    /* ( 右 )定着有効長 */
                    uKeisan.MIGI_TEI_LEN = uTB_Sb2[1].tei_R;
                    /* 定着有効長 */
                    uKeisan.TEI_LEN = uTB_Sb2[1].tei_len;
                    /* （基礎）箇所数 */
                    uKeisan.TGT_KASHO = uTB_Sb2[1].tgt_kasho;
                    /* （基礎）長さ mm */
                    uKeisan.TGT_LEN = uTB_Sb2[1].tgt_len;
                    /* 本 */
                    uKeisan.TEKIN_HON = uTB_Sb2[1].tekin_hon;
                    /* 箇所数 */
                    uKeisan.TEKIN_KASHO = 1;
                    break;
            }
            /* 【0225】共通部分のセット */
            setCalTetsuBkinDataKyotsu(uKeisan);
        }

        #endregion
        #endregion



    }
    #endregion
}
