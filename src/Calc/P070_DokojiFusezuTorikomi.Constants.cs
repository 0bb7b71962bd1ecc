/*
 * Holds the constants and two list fields of a partial service class derived from
 * Base.KRcServiceBase, and contains no logic. The constants are Japanese line labels for earthwork
 * and foundation items, subtotal labels with leading spaces, formula tokens with and without a
 * leading "=", arithmetic operators, number formats, unit symbols, XML file names and suffixes,
 * indentation strings, category codes, and the single-letter codes for XML shapes and parts. Many
 * labels carry leading spaces or half-width katakana inside their values. Those characters are
 * part of the text, so the exact value must be kept whenever one is edited or compared.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 図紙データ一括取込クラスです。
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : Base.KRcServiceBase
    {
        #region CONST
        // 根切
        private const string STR_NEGIRI_TITLE = "根切り";
        /// <summary>
        /// Full-area excavation label, kept apart from the plain excavation title above it. It is a
        /// different string from stZOKUSEI_SOBORI, which holds the romanized "SOUBORI", so a
        /// comparison against one never matches the other.
        /// </summary>
        private const string STR_NEGIRI_SOHIRI_TITLE = "総掘";
        // 基礎
        private const string STR_KISO = "基礎";
        // 基礎大梁
        private const string STR_FG = "基礎大梁";
        // 基礎小梁
        private const string STR_FB = "基礎小梁";
        // 礎版
        private const string STR_SOBAN = "礎版";
        // すきとり
        private const string STR_SUKITORI = "すきとり";
        // 捨コンクリート
        private const string STR_SUTECON = "捨コンクリート";
        // 捨コン止め型枠
        private const string STR_SUTECON_TITLE = "捨コン止め型枠";
        /// <summary>
        /// Each of these six labels puts the half-width "(捨ｺﾝ)" prefix before a part name:
        /// independent footing, continuous footing, foundation girder, foundation beam, base slab
        /// and slab-on-grade. Because the half-width characters are part of the value, any string
        /// compared against these labels must use the same width.
        /// </summary>
        private const string STR_SUTECON_DOKURITSU_KISO = "(捨ｺﾝ)独立基礎";
        private const string STR_SUTECON_RENZOKU_KISO = "(捨ｺﾝ)連続基礎";
        private const string STR_SUTECON_OOHARI = "(捨ｺﾝ)基礎大梁";
        private const string STR_SUTECON_KOHARI = "(捨ｺﾝ)基礎小梁";
        private const string STR_SUTECON_SOBAN = "(捨ｺﾝ)礎版";
        private const string STR_SUTECON_DOMA = "(捨ｺﾝ)土間";
        // 砂利地業
        private const string STR_JYARI_JIGYO = "砂利地業";
        /// <summary>
        /// These labels follow the same six-part pattern as the blinding-concrete labels, but with
        /// the half-width "(砂利)" gravel-bedding prefix.
        /// </summary>
        private const string STR_JYARI_DOKURITSU_KISO = "(砂利)独立基礎";
        private const string STR_JYARI_RENZOKU_KISO = "(砂利)連続基礎";
        private const string STR_JYARI_OOHARI = "(砂利)基礎大梁";
        private const string STR_JYARI_KOHARI = "(砂利)基礎小梁";
        private const string STR_JYARI_SOBAN = "(砂利)礎版";
        private const string STR_JYARI_DOMA = "(砂利)土間";
        // 床下防湿
        private const string STR_BOSHITSU = "床下防湿";
        /// <summary>
        /// Specification line for the moisture barrier: polyethylene film, 0.15 thick. The four
        /// leading spaces are part of the value.
        /// </summary>
        private const string STR_BOSHITSU_SHIKI = "    ﾎﾟﾘｴﾁﾚﾝﾌｨﾙﾑ 厚0.15";
        // 床下断熱
        private const string STR_DANNETSU = "床下断熱";
        /// <summary>
        /// Insulation specification line, styrofoam 30 thick, with the same four leading spaces.
        /// </summary>
        private const string STR_DANNETSU_SHIKI = "    ｽﾀｲﾛﾌｫｰﾑ 厚30";
        // 床付け
        private const string STR_YUKA_TSUKE = "床付け";
        /// <summary>
        /// Bed-preparation note saying the area comes from the ground-work area under the
        /// foundations. It also has four leading spaces.
        /// </summary>
        private const string STR_YUKA_TSUKE_SHIKI = "    基礎下の地業面積より";
        // ラップル
        private const string STR_RAPPLE_CONCRETE = "ラップルコンクリート";
        /// <summary>
        /// Rapple formwork label, the companion of the rapple concrete label above it.
        /// </summary>
        private const string STR_RAPPLE_KATAWAKU = "ラップル型枠";
        // ＧＬ下コンクリート
        private const string STR_GL_DOWN_CONCRETE = "ＧＬ下コンクリート";
        // 基礎柱
        private const string STR_KISO_HASHIRA = "基礎柱";
        // 土間
        private const string STR_DOMA = "土間";
        // 壁
        private const string STR_KABE = "壁";
        // 空し
        private const string STR_EMPTY_RYUBEI = "空ｍ３";
        // 埋戻し
        private const string STR_UMEMODOSHI = "埋戻し";
        /// <summary>
        /// Backfill detail text reading "(excavation minus underground structures etc.)", with four
        /// leading spaces.
        /// </summary>
        private const string STR_UMEMODOSHI_MEISAI = "    (根切り-地下構築物他)";
        // 盛土
        private const string STR_MORITSUCHI = "盛土";
        // 建設発生土
        private const string STR_HASSEI_TSUCHI = "建設発生土";
        /// <summary>
        /// Surplus-soil note meaning the whole quantity is disposed of off site. It is padded with
        /// six leading spaces.
        /// </summary>
        private const string STR_HASSEI_TSUCHI_ALL = "      全量場外処分";
        // 山留め
        private const string STR_YAMADOME = "山留め";
        // GL上土間地業体積
        private const string STR_GL_DOMAJIGYO = "ＧＬ上土間地業体積";
        // 埋戻し
        private const string STR_UMEMODOSHI_GL_TITLE = "盛土";
        /// <summary>
        /// Subtotal and total labels with different counts of leading spaces, for example more
        /// before the excavation total than before the footing total. Changing a count changes
        /// where the text lines up, so copy the values exactly.
        /// </summary>
        private const string STR_SUKITORI_SUM = "          （すきとり合計）";
        private const string STR_NEGIRI_SUM = "           （根切り合計）";
        private const string STR_DOKURITSU_SUM = "    （基礎計）";
        private const string STR_RENZOKU_SUM = "    （連続基礎計）";
        private const string STR_OOHARI_SUM = "    （基礎大梁計）";
        private const string STR_KOHARI_SUM = "    （基礎小梁計）";
        private const string STR_SOBAN_SUM = "    （礎版計）";
        private const string STR_DOMA_SUM = "    （土間計）";
        private const string STR_SUTECON_SUM = "    （捨コンクリート合計）";
        private const string STR_JYARIJIGYO_KISO_SUM = "    （基礎下合計）";
        private const string STR_JYARIJIGYO_DOMA_SUM = "    （土間下合計）";
        private const string STR_KATAWAKU_SUM = "         （止め型枠合計）";
        private const string STR_GL_SHITA_SUM = "                 （合計）";
        /// <summary>
        /// Fill-total label. Its text names fill (盛土) even though the constant name mentions
        /// backfill and excavation.
        /// </summary>
        private const string STR_UMEMODOSHI_NEGIRI_SUM = "     （盛土合計）";
        /// <summary>
        /// STR_RAPPLE is the bare word, and STR_RAPPLE_BRACKET is the half-width bracketed form,
        /// parallel to the (捨ｺﾝ) and (砂利) prefixes.
        /// </summary>
        private const string STR_RAPPLE = "ラップル";
        private const string STR_RAPPLE_BRACKET = "(ﾗｯﾌﾟﾙ)";
        /// <summary>
        /// The two total labels have the same text and differ only in leading spaces; the
        /// earth-retaining variant is much shorter.
        /// </summary>
        private const string STR_TITLE_TOTAL = "                  （計）";
        private const string STR_TITLE_TOTAL_YAMADOME = "    （計）";

        // data
        private List<UdtDokojiHiroi> listDokojiHiroi_Boushitsu;
        /// <summary>
        /// These two fields have no initializer, so they are null until some code assigns them, and
        /// they must be assigned before use.
        /// </summary>
        private List<UdtDokojiHiroi> listDokojiHiroi_Dannetsu;

        /// <summary>
        /// Each "=" token is "=" followed by a code. Most have a bare twin below (stEQUAL_NS equals
        /// "=" + stNS), but =JU, =RK and =UF have none.
        /// </summary>
        private const string stEQUAL = "=";
        private const string stEQUAL_A = "=A";
        private const string stEQUAL_B = "=B";
        private const string stEQUAL_C = "=C";
        private const string stEQUAL_D = "=D";
        private const string stEQUAL_E = "=E";
        private const string stEQUAL_UB = "=UB";
        private const string stEQUAL_UD = "=UD";
        private const string stEQUAL_KA = "=KA";
        private const string stEQUAL_KB = "=KB";
        private const string stEQUAL_KC = "=KC";
        private const string stEQUAL_KD = "=KD";
        private const string stEQUAL_KE = "=KE";
        private const string stEQUAL_NS = "=NS";
        private const string stEQUAL_NA = "=NA";
        private const string stEQUAL_NB = "=NB";
        private const string stEQUAL_NC = "=NC";
        private const string stEQUAL_ND = "=ND";
        private const string stEQUAL_NF = "=NF";
        private const string stEQUAL_NR = "=NR";
        private const string stEQUAL_NZ = "=NZ";
        private const string stEQUAL_AR = "=AR";
        private const string stEQUAL_SZ = "=SZ";
        private const string stEQUAL_JD = "=JD";
        private const string stEQUAL_JF = "=JF";
        private const string stEQUAL_JU = "=JU";
        private const string stEQUAL_RP = "=RP";
        private const string stEQUAL_RK = "=RK";
        private const string stEQUAL_GZ = "=GZ";
        private const string stEQUAL_GG = "=GG";
        private const string stEQUAL_GA = "=GA";
        private const string stEQUAL_GB = "=GB";
        private const string stEQUAL_GC = "=GC";
        private const string stEQUAL_GD = "=GD";
        private const string stEQUAL_GE = "=GE";
        private const string stEQUAL_GF = "=GF";
        private const string stEQUAL_KM = "=KM";
        private const string stEQUAL_U = "=U";
        private const string stEQUAL_M = "=M";
        /// <summary>
        /// This value is "-&gt;", not "=" plus a code, despite the stEQUAL_ prefix.
        /// </summary>
        private const string stEQUAL_ARROW = "->";
        private const string stEQUAL_US = "=US";
        private const string stEQUAL_UK = "=UK";
        private const string stEQUAL_UG = "=UG";
        private const string stEQUAL_UH = "=UH";
        private const string stEQUAL_UN = "=UN";
        private const string stEQUAL_UF = "=UF";

        /// <summary>
        /// Bare codes without "=". Some of them, such as JA, JB, JC, JE, NE and JAR, have no "="
        /// token above.
        /// </summary>
        private const string stA = "A";
        private const string stC = "C";
        private const string stD = "D";
        private const string stE = "E";
        private const string stH = "H";
        private const string stR = "R";
        private const string stS = "S";
        private const string stI = "I";
        private const string stL = "L";
        private const string stO = "O";
        private const string stQ = "Q";
        private const string stT = "T";
        private const string stV = "V";
        private const string stW = "W";
        private const string stX = "X";
        private const string stY = "Y";
        private const string stP = "P";
        private const string stUB = "UB";
        private const string stUD = "UD";
        private const string stKA = "KA";
        private const string stKB = "KB";
        private const string stKC = "KC";
        private const string stJA = "JA";
        private const string stJB = "JB";
        private const string stJC = "JC";
        private const string stJD = "JD";
        private const string stJE = "JE";
        private const string stAR = "AR";
        private const string stJAR = "JAR";
        private const string stGA = "GA";
        private const string stGB = "GB";
        private const string stGC = "GC";
        private const string stGD = "GD";
        private const string stGE = "GE";
        private const string stGF = "GF";
        private const string stGG = "GG";
        private const string stNS = "NS";
        private const string stNA = "NA";
        private const string stNB = "NB";
        private const string stNC = "NC";
        private const string stNF = "NF";
        private const string stNE = "NE";
        private const string stNR = "NR";
        private const string stNZ = "NZ";
        private const string stND = "ND";
        private const string stSZ = "SZ";
        private const string stJF = "JF";
        private const string stGZ = "GZ";
        private const string stKM = "KM";
        private const string stRP = "RP";
        private const string stU = "U";
        private const string stM = "M";
        private const string stUS = "US";
        private const string stUK = "UK";
        private const string stUG = "UG";
        private const string stUH = "UH";
        private const string stUN = "UN";
        private const string stF = "F";
        private const string stN = "N";
        private const string stFS = "FS";
        private const string stFG = "FG";
        private const string stG = "G";
        private const string stFB = "FB";
        private const string stB = "B";

        /// <summary>
        /// stDOUBLE already includes the multiplier: it is "*2", not only the operator.
        /// </summary>
        private const string stASTER = "*";
        private const string stDOUBLE = "*2";
        private const string stPLASS = "+";
        private const string stMINUS = "-";
        private const string stSLASH = "/";

        /// <summary>
        /// stZERO is "0", while stZERO_THIRD_PLACE and stONE both show two decimal places ("0.00",
        /// "1.00").
        /// </summary>
        private const string stZERO = "0";
        private const string stZERO_THIRD_PLACE = "0.00";
        private const string stONE = "1.00";

        /// <summary>
        /// The eight backfill subtractions cover every combination of SZ, JF and JD, and each ends
        /// with "-JU", which inside the negated bracket adds JU back. For example, with SZ and JD
        /// but no JF the matching string is 03, "-(SZ+JD-JU)"; with none of the three it is 08,
        /// "-(-JU)".
        /// </summary>
        private const string stUMEMODOSHI_01 = "-(SZ+JF+JD-JU)";
        private const string stUMEMODOSHI_02 = "-(SZ+JF-JU)";
        private const string stUMEMODOSHI_03 = "-(SZ+JD-JU)";
        private const string stUMEMODOSHI_04 = "-(SZ-JU)";
        private const string stUMEMODOSHI_05 = "-(JF+JD-JU)";
        private const string stUMEMODOSHI_06 = "-(JF-JU)";
        private const string stUMEMODOSHI_07 = "-(JD-JU)";
        private const string stUMEMODOSHI_08 = "-(-JU)";


        /// <summary>
        /// Attribute value for full-area excavation, written in romaji, unlike the kanji label
        /// STR_NEGIRI_SOHIRI_TITLE.
        /// </summary>
        private const string stZOKUSEI_SOBORI = "SOUBORI";
        /// <summary>
        /// The metre unit uses a full-width "ｍ" while the cubic unit is ASCII "m3", and
        /// STR_EMPTY_RYUBEI uses the full-width "ｍ３". Texts built from these therefore mix
        /// character widths.
        /// </summary>
        private const string stTANI_METRE = "ｍ";
        private const string stTANI_HEIBEI = "㎡";
        private const string stTANI_RYUBEI = "m3";

        /// <summary>
        /// cRAPPLE_XML is a complete name with an upper-case extension. The _DK001 to _DK010 names
        /// start with an underscore and use a lower-case ".xml".
        /// </summary>
        private const string cRAPPLE_XML = "ラップル.XML";
        private const string cDOKURTSUKISO_XML = "_DK001.xml";
        private const string cHARI_XML = "_DK002.xml";
        private const string cSUKITORI_XML = "_DK003.xml";
        private const string cYUKA_XML = "_DK004.xml";
        private const string cSOBAN_XML = "_DK005.xml";
        private const string cRENZOKUKISO_XML = "_DK006.xml";
        /// <summary>
        /// Three of the numbered names (_DK007 to _DK009) pair with independent footings,
        /// continuous footings and beams, matching the kinds in _DK001, _DK006 and _DK002.
        /// </summary>
        private const string cDEL_DOKURITSUKISO_XML = "_DK007.xml";
        private const string cDEL_RENZOKUKISO_XML = "_DK008.xml";
        private const string cDEL_HARI_XML = "_DK009.xml";
        private const string cSOHORI_XML = "_DK010.xml";

        /// <summary>
        /// Underscore-prefixed names spelled with Japanese part names instead of _DK numbers. There
        /// is one each for footing, continuous footing, beam, base slab, floor and column.
        /// </summary>
        private const string cNormal_DOKURITSUKISO_XML = "_基礎.xml";
        private const string cNormal_RENZOKUKISO_XML = "_連続基礎.xml";
        private const string cNormal_HARI_XML = "_梁.xml";
        private const string cNormal_SOBAN_XML = "_礎版.xml";
        private const string cNormal_YUKA_XML = "_床.xml";
        private const string cNormal_HASHIRA_XML = "_柱.xml";
        /// <summary>
        /// The section-list names have no leading underscore, so unlike the names above they begin
        /// with their own text.
        /// </summary>
        private const string cList_YUKA_XML = "断面リスト_床.xml";
        private const string cList_SOBAN_XML = "断面リスト_礎版.xml";
        private const string cList_HARI_XML = "断面リスト_梁.xml";

        // タイトルと数量の間に入るスペース制御用文字列
        private const string STR_TITLE_INDENT_LV01 = " ";
        /// <summary>
        /// Each level holds as many spaces as its number, and LV20 jumps straight to twenty.
        /// </summary>
        private const string STR_TITLE_INDENT_LV02 = "  ";
        private const string STR_TITLE_INDENT_LV03 = "   ";
        private const string STR_TITLE_INDENT_LV04 = "    ";
        private const string STR_TITLE_INDENT_LV05 = "     ";
        private const string STR_TITLE_INDENT_LV06 = "      ";
        private const string STR_TITLE_INDENT_LV07 = "       ";
        private const string STR_TITLE_INDENT_LV20 = "                    ";

        // format
        private const string stFORMAT_SUTE_CON = "0.00";
        /// <summary>
        /// A .NET custom format: at least one integer digit and two to three decimals. For example,
        /// 12.3456 gives "12.346" and 5 gives "5.00".
        /// </summary>
        private const string stFORMAT_KEISAN = "##0.00#";
        /// <summary>
        /// This format is readonly rather than const, so each instance holds it and it cannot be
        /// used in const expressions. It rounds to exactly two decimals, so 12.3456 gives "12.35".
        /// </summary>
        private readonly string stFORMAT_KEISAN_RESULT = "##0.00";

        //科目コード
        private const string stKAMOKU_CD_JIGYO = "30"; //地業
        /// <summary>
        /// The same "20" and "30" codes appear again as stKAMOKU_CD_TWENTY and stKAMOKU_CD_THIRTY,
        /// so a change to one pair does not reach the other.
        /// </summary>
        private const string stKAMOKU_CD_DOKOJI = "20"; //土工事

        //区切り定数
        private const string stERROR = "****************************************";
        #endregion

        #region XML CONST
        private const string stKISO_KEIJO_NONE = " "; // 形状以外にフォーカスが当たったときにエラーとならないようにするため
        /// <summary>
        /// Shape codes A to F are named for independent footings and G to J for continuous
        /// footings.
        /// </summary>
        private const string stKISO_KEIJO_A_DOKURITSU = "A";
        private const string stKISO_KEIJO_B_DOKURITSU = "B";
        private const string stKISO_KEIJO_C_DOKURITSU = "C";
        private const string stKISO_KEIJO_D_DOKURITSU = "D";
        private const string stKISO_KEIJO_E_DOKURITSU = "E";
        private const string stKISO_KEIJO_F_DOKURITSU = "F";
        private const string stKISO_KEIJO_G_RENZOKU = "G";
        private const string stKISO_KEIJO_H_RENZOKU = "H";
        private const string stKISO_KEIJO_I_RENZOKU = "I";
        private const string stKISO_KEIJO_J_RENZOKU = "J";
        private const string stHASHIRA_KEIJO_EMPTY = " "; // 形状以外にフォーカスが当たったときにエラーとならないようにするため
        /// <summary>
        /// The only named column shape code besides the single-space empty value.
        /// </summary>
        private const string stHASHIRA_KEIJO_R = "R";
        /// <summary>
        /// These part codes have the same values as stFG, stG, stFB and stB above.
        /// </summary>
        private const string stHARI_BUI_FG = "FG";
        private const string stHARI_BUI_G = "G";
        private const string stHARI_BUI_FB = "FB";
        private const string stHARI_BUI_B = "B";
        /// <summary>
        /// This empty value is the empty string, while stHARI_HANCHI_EMPTY and
        /// stHASHIRA_KEIJO_EMPTY are a single space. A check written for one kind of empty does not
        /// match the other.
        /// </summary>
        private const string stHARI_CONNECT_EMPTY = "";
        private const string stHARI_CONNECT_B = "B";
        private const string stHARI_CONNECT_C = "C";
        private const string stHARI_CONNECT_D = "D";
        private const string stHARI_CONNECT_E = "E";
        private const string stHARI_CONNECT_F = "F";
        private const string stHARI_HANCHI_EMPTY = " ";
        private const string stHARI_HANCHI_ONE = "1";
        /// <summary>
        /// The mark "2" exists both as the string stCONNECT_MARK_TWO and as the int
        /// intCONNECT_MARK_TWO, which keeps the text and numeric forms equal.
        /// </summary>
        private const string stCONNECT_MARK_TEI = "定着";
        private const string stCONNECT_MARK_TWO = "2";
        private const int intCONNECT_MARK_TWO = 2;
        /// <summary>
        /// Anchorage marks are "X", "1", "2" or a single space. The space is a distinct value, not
        /// the empty string.
        /// </summary>
        private const string stTEICHAKU_MARK_X = "X";
        private const string stTEICHAKU_MARK_ONE = "1";
        private const string stTEICHAKU_MARK_TWO = "2";
        private const string stTEICHAKU_MARK_SPACE = " ";
        /// <summary>
        /// Floor part code "S", the same text as stS.
        /// </summary>
        private const string stYUKA_BUI_S = "S";
        private const string stKAMOKU_CD_TWENTY = "20";
        private const string stKAMOKU_CD_THIRTY = "30";

        /// <summary>
        /// Name fragments of one, two and four spaces, plus a hyphen and a question mark; the space
        /// widths are exact.
        /// </summary>
        private const string stNAME_SPACE_01 = " ";
        private const string stNAME_SPACE_02 = "  ";
        private const string stNAME_SPACE_04 = "    ";
        private const string stNAME_HYPHEN = "-";
        private const string stNAME_QUESTION = "?";

        #endregion
    }
}
