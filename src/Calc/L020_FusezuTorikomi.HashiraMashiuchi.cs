/*
 * Turns one CAD column record that has added-thickness values into a miscellaneous takeoff header
 * plus concrete, formwork and rebar detail lists, as part of the partial class that imports floor
 * plans. createHashiraMashiuchi reads four per-side thicknesses from the CAD data and creates
 * nothing unless at least one of them is positive. It then builds the header from the shared
 * counters in Sansho, adds it to RegistData.ZatsuTori and derives the column height. The detail
 * lists are filled from the nominal column dimensions, the CAD rebar settings and the Sansho
 * standard values. Main bars and hoops share one list, and all three lists end in a single
 * registZatsu call tied to the column ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Utility;
using K_RC_CAD_CLIENT_LIB;
namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 伏図取込み計算処理クラス
    /// </summary>
    public partial class L020_FusezuTorikomi
    {

        /// <summary>
        /// 柱(増打ち)配置図形取込み
        /// </summary>
        /// <param name="hashiraTori">柱取込み情報</param>
        /// <param name="hashiraHiroi">柱拾い情報</param>
        /// <param name="cadData">CADデータ</param>
        private void createHashiraMashiuchi(UdtHashiraToriInfo hashiraTori
            ,UdtHashiraHiroi hashiraHiroi ,CPlr cadData)
        {
            // Starting value handed to registZatsu at the end; the value that call returns is
            // stored back into this local.
            int? insertSpSuBackup = 0;
            // Per-side thicknesses, with sides numbered 0 to 3; later loops index all four
            // positions, so cPlusThick needs at least four entries.
            List<int> wMashigoro = new List<int>();
            // Each CAD string is parsed to an int, and a null result from stringToInt becomes 0,
            // so empty or unparsable entries count as no thickness.
            foreach(string str in cadData.CPlus.cPlusThick ){ wMashigoro.Add(stringToInt(str, true)??0); }
            // Only when some side has a positive thickness is anything created; otherwise this
            // column adds no header and no details.
            if (wMashigoro.Where(x => x > 0).Count() > 0)
            {
                UdtZatsuToriInfo zatsuTori = new UdtZatsuToriInfo();
                zatsuTori.UPDATE_CD = "I";
                // Pre-increment advances the shared Sansho counters before use, so this header
                // takes the next key and display order, and the counters are left pointing at them
                // for the next header.
                zatsuTori.TORI_KEY = ++Sansho.ZatsuKeyMax.KEY;
                zatsuTori.HYOJI_JUN = ++Sansho.ZatsuKeyMax.HYOJI_JUN;
                zatsuTori.INPUT_KBN = Sansho.InputKbn;
                zatsuTori.KUTAI_KBN_CD = hashiraHiroi.KUTAI_KBN_CD;
                // The flag decides between two forms: the added-concrete part code with the column
                // code prefixed to the mark, or the column part code with the bare mark.
                if (Sansho.FusezuTorikomiJoken.MASHI_ZATSU_FLG == true)
                {
                    zatsuTori.BUI_MOJI = RcDBValueConstant.BUI_CD.MASHIGORO.ToString();
                    // The mark plus the "S" suffix goes through getStringFormat with 8, and
                    // TrimEnd drops trailing spaces from its result; a null KIGO counts as empty.
                    zatsuTori.KIGO = getStringFormat(RcDBValueConstant.BUI_CD.HASHIRA.ToString() +
                        (hashiraHiroi.KIGO ?? string.Empty) + "S", 8).TrimEnd();
                }
                else
                {
                    zatsuTori.BUI_MOJI = RcDBValueConstant.BUI_CD.HASHIRA.ToString();
                    zatsuTori.KIGO = getStringFormat((hashiraHiroi.KIGO ?? string.Empty) + "S"
                        , 8).TrimEnd();
                }
                // The totaling floor code is used when set, otherwise the column's own floor code.
                zatsuTori.KAI_CD_S = hashiraHiroi.SHUKEI_KAI_CD ?? hashiraHiroi.KAI_CD_S;
                zatsuTori.TORI_NM = hashiraTori.TORI_NM;
                zatsuTori.PC_KBN = zeroToNullToString((int)cadData.nPC);
                zatsuTori.MEMO = Resource.Display.TXT_HASHIRA_MASHIUCHI;
                // Pi approximation used for every circumference-style width and length when the
                // shape code is "R".
                decimal enshuritsu = 3.1416m;
                // Nominal column data supplies the section sizes, hoop defaults and main bar
                // diameters; the code below reads its fields directly, so this lookup must return
                // an object.
                UdtHashiraList nominalInfo = serchHashiraList(hashiraHiroi.KIGO, hashiraHiroi.KAI_CD_S, true);
                // Level standard for the vertical level of the column's floor, used for a fallback
                // height and a fallback concrete strength.
                UdtKaiKijun destKaiKijun = getKaiSeqToKaiKiun(serchSuichokuKaiSeq(hashiraHiroi.KAI_CD_S));
                // Height of the added concrete: the column's own height, else the level height,
                // else 0, minus the footing height (0 when null). For example, 3500 minus 500
                // gives 3000.
                int desunaka = (hashiraHiroi.KAIDAKA ?? destKaiKijun.KAIDAKA ?? 0) - (hashiraHiroi.KISO_DAKA ?? 0);
                // A zero height is forced to 1, so no concrete, formwork or bar record is written
                // with a length of 0.
                if (desunaka == 0)
                {
                    desunaka = 1;
                }
                // The header is added before any detail is built, so it is in RegistData even when
                // every detail list stays empty.
                RegistData.ZatsuTori.Add(zatsuTori);
                // When the shape code is "R", every loop below uses only side 0, and widths are
                // scaled by the pi constant.
                bool isMashiRectangle = (nominalInfo.HASHIRA_KEIJO_KBN == "R");
                List<UdtZatsuHiroi> konList = new List<UdtZatsuHiroi>();
                // Concrete: one record for each side with a nonzero thickness.
                for (int i = 0; i <= 3; i++)
                {
                    if (isMashiRectangle == true && i > 0)
                    {
                        break;
                    }
                    // Sides with zero thickness get no record.
                    if (wMashigoro[i] != 0)
                    {
                        // direction is the next side in index order, wrapping from 3 to 0 (set in
                        // the branch below); it picks whose thickness is added to this side's
                        // width.
                        int direction = i + 1;
                        int suhoImperial = 0;
                        // Sides 0 and 2 take the X section size as their base, sides 1 and 3 the Y
                        // size.
                        if (i == 0 || i == 2)
                        {
                            suhoImperial = nominalInfo.X_DANMEN_SUNPO ?? 0;
                        }
                        else
                        {
                            if (i == 3)
                            {
                                direction = 0;
                            }
                            suhoImperial = nominalInfo.Y_DANMEN_SUNPO ?? 0;
                        }

                        UdtZatsuHiroi kon = new UdtZatsuHiroi();
                        kon.CON_KYODO_CD = emptyToNull(cadData.cConc);
                        kon.CON_TAKASA = wMashigoro[i];
                        if (isMashiRectangle == true)
                        {
                            // Example: X size 600 and thickness 100 give (600 + 100) × 3.1416 =
                            // 2199.12, which the int cast truncates to 2199.
                            kon.CON_HABA = (int)((decimal)(suhoImperial + wMashigoro[i]) * enshuritsu);
                        }
                        else
                        {
                            // Width is the base size plus the next side's thickness. Example: X
                            // 600 with thicknesses [100, 50, 0, 0] gives side 0 a width of 650,
                            // and side 1 gets Y plus 0.
                            kon.CON_HABA = suhoImperial + wMashigoro[direction];
                        }
                        // Every concrete record uses the full height as its length.
                        kon.CON_LEN = desunaka;
                        konList.Add(kon);
                    }
                }

                // Formwork: for each side with thickness, one or two form records.
                List<UdtZatsuHiroi> waku = new List<UdtZatsuHiroi>();
                for (int i = 0; i <= 3; i++)
                {
                    if (isMashiRectangle == true && i > 0)
                    {
                        break;
                    }
                    if (wMashigoro[i] != 0)
                    {
                        string wakuShu1 = null;
                        string wakuShu2 = null;
                        // Picks the two form type codes for the side; sides 0 and 2 use the Y
                        // codes and sides 1 and 3 the X codes, each in a side-specific order that
                        // decides which code goes on the first record.
                        switch (i)
                        {
                            case 0:
                                wakuShu1 = hashiraHiroi.KATASHU_CD_Y_2;
                                wakuShu2 = hashiraHiroi.KATASHU_CD_Y_1;
                                break;
                            case 1:
                                wakuShu1 = hashiraHiroi.KATASHU_CD_X_1;
                                wakuShu2 = hashiraHiroi.KATASHU_CD_X_2;
                                break;
                            case 2:
                                wakuShu1 = hashiraHiroi.KATASHU_CD_Y_1;
                                wakuShu2 = hashiraHiroi.KATASHU_CD_Y_2;
                                break;
                            case 3:
                                wakuShu1 = hashiraHiroi.KATASHU_CD_X_2;
                                wakuShu2 = hashiraHiroi.KATASHU_CD_X_1;
                                break;
                        }
                        int? kasho = null;
                        // When both codes match (including both null), a single record with
                        // WAKU_KASHO 2 stands for the pair; the "R" shape never takes this path.
                        if (isMashiRectangle == false && wakuShu1 == wakuShu2)
                        {
                            kasho = 2;
                        }
                        UdtZatsuHiroi waku1 = new UdtZatsuHiroi();
                        waku1.KATASHU_CD = wakuShu1;
                        if (isMashiRectangle == true)
                        {
                            // Example: thickness 100 gives 200 × 3.1416 = 628.32, truncated to
                            // 628.
                            waku1.WAKU_HABA = (int)((decimal)(wMashigoro[i] * 2)
                                * enshuritsu);
                        }
                        else
                        {
                            waku1.WAKU_HABA = wMashigoro[i];
                        }
                        waku1.WAKU_LEN = desunaka;
                        waku1.WAKU_KASHO = kasho;
                        waku.Add(waku1);

                        // Differing codes produce a second record with the other code and the same
                        // width and length, and the first record's WAKU_KASHO stays null.
                        if (isMashiRectangle == false && kasho == null)
                        {
                            UdtZatsuHiroi waku2 = new UdtZatsuHiroi();

                            waku2.KATASHU_CD = wakuShu2;
                            waku2.WAKU_HABA = wMashigoro[i];
                            waku2.WAKU_LEN = desunaka;
                            waku.Add(waku2);
                        }

                    }
                }

                List<UdtZatsuHiroi> shukinList = new List<UdtZatsuHiroi>();
                // Main bar and hoop records are only built when the first rebar-use flag is not 1;
                // otherwise shukinList reaches registZatsu empty.
                if (cadData.CPlus.nRfUse[0] != 1)
                {
                    bool isRef1 = false;
                    List<int> refUpperPos = new List<int>();
                    // CAD slots 0 and 1 hold main bar settings; a slot counts only when its
                    // diameter parses to a positive number.
                    for (int i = 0; i <= 1; i++)
                    {
                        if ((stringToInt(cadData.CPlus.cRfRadi[i])?? 0) > 0)
                        {
                            isRef1 = true;
                            refUpperPos.Add(i);
                        }
                    }
                    if (isRef1 == false)
                    {
                        // -1 marks the default pass: the loop below still runs once, and every
                        // access to the CAD arrays is behind isRef1, so -1 is never used as an
                        // index.
                        refUpperPos.Add(-1);
                    }
                    List<int> wMashigoroUpper = new List<int>();
                    // Sides thinner than the main bar minimum count as 0 in all main bar
                    // calculations, including the diameter choice by thickness.
                    foreach (int i in wMashigoro)
                    {
                        if (i < Sansho.HashiraMashiuchiKijun.SHUKIN_MIN_MASHI_ATSU)
                        {
                            wMashigoroUpper.Add(0);
                        }
                        else
                        {
                            wMashigoroUpper.Add(i);
                        }
                    }
                    int darab = wMashigoroUpper.Where(x => x > 0).Count();
                    int usedEdge = 0;
                    // Classifies the qualifying sides: two opposite sides (0 and 2, or 1 and 3)
                    // give 2; one, three or four sides, or two adjacent ones, give 1; none gives 0
                    // and no main bars.
                    switch (darab)
                    {
                        case 1:
                        case 3:
                        case 4:
                            usedEdge = 1;
                            break;
                        case 2:
                            if ((wMashigoroUpper[0] > 0 && wMashigoroUpper[2] > 0)
                                || (wMashigoroUpper[1] > 0 && wMashigoroUpper[3] > 0))
                            {
                                usedEdge = 2;
                            }
                            else
                            {
                                usedEdge = 1;
                            }
                            break;
                        default:
                            break;
                    }
                    if (usedEdge > 0)
                    {
                        int shukinConDanmen = 0;
                        int darabShukin = 1;
                        if (isMashiRectangle == true)
                        {
                            // Example: X 600 and thickness 100 give (600 + 200) × 3.1416 =
                            // 2513.28, truncated to 2513.
                            shukinConDanmen = (int)((decimal)((nominalInfo.X_DANMEN_SUNPO ?? 0) + wMashigoroUpper[0] * 2)
                                * enshuritsu);
                        }
                        else
                        {
                            switch (usedEdge)
                            {
                                case 1:
                                    // Sums, for each qualifying side, its base size plus the
                                    // thicknesses of the two sides next to it. Example: X 600, Y
                                    // 500, thicknesses [100, 150, 0, 0] give (600 + 0 + 150) +
                                    // (500 + 100 + 0) = 1350.
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        if (wMashigoroUpper[i] != 0)
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                case 2:
                                                    shukinConDanmen = shukinConDanmen + ((nominalInfo.X_DANMEN_SUNPO ?? 0)
                                                        + wMashigoroUpper[3]
                                                        + wMashigoroUpper[1]);
                                                    break;
                                                case 1:
                                                case 3:
                                                    shukinConDanmen = shukinConDanmen + ((nominalInfo.Y_DANMEN_SUNPO ?? 0)
                                                        + wMashigoroUpper[0]
                                                        + wMashigoroUpper[2]);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                    // Opposite sides: only sides 0 and 1 are checked, so the pair
                                    // 0 and 2 uses the X size and the pair 1 and 3 the Y size, and
                                    // darabShukin doubles the count for the two sides.
                                    for (int i = 0; i <= 1; i++)
                                    {
                                        if (wMashigoroUpper[i] != 0)
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                    shukinConDanmen = nominalInfo.X_DANMEN_SUNPO ?? 0;
                                                    darabShukin = 2;
                                                    break;
                                                case 1:
                                                    shukinConDanmen = nominalInfo.Y_DANMEN_SUNPO ?? 0;
                                                    darabShukin = 2;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // One main bar record per used CAD slot, or a single record from the
                        // standard values.
                        foreach (int i in refUpperPos)
                        {
                            UdtZatsuHiroi shukin = new UdtZatsuHiroi();
                            int shukinPitch = 0;
                            // Count source, first match wins: the CAD count, then the CAD pitch,
                            // then the standard's pitch when its count type is 1, else the
                            // standard's fixed count.
                            if (isRef1 == true && string.IsNullOrWhiteSpace(cadData.CPlus.cRfNum[i]) == false)
                            {
                                shukin.HON = stringToInt(cadData.CPlus.cRfNum[i]);
                            }
                            else
                            {
                                if (isRef1 == true && (stringToInt(cadData.CPlus.cRfPitch[i]) ?? 0) > 0)
                                {
                                    shukinPitch = stringToInt(cadData.CPlus.cRfPitch[i]) ?? 0;
                                }
                                else
                                {
                                    if (Sansho.HashiraMashiuchiKijun.SHUKIN_HON_TYPE == 1)
                                    {
                                        shukinPitch = Sansho.HashiraMashiuchiKijun.SHUKIN_HON_PITCH ?? 0;
                                    }
                                    else
                                    {
                                        shukin.HON = Sansho.HashiraMashiuchiKijun.SHUKIN_KOTEI_HON;
                                    }
                                }
                            }
                            decimal insuDanmen = (decimal)shukinConDanmen / 1000m;
                            decimal insuPitch = (decimal)shukinPitch / 1000m;
                            // A count is derived only when a pitch was chosen: quotient rounded by
                            // M_Round to 0 decimals, plus 1, times darabShukin. Example: section
                            // 1200 and pitch 200 give 6 + 1 = 7; opposite sides with X 600 and
                            // pitch 200 give (3 + 1) × 2 = 8.
                            if (insuPitch > 0)
                            {
                                shukin.HON = ((int)(insuDanmen /
                                    insuPitch).M_Round(decimalPoint: 0, mode: 1) + 1) * darabShukin;
                            }
                            // A missing or zero count drops the record, and no joint record is
                            // made for it.
                            if ((shukin.HON ?? 0) > 0)
                            {
                                shukin.TEKIN_NM = Sansho.HashiraMashiuchiKijun.SHUKIN_NM;
                                // Diameter comes from the CAD slot when one is used; otherwise
                                // SHUKIN_KEI_TYPE selects a fixed diameter (1), a small or large
                                // diameter by the thickest qualifying side against a threshold
                                // (2), or the nominal column's main bar diameter.
                                if (isRef1 == true)
                                {
                                    shukin.TEKIN_ZAI_CD = emptyToNull(cadData.CPlus.cRfTypCode[i]);
                                    shukin.TEKIN_KEI_1 = stringToInt(cadData.CPlus.cRfRadi[i]);
                                }
                                else
                                {
                                    switch (Sansho.HashiraMashiuchiKijun.SHUKIN_KEI_TYPE)
                                    {
                                        case 1:
                                            shukin.TEKIN_KEI_1 = Sansho.HashiraMashiuchiKijun.SHUKIN_KOTEI_KEI;
                                            break;
                                        case 2:
                                            if (wMashigoroUpper.Max() <= Sansho.HashiraMashiuchiKijun.SHUKIN_KEI_MASHI_ATSU)
                                            {
                                                shukin.TEKIN_KEI_1 = Sansho.HashiraMashiuchiKijun.SHUKIN_KEI_MASHI_SHO;
                                            }
                                            else
                                            {
                                                shukin.TEKIN_KEI_1 = Sansho.HashiraMashiuchiKijun.SHUKIN_KEI_MASHI_DAI;
                                            }
                                            break;
                                        default:
                                            shukin.TEKIN_KEI_1 = nominalInfo.CHUKYAKU_SHUKIN_1_KEI ?? nominalInfo.CHUTO_SHUKIN_1_KEI;
                                            break;
                                    }
                                }
                                // Main bars run the full height computed above.
                                shukin.TEKIN_LEN = desunaka;
                                // A non-blank CAD anchorage text, passed through replaceStoL,
                                // replaces the standard formula.
                                if (isRef1 == true
                                    && string.IsNullOrWhiteSpace(cadData.CPlus.cRfFix[i]) == false)
                                {
                                    shukin.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cadData.CPlus.cRfFix[i]));
                                }
                                else
                                {
                                    shukin.TEI_LEN_SHIKI = Sansho.HashiraMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI;
                                }

                                // The bar length is divided by 1000 and rounded by
                                // CommonUtility.MRnd20 before it feeds the joint count.
                                decimal tekinLen = CommonUtility.MRnd20((decimal)(shukin.TEKIN_LEN ?? 0) / 1000m);
                                // Concrete strength falls back to the level's strength when the
                                // CAD value is empty; the material code falls back to the first
                                // TekinKeiBetsuZaishu entry matching that strength and the
                                // diameter, or null when none matches.
                                string conKyodo = emptyToNull(cadData.cConc) ?? destKaiKijun.SUICHOKU_KAI_CON_KYODO_CD;
                                string zaiCd = shukin.TEKIN_ZAI_CD
                                    ?? Sansho.TekinKeiBetsuZaishu.Where(x =>
                                    {
                                        return x.CON_KYODO_CD == conKyodo
                                        && x.KEI == shukin.TEKIN_KEI_1;
                                    }
                                    ).Select(x => x.ZAI_CD).FirstOrDefault();
                                // Anchorage length from the formula, used with the rounded bar
                                // length and the diameter to get the number of joints.
                                decimal teiLen = CalTeichakuTsugiteNagasaShiki(shukin.TEI_LEN_SHIKI
                                    , conKyodo, zaiCd, shukin.TEKIN_KEI_1);
                                shukin.TGT_KASHO = CalTsugiteKasho((shukin.TEKIN_KEI_1 ?? 0), tekinLen, teiLen);

                                UdtZatsuHiroi aset = null;
                                // With joints, bars of diameter 19 or more move their joint count
                                // to a separate "G" record when the flag read from
                                // HariMashiuchiKijun is set, and the bar's own joint count is
                                // cleared so it is held once; otherwise the bar gets a splice
                                // formula, defaulting to "L1".
                                if (shukin.TGT_KASHO != 0)
                                {
                                    if (Sansho.HariMashiuchiKijun.SHUKIN_ASETSU_FLG == true
                                        && (shukin.TEKIN_KEI_1 ?? 0) >= 19)
                                    {
                                        aset = new UdtZatsuHiroi();

                                        aset.BUZAI_SHUBETSU_KBN = "G";
                                        aset.TEKIN_KEI_1 = shukin.TEKIN_KEI_1;
                                        aset.HON = shukin.HON;
                                        aset.TGT_KASHO = shukin.TGT_KASHO;
                                        shukin.TGT_KASHO = null;
                                    }
                                    else
                                    {
                                        shukin.TGT_LEN_SHIKI = Sansho.HashiraMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI ?? "L1";
                                    }
                                }
                                else
                                {
                                    // Zero joints are stored as null rather than 0.
                                    shukin.TGT_KASHO = null;
                                }

                                // The joint record, when one was made, is added right after its
                                // bar.
                                shukinList.Add(shukin);
                                if (aset != null)
                                {
                                    shukinList.Add(aset);
                                }
                            }
                        }
                    }
                    // Hoops: only CAD slot 2 is read, with the same -1 default-pass marker as the
                    // main bars.
                    bool isRef2 = false;
                    List<int> refCenterPos = new List<int>();
                    for (int i = 2; i <= 2; i++)
                    {
                        if ((stringToInt(cadData.CPlus.cRfRadi[i]) ?? 0) > 0)
                        {
                            isRef2 = true;
                            refCenterPos.Add(i);
                        }
                    }
                    if (isRef2 == false)
                    {
                        refCenterPos.Add(-1);
                    }
                    List<int> wMashigoroCenter = new List<int>();
                    // Sides thinner than the hoop minimum count as 0 for hoop calculations; the
                    // classification that follows matches the main bar one.
                    foreach (int i in wMashigoro)
                    {
                        if (i < Sansho.HashiraMashiuchiKijun.HOOP_MIN_MASHI_ATSU)
                        {
                            wMashigoroCenter.Add(0);
                        }
                        else
                        {
                            wMashigoroCenter.Add(i);
                        }
                    }
                    int darab2 = wMashigoroCenter.Where(x => x > 0).Count();
                    int usedEdge2 = 0;
                    switch (darab2)
                    {
                        case 1:
                        case 3:
                        case 4:
                            usedEdge2 = 1;
                            break;
                        case 2:
                            if ((wMashigoroCenter[0] > 0 && wMashigoroCenter[2] > 0)
                                || (wMashigoroCenter[1] > 0 && wMashigoroCenter[3] > 0))
                            {
                                usedEdge2 = 2;
                            }
                            else
                            {
                                usedEdge2 = 1;
                            }
                            break;
                        default:
                            break;
                    }
                    if (usedEdge2 > 0)
                    {
                        // Each entry becomes one hoop record per pass, with the entry as that
                        // record's length.
                        List<int> hoopConDanmenList = new List<int>();
                        if (isMashiRectangle == true)
                        {
                            hoopConDanmenList.Add((int)((decimal)(
                                (nominalInfo.X_DANMEN_SUNPO ?? 0) + wMashigoroCenter[0] * 2)
                                * enshuritsu));
                        }
                        else
                        {
                            switch(usedEdge2)
                            {
                                case 1:
                                    // One, three or four sides, or two adjacent ones: a single
                                    // length, summing base size plus twice the thickness for each
                                    // qualifying side. Example: X 600, Y 500, thicknesses [100,
                                    // 150, 0, 0] give 800 + 800 = 1600.
                                    int hoopConDanmenSingle = 0;
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        if (wMashigoroCenter[i] != 0)
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                case 2:
                                                    hoopConDanmenSingle = hoopConDanmenSingle + ((nominalInfo.X_DANMEN_SUNPO ?? 0)
                                                        + wMashigoroCenter[i] * 2);
                                                    break;
                                                case 1:
                                                case 3:
                                                    hoopConDanmenSingle = hoopConDanmenSingle + ((nominalInfo.Y_DANMEN_SUNPO ?? 0)
                                                        + wMashigoroCenter[i] * 2);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    hoopConDanmenList.Add(hoopConDanmenSingle);
                                    break;
                                case 2:
                                    // Opposite sides: one length per qualifying side, so
                                    // thicknesses [100, 0, 100, 0] with X 600 give two entries of
                                    // 800.
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        if (wMashigoroCenter[i] != 0)
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                case 2:
                                                    hoopConDanmenList.Add((nominalInfo.X_DANMEN_SUNPO ?? 0) +
                                                        wMashigoroCenter[i] * 2);
                                                    break;
                                                case 1:
                                                case 3:
                                                    hoopConDanmenList.Add((nominalInfo.Y_DANMEN_SUNPO ?? 0) +
                                                        wMashigoroCenter[i] * 2);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        foreach (int i in refCenterPos)
                        {
                            foreach (int j in hoopConDanmenList)
                            {
                                UdtZatsuHiroi hoop = new UdtZatsuHiroi();
                                int hoopPitch = 0;
                                // Pitch source, first match wins: CAD pitch, then the standard's
                                // pitch when HOOP_HON_TYPE is 1, then the nominal column's general
                                // hoop pitch, then the column standard's pitch. Hoops have no
                                // fixed-count path, so a zero pitch leaves the count null and
                                // drops the record.
                                if (isRef2 == true && (stringToInt(cadData.CPlus.cRfPitch[i]) ?? 0) > 0)
                                {
                                    hoopPitch = stringToInt(cadData.CPlus.cRfPitch[i]) ?? 0;
                                }
                                else
                                {
                                    if (Sansho.HashiraMashiuchiKijun.HOOP_HON_TYPE == 1)
                                    {
                                        hoopPitch = Sansho.HashiraMashiuchiKijun.HOOP_HON_PITCH ?? 0;
                                    }
                                    else
                                    {
                                        if (nominalInfo.HOOP_IPAN_GAISHU_PITCH != null)
                                        {
                                            hoopPitch = nominalInfo.HOOP_IPAN_GAISHU_PITCH ?? 0;
                                        }
                                        else
                                        {
                                            hoopPitch = Sansho.HashiraKijun.IPAN_HOOP_PITCH ?? 0;
                                        }
                                    }
                                }
                                // The hoop count runs along the height. Example: height 3000 and
                                // pitch 200 give 15 + 1 = 16.
                                decimal insuDanmen = (decimal)desunaka / 1000m;
                                decimal insuPitch = (decimal)hoopPitch / 1000m;
                                if (insuPitch > 0)
                                {
                                    hoop.HON = (int)(insuDanmen / insuPitch).M_Round(decimalPoint: 0, mode: 1) + 1;
                                }
                                if ((hoop.HON ?? 0) > 0)
                                {
                                    hoop.TEKIN_NM = Sansho.HashiraMashiuchiKijun.HOOP_NM;
                                    // Diameter: the CAD slot when used, else a fixed diameter when
                                    // HOOP_KEI_TYPE is 1, else the nominal column's general hoop
                                    // diameter, then the column standard's.
                                    if (isRef2 == true)
                                    {
                                        hoop.TEKIN_ZAI_CD = emptyToNull(cadData.CPlus.cRfTypCode[i]);
                                        hoop.TEKIN_KEI_1 = stringToInt(cadData.CPlus.cRfRadi[i]);
                                    }
                                    else
                                    {
                                        if (Sansho.HashiraMashiuchiKijun.HOOP_KEI_TYPE
                                            == 1)
                                        {
                                            hoop.TEKIN_KEI_1 = Sansho.HashiraMashiuchiKijun.HOOP_KOTEI_KEI;
                                        }
                                        else
                                        {
                                            if (nominalInfo.HOOP_IPAN_GAISHU_KEI != null)
                                            {
                                                hoop.TEKIN_KEI_1 = nominalInfo.HOOP_IPAN_GAISHU_KEI;
                                            }
                                            else
                                            {
                                                hoop.TEKIN_KEI_1 = Sansho.HashiraKijun.IPAN_HOOP_KEI;
                                            }
                                        }
                                    }
                                    // Hoop length is the section length from the list, not the
                                    // height.
                                    hoop.TEKIN_LEN = j;
                                    if (isRef2 == true
                                        && string.IsNullOrWhiteSpace(cadData.CPlus.cRfFix[i]) == false)
                                    {
                                        hoop.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cadData.CPlus.cRfFix[i]));
                                    }
                                    else
                                    {
                                        hoop.TEI_LEN_SHIKI = Sansho.HashiraMashiuchiKijun.HOOP_TEI_LEN_SHIKI;
                                    }

                                    // The joint calculation repeats the main bar steps, using the
                                    // hoop length instead of the height.
                                    decimal tekinLen = CommonUtility.MRnd20((decimal)(hoop.TEKIN_LEN ?? 0) / 1000m);
                                    string conKyodo = emptyToNull(cadData.cConc) ?? destKaiKijun.SUICHOKU_KAI_CON_KYODO_CD;
                                    string zaiCd = hoop.TEKIN_ZAI_CD
                                        ?? Sansho.TekinKeiBetsuZaishu.Where(x =>
                                        {
                                            return x.CON_KYODO_CD == conKyodo
                                            && x.KEI == hoop.TEKIN_KEI_1;
                                        }
                                        ).Select(x => x.ZAI_CD).FirstOrDefault();
                                    decimal teiLen = CalTeichakuTsugiteNagasaShiki(hoop.TEI_LEN_SHIKI
                                        , conKyodo, zaiCd, hoop.TEKIN_KEI_1);
                                    hoop.TGT_KASHO = CalTsugiteKasho((hoop.TEKIN_KEI_1 ?? 0), tekinLen, teiLen);

                                    UdtZatsuHiroi aset = null;
                                    if (hoop.TGT_KASHO != 0)
                                    {
                                        if (Sansho.HariMashiuchiKijun.SHUKIN_ASETSU_FLG == true
                                            && (hoop.TEKIN_KEI_1 ?? 0) >= 19)
                                        {
                                            aset = new UdtZatsuHiroi();

                                            aset.BUZAI_SHUBETSU_KBN = "G";
                                            aset.TEKIN_KEI_1 = hoop.TEKIN_KEI_1;
                                            aset.HON = hoop.HON;
                                            aset.TGT_KASHO = hoop.TGT_KASHO;
                                            hoop.TGT_KASHO = null;
                                        }
                                        else
                                        {
                                            // Hoops always get "L1" here, with no standard value
                                            // consulted.
                                            hoop.TGT_LEN_SHIKI = "L1";
                                        }
                                    }
                                    else
                                    {
                                        hoop.TGT_KASHO = null;
                                    }

                                    // Hoops share the list with main bars, so registZatsu receives
                                    // both kinds, each followed by its joint record, in one list.
                                    shukinList.Add(hoop);
                                    if (aset != null)
                                    {
                                        shukinList.Add(aset);
                                    }
                                }
                            }
                        }
                    }
                }

                // Concrete, formwork and rebar lists are handed over together with the column ID;
                // registZatsu's return value goes back into the local.
                insertSpSuBackup = registZatsu(konList, waku, shukinList, insertSpSuBackup, hashiraHiroi.ID, null);
            }
        }
    }
}
