/*
 * Builds calculation records for column reinforcement and registers them through SetKeisanRecord,
 * together with matching welding records through setKeisanYosetsuData. The bars covered are
 * restraint bars, the perimeter spiral at joints, its core ties, and two levels of through
 * reinforcement. Each method reads inputs from H, T, sCal and sCal2 and fills a UdtKeisan taken
 * from getHashiraKeisanRrecord. It then derives total length, converted length and quantity in
 * that order, because each step reads fields set by the one before. A separate welding record
 * takes its diameter and count from the last bar written into it and is registered only when its
 * computed quantity is positive. The perimeter work is split on whether the type code is "H", and
 * the two through-reinforcement methods each return unless sCal2.iTkfg is 1 or 2 respectively.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 柱計算（補強筋）
    /// </summary>
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 補強筋興し線を計算、計算用データテーブルに登録します。
        /// </summary>
        private void setKosokukinData()
        {
            // Both a positive bar diameter and a positive floor height are required; otherwise no
            // restraint-bar record is written.
            if (H.KOSOKU_KEI > 0 && sCal.dKaidaka > 0)
            {
                UdtKeisan ms = getHashiraKeisanRrecord();
                // A null pitch becomes 0, and the count below then becomes 0 instead of dividing
                // by zero.
                decimal ckitm = (H.KOSOKU_PITCH_METER == null) ? 0 : (decimal)H.KOSOKU_PITCH_METER;

                ms.BUZAI_CD = 3;
                ms.TEKIN_NM = getTekinName(15);
                ms.TEKIN_TYPE = 0;
                ms.ZAI_CD = H.KOSOKU_ZAI_CD;
                ms.TEKIN_KEI = H.KOSOKU_KEI;
                ms.TEKIN_LEN = H.KOSOKU_LEN_METER;
                // The bar count is floor height divided by pitch, passed through M_Round with
                // arguments 0 and 2 and cast to int. For example, a height of 3.0 and a pitch of
                // 0.15 give 20.
                ms.TEKIN_HON = (ckitm == 0) ? 0 : (int)CommonUtility.M_Round((sCal.dKaidaka / ckitm), 0, 2);
                ms.TEKIN_BAISU = sCal.iDaisu;
                // The input bar count goes into the places field, while TEKIN_BAISU multiplies the
                // result by the unit count iDaisu.
                ms.TEKIN_KASHO = H.KOSOKU_HON;
                ms.HIDARI_TEI_LEN = 0;
                ms.MIGI_TEI_LEN = 0;
                ms.TEI_LEN = 0;
                ms.TGT_KASHO = 0;
                ms.TGT_LEN = 0;
                // The order matters: the total length feeds the converted length, and
                // SetCalcTekinSuryo reads the filled record.
                ms.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(ms);
                ms.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(ms.TEKIN_TOTAL_LEN);
                ms.TEKIN_SURYO = SetCalcTekinSuryo(ms);

                // Restraint bars use sPc and sPcsb, while every spiral and through-reinforcement
                // record below uses sSfPc and sSfPcsb.
                ms.PC_KBN_CD = this.sCal2.sPc;
                ms.PC_KBN_CD_SUB = this.sCal2.sPcsb;
                SetKeisanRecord(ms);
            }
        }

        /// <summary>
        /// 補強筋スパイラル（外周）を計算、計算用データテーブルに登録します。
        /// </summary>
        private void setHpkinShiguchiData()
        {
            // The welding record collects its fields as bars are built. A core tie built later
            // overwrites the diameter and count taken from the spiral.
            UdtKeisan yo = new UdtKeisan();

            //外周スパイラル筋をセット
            if (H.HOOP_SHIGUCHI_GAISHU_KEI > 0)
            {
                // Only non-"H" types with a positive beam depth are handled here; type "H" returns
                // at once and is handled by setSpHpkinShiguchiData.
                if (CommonUtility.IsNullSpace(H.HOOP_SHIGUCHI_GAISHU_TYPE_KBN) != "H" && sCal.dHarisei > 0)
                {
                    var mx = CommonUtility.IsNullSpace(T.MAHASHIRA_KBN);
                    // The method returns with nothing recorded, not even core ties or welding, in
                    // two cases. One is when floor height, foundation height and beam depth are
                    // all equal and the code is "P". The other is when the code is "M".
                    if (sCal.dKaidaka == sCal.dKisodaka && sCal.dKisodaka == sCal.dHarisei && mx == "P") { return; }
                    else if (mx == "M") { return; }

                    UdtKeisan ms = getHashiraKeisanRrecord();
                    ms.BUZAI_CD = 3;
                    ms.TEKIN_NM = getTekinName(7);
                    ms.TEKIN_TYPE = 0;
                    ms.ZAI_CD = H.HOOP_SHIGUCHI_GAISHU_ZAI_CD;
                    ms.TEKIN_KEI = H.HOOP_SHIGUCHI_GAISHU_KEI;
                    ms.TEKIN_LEN = getHpkinShiguchiTekinLen();
                    ms.TEKIN_HON = getHpkinShiguchiTekinHon(ms.TEKIN_KEI);
                    ms.TEKIN_BAISU = this.sCal.iDaisu;
                    ms.TEKIN_KASHO = 1;
                    ms.HIDARI_TEI_LEN = 0;
                    ms.MIGI_TEI_LEN = 0;
                    ms.TEI_LEN = 0;
                    ms.TGT_KASHO = 0;
                    ms.TGT_LEN = 0;
                    // The total length is computed from the unrounded TEKIN_LEN, so the MRnd20
                    // rounding on the next line changes only the stored length, not the total.
                    ms.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(ms);
                    ms.TEKIN_LEN = CommonUtility.MRnd20(ms.TEKIN_LEN);
                    ms.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(ms.TEKIN_TOTAL_LEN);
                    ms.TEKIN_SURYO = SetCalcTekinSuryo(ms);

                    ms.PC_KBN_CD = this.sCal2.sSfPc;
                    ms.PC_KBN_CD_SUB = this.sCal2.sSfPcsb;

                    // The spiral's diameter and bar count are the welding defaults when there is
                    // no core tie.
                    yo.YOSETSU_KEI = ms.TEKIN_KEI;
                    yo.YOSETSU_HON_2 = ms.TEKIN_HON;
                    //数量が０以外だったら計算用データ作成
                    if (ms.TEKIN_SURYO != 0 || ms.TEKIN_SURYO == null)
                    {
                        SetKeisanRecord(ms);

                    }

                }
                else { return; }
                //外周中子筋作成
                if (H.HOOP_SHIGUCHI_NAKAGO_KEI > 0)
                {
                    // The core tie starts as an empty record rather than one from
                    // getHashiraKeisanRrecord. setHpShiguchiNakagoDataPrm receives it by ref with
                    // group number 0.
                    UdtKeisan th = new UdtKeisan();
                    th.ZAI_CD = H.HOOP_SHIGUCHI_NAKAGO_ZAI_CD;
                    th.TEKIN_KEI = H.HOOP_SHIGUCHI_NAKAGO_KEI;
                    //中子本数が入力されていれば公式で計算して設定する、されていなければ入力された長さを設定する
                    if (H.HOOP_SHIGUCHI_NAKAGO_X_HON != 0 || H.HOOP_SHIGUCHI_NAKAGO_Y_HON != 0)
                    {
                        // The length is dXm times the X count plus dYm times the Y count. For
                        // example, 0.8 × 2 + 0.6 × 1 gives 2.2.
                        th.TEKIN_LEN = (sCal.dXm * H.HOOP_SHIGUCHI_NAKAGO_X_HON) + (sCal.dYm * H.HOOP_SHIGUCHI_NAKAGO_Y_HON);
                    }
                    else
                    {
                        th.TEKIN_LEN = H.HOOP_SHIGUCHI_NAKAGO_LEN_METER;
                    }
                    // The count here is computed from the perimeter spiral diameter, whereas
                    // setSpHpkinShiguchiData passes the core tie diameter.
                    th.TEKIN_HON = getHpkinShiguchiTekinHon(H.HOOP_SHIGUCHI_GAISHU_KEI);
                    yo.YOSETSU_KEI = th.TEKIN_KEI;
                    yo.YOSETSU_HON_2 = th.TEKIN_HON;

                    //外周中子筋（グループ番号=0）
                    setHpShiguchiNakagoDataPrm(ref th, 0);
                }

                //入力された溶接情報とセットで登録する
                yo.YOSETSU_CD = "B";
                // A null weld-place input becomes 0, which flows into SetCalcYosetsuSuryo.
                yo.YOSETSU_HON_1 = H.HOOP_SHIGUCHI_GAISHU_YOSETSU_KASHO ?? 0;
                yo.YOSETSU_KASHO = 1;
                yo.YOSETSU_BAISU = this.sCal.iDaisu;
                yo.YOSETSU_SURYO = SetCalcYosetsuSuryo(yo);
                // The welding record is registered only when its computed quantity is positive.
                if (yo.YOSETSU_SURYO > 0)
                {
                    setKeisanYosetsuData(yo);
                }

            }
        }

        /// <summary>
        /// 補強筋スパイラル(外周)の溶接追加処理
        /// </summary>
        private void setSpHpkinShiguchiData()
        {
            // This is filled through the out parameter of getSpHpkinShiguchiTekinLen and later
            // becomes the welding count YOSETSU_HON_2.
            decimal dyoshitu = 0;

            //外周スパイラル筋をセット
            if (H.HOOP_SHIGUCHI_GAISHU_KEI > 0)
            {
                UdtKeisan yo = new UdtKeisan();
                // This is the "H" counterpart of setHpkinShiguchiData. Non-"H" types, or a beam
                // depth that is not positive, return without any record.
                if (CommonUtility.IsNullSpace(H.HOOP_SHIGUCHI_GAISHU_TYPE_KBN) == "H" && sCal.dHarisei > 0)
                {
                    // The skip rules match the non-"H" case, but here the column code is compared
                    // directly, without IsNullSpace.
                    if (sCal.dKaidaka == sCal.dKisodaka && sCal.dKisodaka == sCal.dHarisei && T.MAHASHIRA_KBN == "P") { return; }
                    else if (T.MAHASHIRA_KBN == "M") { return; }

                    UdtKeisan ms = getHashiraKeisanRrecord();
                    ms.BUZAI_CD = 3;
                    ms.TEKIN_NM = getSpHpkinTekinName(H.HASHIRA_KEIJO_KBN);
                    // The bar type is 2 when the column shape code is "R" and 1 otherwise.
                    ms.TEKIN_TYPE = (CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN) != "R") ? 1 : 2;
                    ms.ZAI_CD = H.HOOP_SHIGUCHI_GAISHU_ZAI_CD;
                    ms.TEKIN_KEI = H.HOOP_SHIGUCHI_GAISHU_KEI;
                    ms.TEKIN_LEN = getSpHpkinShiguchiTekinLen(H.HOOP_SHIGUCHI_GAISHU_PITCH_METER, out dyoshitu);
                    // The spiral is counted as one continuous bar, and its length comes from the
                    // pitch-based calculation.
                    ms.TEKIN_HON = 1;
                    ms.TEKIN_BAISU = this.sCal.iDaisu;
                    ms.TEKIN_KASHO = 1;
                    ms.HIDARI_TEI_LEN = 0;
                    ms.MIGI_TEI_LEN = 0;
                    ms.TEI_LEN = 0;
                    // The joint places are derived from material, diameter, unrounded length and
                    // zero anchorage length, and the joint length is then derived from those
                    // places.
                    ms.TGT_KASHO = getSpHpkinTgtKasho(ms.ZAI_CD, ms.TEKIN_KEI, ms.TEKIN_LEN, ms.TEI_LEN);
                    ms.TGT_LEN = getSpHpkinTgtLen(ms.TGT_KASHO, ms.TEKIN_KEI);
                    ms.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(ms); //補強筋タイプ=H
                    ms.TEKIN_LEN = CommonUtility.MRnd20(ms.TEKIN_LEN);
                    ms.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(ms.TEKIN_TOTAL_LEN);
                    ms.TEKIN_SURYO = SetCalcTekinSuryo(ms);

                    ms.PC_KBN_CD = this.sCal2.sSfPc;
                    ms.PC_KBN_CD_SUB = this.sCal2.sSfPcsb;

                    // Only the diameter is taken from the bar here; the welding count comes from
                    // dyoshitu further down.
                    yo.YOSETSU_KEI = ms.TEKIN_KEI;
                    //数量が０以外だったら計算用データ作成
                    if ((ms.TEKIN_SURYO != 0) || (ms.TEKIN_SURYO == null))
                    {
                        SetKeisanRecord(ms);
                    }

                }
                else { return; }
                //外周中子筋作成
                if (H.HOOP_SHIGUCHI_NAKAGO_KEI > 0)
                {
                    UdtKeisan th = new UdtKeisan();
                    th.ZAI_CD = H.HOOP_SHIGUCHI_NAKAGO_ZAI_CD;
                    th.TEKIN_KEI = H.HOOP_SHIGUCHI_NAKAGO_KEI;
                    // Unlike the other methods, the core tie length here is always the input
                    // length, with no X/Y formula.
                    th.TEKIN_LEN = H.HOOP_SHIGUCHI_NAKAGO_LEN_METER;
                    // The count is computed from the core tie diameter.
                    th.TEKIN_HON = getHpkinShiguchiTekinHon(H.HOOP_SHIGUCHI_NAKAGO_KEI);

                    yo.YOSETSU_KEI = th.TEKIN_KEI;

                    //外周中子筋（グループ番号=0）
                    setHpShiguchiNakagoDataPrm(ref th, 0);
                }

                //溶接径＞０だったら溶接データ作成
                if (yo.YOSETSU_KEI > 0)
                {
                    //入力された溶接情報とセットで登録する
                    yo.YOSETSU_CD = "B";
                    yo.YOSETSU_HON_1 = H.HOOP_SHIGUCHI_GAISHU_YOSETSU_KASHO ?? 0;
                    // The welding count comes from the spiral length calculation rather than from
                    // a bar count.
                    yo.YOSETSU_HON_2 = dyoshitu;
                    yo.YOSETSU_KASHO = 1;
                    yo.YOSETSU_BAISU = this.sCal.iDaisu;
                    yo.YOSETSU_SURYO = SetCalcYosetsuSuryo(yo);
                    if (yo.YOSETSU_SURYO > 0)
                    {
                        setKeisanYosetsuData(yo);
                    }
                }

            }
        }

        /// <summary>
        /// 通し補強筋 見えがかり上 １段部分を計算、計算用データテーブルに登録します。
        /// </summary>
        private void setHpkinShiguchiHokyo1Data()
        {

            //角スパイラル筋（補1）をセット
            if (this.sCal2.iTkfg != 1) { return; }

            // The welding diameter stays unset unless a main bar or a core tie below writes it,
            // which the check further down relies on.
            UdtKeisan yo = new UdtKeisan();

            // Code "M" skips only the main bar; core ties and welding are still processed.
            if (T.MAHASHIRA_KBN != "M")
            {
                UdtKeisan ms = getHashiraKeisanRrecord();

                ms.BUZAI_CD = 3;
                ms.TEKIN_NM = getTekinName(4);
                ms.TEKIN_TYPE = 0;
                ms.ZAI_CD = H.HOOP_SHIGUCHI_GAISHU_ZAI_CD;
                // The input perimeter diameter is mapped through getHpkinShiguchihokyoTekinKei;
                // for example, an input of 10 becomes 13.
                ms.TEKIN_KEI = getHpkinShiguchihokyoTekinKei(H.HOOP_SHIGUCHI_GAISHU_ZAI_CD, H.HOOP_SHIGUCHI_GAISHU_KEI);
                ms.TEKIN_LEN = getHpkinShiguchiTekinLen();
                // This level always counts two bars.
                ms.TEKIN_HON = 2;
                ms.TEKIN_BAISU = this.sCal.iDaisu;
                ms.TEKIN_KASHO = 1;
                ms.HIDARI_TEI_LEN = 0;
                ms.MIGI_TEI_LEN = 0;
                ms.TEI_LEN = 0;
                ms.TGT_KASHO = 0;
                ms.TGT_LEN = 0;
                ms.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(ms); //補強筋タイプ=[1]
                ms.TEKIN_LEN = CommonUtility.MRnd20(ms.TEKIN_LEN);
                ms.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(ms.TEKIN_TOTAL_LEN);
                ms.TEKIN_SURYO = SetCalcTekinSuryo(ms);

                ms.PC_KBN_CD = this.sCal2.sSfPc;
                ms.PC_KBN_CD_SUB = this.sCal2.sSfPcsb;
                yo.YOSETSU_KEI = ms.TEKIN_KEI;
                yo.YOSETSU_HON_2 = ms.TEKIN_HON;

                // Here the bar record is registered regardless of its quantity.
                SetKeisanRecord(ms);

            }

            if (H.HOOP_SHIGUCHI_NAKAGO_KEI > 0)
            {
                //角スパイラル側の溶接中子筋があるかどうか。あったら、calに作成
                UdtKeisan th = new UdtKeisan();
                th.ZAI_CD = H.HOOP_SHIGUCHI_NAKAGO_ZAI_CD;
                // The core tie diameter is mapped the same way as the main bar diameter.
                th.TEKIN_KEI = getHpkinShiguchihokyoTekinKei(H.HOOP_SHIGUCHI_NAKAGO_ZAI_CD, H.HOOP_SHIGUCHI_NAKAGO_KEI);
                //中子本数が入力されていれば公式で計算して設定する、されていなければ入力された長さを設定する
                if (H.HOOP_SHIGUCHI_NAKAGO_X_HON != 0 || H.HOOP_SHIGUCHI_NAKAGO_Y_HON != 0)
                {
                    th.TEKIN_LEN = (sCal.dXm * H.HOOP_SHIGUCHI_NAKAGO_X_HON) + (sCal.dYm * H.HOOP_SHIGUCHI_NAKAGO_Y_HON);
                }
                else
                {
                    th.TEKIN_LEN = H.HOOP_SHIGUCHI_NAKAGO_LEN_METER;
                }
                // The two-bar count matches the main bar and becomes the welding count.
                th.TEKIN_HON = 2;
                yo.YOSETSU_KEI = th.TEKIN_KEI;
                yo.YOSETSU_HON_2 = th.TEKIN_HON;

                //角スパイラル（見え掛り上1段目）中子筋
                setHpShiguchiNakagoDataPrm(ref th, 0);
            }
            // Welding is recorded only when a main bar or a core tie set a positive diameter.
            if (yo.YOSETSU_KEI > 0)
            {
                yo.YOSETSU_CD = "B";
                yo.YOSETSU_HON_1 = H.HOOP_SHIGUCHI_GAISHU_YOSETSU_KASHO ?? 0;
                yo.YOSETSU_KASHO = 1;
                yo.YOSETSU_BAISU = this.sCal.iDaisu;
                yo.YOSETSU_SURYO = SetCalcYosetsuSuryo(yo);
                if (yo.YOSETSU_SURYO > 0)
                {
                    setKeisanYosetsuData(yo);
                }
            }


        }

        /// <summary>
        /// 通し補強筋 見えがかり上 ２段部分を計算、計算用データテーブルに登録します。
        /// </summary>
        private void setHpkinShiguchiHokyo2Data()
        {
            //角スパイラル筋（補2）をセット
            if (this.sCal2.iTkfg != 2) { return; }
            UdtKeisan yo = new UdtKeisan();
            if (T.MAHASHIRA_KBN != "M")
            {
                UdtKeisan ms = getHashiraKeisanRrecord();

                ms.BUZAI_CD = 3;
                ms.TEKIN_NM = getTekinName(4);
                ms.TEKIN_TYPE = 0;
                ms.ZAI_CD = H.HOOP_SHIGUCHI_GAISHU_ZAI_CD;
                // The diameter is fixed at 13, whatever diameter was entered.
                ms.TEKIN_KEI = 13;
                ms.TEKIN_LEN = getHpkinShiguchiTekinLen();
                // This level counts one bar, against two for the first level.
                ms.TEKIN_HON = 1;
                ms.TEKIN_BAISU = this.sCal.iDaisu;
                ms.TEKIN_KASHO = 1;
                ms.HIDARI_TEI_LEN = 0;
                ms.MIGI_TEI_LEN = 0;
                ms.TEI_LEN = 0;
                ms.TGT_KASHO = 0;
                ms.TGT_LEN = 0;
                ms.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(ms); //補強筋タイプ=[2]
                ms.TEKIN_LEN = CommonUtility.MRnd20(ms.TEKIN_LEN);
                ms.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(ms.TEKIN_TOTAL_LEN);
                ms.TEKIN_SURYO = SetCalcTekinSuryo(ms);

                ms.PC_KBN_CD = this.sCal2.sSfPc;
                ms.PC_KBN_CD_SUB = this.sCal2.sSfPcsb;

                yo.YOSETSU_KEI = ms.TEKIN_KEI;
                yo.YOSETSU_HON_2 = ms.TEKIN_HON;
                //数量が０以外だったら計算用データ作成
                if ((ms.TEKIN_SURYO != 0) || (ms.TEKIN_SURYO == null))
                {
                    SetKeisanRecord(ms);
                }
            }

            if (H.HOOP_SHIGUCHI_NAKAGO_KEI > 0)
            {
                //角スパイラル側の溶接中子筋があるかどうか。あったら、calに作成
                UdtKeisan th = new UdtKeisan();
                th.ZAI_CD = H.HOOP_SHIGUCHI_NAKAGO_ZAI_CD;
                // The core tie diameter is likewise fixed at 13.
                th.TEKIN_KEI = 13;
                //中子本数が入力されていれば公式で計算して設定する、されていなければ入力された長さを設定する
                if (H.HOOP_SHIGUCHI_NAKAGO_X_HON != 0 || H.HOOP_SHIGUCHI_NAKAGO_Y_HON != 0)
                {
                    th.TEKIN_LEN = (sCal.dXm * H.HOOP_SHIGUCHI_NAKAGO_X_HON) + (sCal.dYm * H.HOOP_SHIGUCHI_NAKAGO_Y_HON);
                }
                else
                {
                    th.TEKIN_LEN = H.HOOP_SHIGUCHI_NAKAGO_LEN_METER;
                }
                // The one-bar count matches the main bar and becomes the welding count.
                th.TEKIN_HON = 1;
                yo.YOSETSU_KEI = th.TEKIN_KEI;
                yo.YOSETSU_HON_2 = th.TEKIN_HON;

                //角スパイラル（見え掛り上2段目）中子筋
                setHpShiguchiNakagoDataPrm(ref th, 0);
            }
            if (yo.YOSETSU_KEI > 0)
            {
                yo.YOSETSU_CD = "B";
                yo.YOSETSU_HON_1 = H.HOOP_SHIGUCHI_GAISHU_YOSETSU_KASHO ?? 0;
                yo.YOSETSU_KASHO = 1;
                yo.YOSETSU_BAISU = this.sCal.iDaisu;
                yo.YOSETSU_SURYO = SetCalcYosetsuSuryo(yo);
                if (yo.YOSETSU_SURYO > 0)
                {
                    setKeisanYosetsuData(yo);
                }
            }
        }

        /// <summary>
        /// 指定筋径により、計算前の補強筋（中子）径を計算する。
        /// </summary>
        /// <param name="sZai">対象部材[補強筋中子・矩形]</param>
        /// <param name="iKei">補強筋径</param>
        /// <returns>計算後補強筋中子径</returns>
        private int getHpkinShiguchihokyoTekinKei(string sZai, int? iKei)
        {
            // A null diameter becomes 0, which matches no case and is returned as 0.
            int iKeiRes = iKei ?? 0;

            switch (iKeiRes)
            {
                // Diameters 9 and 10 are both raised to 13.
                case 9:
                case 10:
                    iKeiRes = 13;
                    break;
                case 6:
                    // Diameter 6 becomes 10 when GetTekinKbn returns "1" for the material, and 9
                    // otherwise.
                    if (this.GetTekinKbn(sZai) == "1")
                    {
                        //鉄筋HK6角
                        iKeiRes = 10;
                    }
                    else
                    {
                        //鉄筋HK6
                        iKeiRes = 9;
                    }
                    break;
            }
            // Any other diameter is returned unchanged; for example, 13 stays 13.
            return iKeiRes;
        }
    }
}
