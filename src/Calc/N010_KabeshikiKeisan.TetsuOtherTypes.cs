/*
 * Turns a wall's opening reinforcement, wire-mesh and "other" bar inputs into calculation records,
 * and declares the code tables, enums and structs this calculation reads.
 * setCalTetsuKaikoHkkinData chooses a bar name and diameter from the reinforcement shape code in
 * H. It falls back to the per-opening diameter in KL when H gives none, and hands off to
 * setCalTetsuKaikoHkkinDataSb. That method fills a record from getKbshikiKeisanRecord step by
 * step, taking its length from getCalTetsuKaikoHkkinTekinLen, and passes it to SetKeisanRecord.
 * calTetsuOther does the same for up to sixteen KL "other" slots. All of them read the shared H,
 * KL, T, sCal and sCal2 state rather than taking it as parameters.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 経計算のクラス
    /// </summary>
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        #region constants

        /// <summary>
        /// Fixed code values that input fields are compared against. The same letter is reused
        /// across groups (for example "C" is both an upper-floor code and TNB_C), so a code only
        /// has meaning inside its own group.
        /// </summary>
        private static class constr
        {
            //仕上材料コード
            public const string FG = "FG";       //グラスウール保温材
            public const string G = "G";         //グレーチング
            public const string FB = "FB";       //ボード
            public const string B = "B";         //ブロック
            public const string S = "S";         //シート
            public const string W = "W";         //タイル
            public const string BW = "BW";       //ブロック＋タイル
            public const string FS = "FS";       //吹付保温材

            //上階コード
            public const string C = "C";         //梁
            public const string F = "F";         //天井溶接金網
            public const string R = "R";         //梁＋天井溶接金網
            public const string NON = "";        //無し

            //タイル面区分
            public const string TNB_A = "A";     //躯体面（割増専用）
            public const string TNB_D = "D";     //溶接割増面
            public const string TNB_E = "E";     //タイル面
            public const string TNB_B = "B";     //表面補強筋
            public const string TNB_C = "C";     //天井溶接面（CS床吹付）
            public const string TNB_F = "F";     //天井溶接面（SL床吹付）
            public const string TNB_T = "T";     //幅止筋（こば面型枠なし）
            public const string TNB_NON = "";    //無し

            /// <summary>
            /// Shape codes that H.HOKYO_KEIJO_KBN is switched on below. Only HS_V, HS_C and HS_N
            /// have cases there, so HS_, HS_R or any other value produces no reinforcing bar record
            /// and a length of 0.
            /// </summary>
            public const string HS_ = "-";       //無し  90度
            public const string HS_C = "C";      //側溶接
            public const string HS_V = "V";      //たて開口
            public const string HS_R = "R";      //側溶接＋たて開口
            public const string HS_N = "N";      //ななめ開口

            //壁厚区分
            public const string KJ_NON = "";     //無し
            /// <summary>
            /// The comments give two sets of ranges, A to G and H to J. A 200mm wall falls under B
            /// in the first set and under H in the second, so a code has to be read with the set it
            /// came from.
            /// </summary>
            public const string KJ_A = "A";      //130～190mm
            public const string KJ_B = "B";      //200mm
            public const string KJ_C = "C";      //210～250mm
            public const string KJ_D = "D";      //260mm
            public const string KJ_E = "E";      //270～310mm
            public const string KJ_F = "F";      //320mm
            public const string KJ_G = "G";      //330mm以上
            public const string KJ_H = "H";      //200mm以下
            public const string KJ_I = "I";      //210～260mm
            public const string KJ_J = "J";      //270mm以上
            //開口四辺割増地区区分
            public const string SWT_W = "W";     //一般地区
            public const string SWT_S = "S";     //特殊地区
            public const string SWT_T = "T";     //特殊応力地区

            //突起区分
            public const string TKB_NON = "";    //無し
            public const string TKB_T = "T";     //突起無し

            //継強区分
            public const string JK_W = "W";     //ＷＦ有り
            public const string JK_R = "R";     //座屈止裏面筋を考慮する
            public const string JK_S = "S";     //座屈止のみ考慮する
            public const string JK_D = "D";     //考慮しない

            //片あばら幅割増下限値区分
            public const string HCK_U = "U";    //下限以上の面
            public const string HCK_D = "D";    //下限未満の面

            //補強筋区分
            public const string HKJ_H = "H";    //左補強 右補強 両端補強
            public const string HKJ_U = "U";    //上筋
            public const string HKJ_V = "V";    //上補強
            public const string HKJ_C = "C";    //側筋上
            public const string HKJ_N = "N";    //側筋下
            public const string HKJ_S = "S";    //下筋

            /// <summary>
            /// These are string digits, so they match string code fields; comparing them with an
            /// int never matches.
            /// </summary>
            public const string S0 = "0";   //0
            public const string S1 = "1";   //1
            public const string S2 = "2";   //2
            public const string S3 = "3";   //3
            public const string S4 = "4";   //4
            public const string S5 = "5";   //5

            /// <summary>
            /// IKABE_ID has the same value, 10, as EnumBui.KabeShikiKeisan declared further down.
            /// </summary>
            public const int IKABE_ID = 10;    //壁
            public const int IYUKA_ID = 9;     //床
            public const int IYOSHI_NO = 8;    //寄福筋図番

            /// <summary>
            /// Zero-based position in a bar name, per the existing comment, where the part for a
            /// count of one begins.
            /// </summary>
            public const int ITEKIN_NAME_BUI = 10;  //鉄筋の名前に挿入する本数１の部分が始まるインデックス
            //ブザイコード
            public const int ITETSU_BUZAI_CD = 3;   //鉄筋
            public const int IYOSETSU_BUZAI_CD = 5; //溶接の記述をする番号

            public const int ITEKIN_TYPE = 0;   //鉄筋の時に入力する値

            public const int ICON_BUZAI_CD = 1; //コンクリ
            public const int IKATA_BUZAI_CD = 2; //型枠
            public const int IWIREMESH_BUZAI_CD = 6; //ワイヤーメッシュ

            /// <summary>
            /// The M suffix makes this a decimal literal, so arithmetic with it stays in decimal
            /// instead of converting through double.
            /// </summary>
            public const decimal d1000 = 1000.0M;       //１０００の定数
        }

        #endregion
        #region eKNZ_TYPE 

        /// <summary>
        /// 横筋補正 takes the next value after 開口, which is 2.
        /// </summary>
        private enum eKNZ_TYPE
        {
            開口 = 1,
            横筋補正
        }

        #endregion
        #region eTEI_TGT

        //開口等の横筋
        private enum eTEI_TGT
        {
            /// <summary>
            /// The members are numbered 1 to 16 in declaration order. Inserting or reordering a
            /// member shifts the value of every member after it.
            /// </summary>
            FUTSU_SHUKIN_TEI = 1,
            TAIKB_SHUKIN_TEI,
            FUTSU_SHUKIN_TGT,
            TAIKB_SHUKIN_TGT,
            FUTSU_TATE_KAIKO_TEI,
            TAIKB_TATE_KAIKO_TEI,
            FUTSU_YOKO_KAIKO_TEI,
            TAIKB_YOKO_KAIKO_TEI,
            FUTSU_NANA_KAIKO_TEI,
            TAIKB_NANA_KAIKO_TEI,
            FUTSU_HOKYO_TGT,
            TAIKB_HOKYO_TGT,
            TTHOKYO_SAIKA_TEI,
            KANZASHI_TEI,
            FUTSU_HOKYO_TEI,
            TAIKB_HOKYO_TEI,
        }

        #endregion

        #region codes

        // Codes that some pieces name instead of writing the number: the wall section of the
        // bar-name table (10), member codes 3 (rebar) and 5 (welding), and the count types of
        // the bar-count helpers, in the order of the literal codes that other callers pass.
        private enum EnumBui { KabeShikiKeisan = 10 }
        /// <summary>
        /// These values equal constr.ITETSU_BUZAI_CD (3) and constr.IYOSETSU_BUZAI_CD (5). If one
        /// side changes, the records written through the other stop matching.
        /// </summary>
        private enum eBUZAI_CD { 鉄筋 = 3, 溶接 = 5 }

        /// <summary>
        /// Uses the same three letters as the SWT_ codes in constr.
        /// </summary>
        private static class cSOTO_TYPE
        {
            public const string W = "W";
            public const string S = "S";
            public const string T = "T";
        }

        private const int iTI_YOKOKIN_B_SOTO_1 = 4;
        private const int iTI_YOKOKIN_B_SOTO_2 = 5;
        private const int iTI_YOKOKIN_V_UCH_1 = 6;
        private const int iTI_KNZ_KOHOKIN_OUTER = 9;

        /// <summary>
        /// Several names share a value: TATEKIN_TEKIN_HON, TATEKIN_HOSEI_1 and TATE_HOSEI_1 are all
        /// 1, and compare equal as enum values. The half variants differ: TATEKIN_HOSEI_HAN is 0
        /// but TATE_HOSEI_HAN is 4.
        /// </summary>
        private enum eTKN_TYPE
        {
            TATEKIN_TEKIN_HON = 1,
            YOKOKIN_TEN_SHITA_SENBUN = 2,
            YOKOKIN_UE_KAIRO = 3,
            YOKOKIN_SHITA_KAIRO = 4,
            TATEKIN_HOSEI_HAN = 0,
            TATEKIN_HOSEI_1 = 1,
            TATEKIN_HOSEI_2 = 2,
            TATEKIN_HOSEI_3 = 3,
            TATE_HOSEI_1 = 1,
            TATE_HOSEI_2 = 2,
            TATE_HOSEI_3 = 3,
            TATE_HOSEI_HAN = 4,
        }

        #endregion

        #region 鉄筋 tetsukin
        
        #region private void setCalTetsuKaikoHkkinData()
        /// <summary>
        /// 開口縁補強筋に関するデータをセットする
        /// </summary>
        private void setCalTetsuKaikoHkkinData()
        {
            string tekinnmae;
            string zai;
            int flg;
            // A diameter from H takes priority; null is treated as 0, which means "not given" in
            // each case below.
            flg = H.HOKYO_KEI ?? 0;

            // Each case picks a bar name by number from getTekinName and a KL fallback diameter
            // for its shape. For example, with shape "V", H.HOKYO_KEI null and
            // KL.TATE_KAIKO_1_HOKYO_KEI = 13, the record gets diameter 13 and count
            // KL.TATE_KAIKO_1_HOKYO_HON.
            switch (H.HOKYO_KEIJO_KBN){
                case constr.HS_V:   //たて開口
                    tekinnmae = getTekinName(13);
                    // The fallback only applies when H gave 0. If the KL value is also null or 0,
                    // flg stays 0 and setCalTetsuKaikoHkkinDataSb writes no record.
                    if (0 == flg)
                    {
                        flg = KL.TATE_KAIKO_1_HOKYO_KEI ?? 0;
                    }
                    // The material code is looked up from the final diameter, after the fallback,
                    // so it matches the diameter written to the record.
                    zai = getCalTetsuKaikoHkkinZaiCd(flg);
                    //たて四辺　上
                    setCalTetsuKaikoHkkinDataSb(tekinnmae, zai, flg, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);

                    break;

                case constr.HS_C:   //横開口
                    tekinnmae = getTekinName(14);
                    if (0 == flg)
                    {
                        flg = KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0;
                    }
                    zai = getCalTetsuKaikoHkkinZaiCd(flg);
                   
                    setCalTetsuKaikoHkkinDataSb(tekinnmae, zai, flg, KL.YOKO_KAIKO_1_HOKYO_HON ?? 0);

                    break;

                case constr.HS_N:   //ななめ開口
                    tekinnmae= getTekinName(15);
                    if (0 == flg)
                    {
                        flg = KL.NANA_KAIKO_1_HOKYO_KEI ?? 0;
                    }
                    zai = getCalTetsuKaikoHkkinZaiCd(flg);
                    setCalTetsuKaikoHkkinDataSb(tekinnmae, zai, flg, KL.NANA_KAIKO_1_HOKYO_HON ?? 0);

                    break;
            }
            //ワイヤーメッシュ
            setCalTetsuWiremeshData(H.WIRE_CD_1, H.WIRE_KASHO_1);
            setCalTetsuWiremeshData(H.WIRE_CD_2, H.WIRE_KASHO_2);
        }
#endregion

        #region private decimal getCalTetsuKaikoHkkinTekinLen()
        /// <summary>
        /// 開口縁補強筋に関するデータをセットする
        /// </summary>
        private decimal getCalTetsuKaikoHkkinTekinLen()
        {
            // Stays 0 for any shape or calculation code without a matching case.
            decimal res = 0;
            
            // Unlike the switch in setCalTetsuKaikoHkkinData, the codes here are passed through
            // CommonUtility.IsNullSpace before comparison.
            switch (CommonUtility.IsNullSpace(H.HOKYO_KEIJO_KBN))
            {
                case constr.HS_V:   //たて開口

                    // For a vertical opening, calculation code "1" gives the wall height, "2" the
                    // opening height from sCal, and any other value the length held in
                    // sCal2.dHHkkLen.
                    switch (CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN))
                    {
                        case "1":
                            res = sCal.dKabedaka;
                            break;
                        case "2":
                            res = sCal.dKaikodakaH;
                            break;
                        default:
                            res = sCal2.dHHkkLen;
                            break;
                    }
                    break;

                case constr.HS_C: //横開口

                    switch (CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN))
                    {
                        case "1":
                            // A null span gives 0 instead of throwing.
                            res = T.SPAN_METER ?? 0;
                            break;
                        case "2":
                            res = sCal.dKaikohabaW;
                            break;
                        default:
                            res = sCal2.dHHkkLen;
                            break;
                    }
                    break;

                case constr.HS_N:   //ななめ開口

                    // Only "1" (length 0) and "" (sCal2.dHHkkLen) are handled here; any other
                    // calculation code leaves the result at 0.
                    switch (CommonUtility.IsNullSpace(H.HOKYO_CALC_KBN))
                    {
                        case "1":
                            res = 0;
                            break;
                        case "":
                            res = sCal2.dHHkkLen;
                            break;
                    }
                    break;
            }
            return res;
        }

        #endregion

        #region 鉄筋に使用 private void setCalTetsuKaikoHkkinDataSb(string sTName, string sZai, int iKei, int iHon)
        /// <summary>
        /// 開口縁補強筋に関するデータをセットする
        /// </summary>
        private void setCalTetsuKaikoHkkinDataSb(string sTName, string sZai, int iKei, int iHon)
        {
            int flg;
            
            // A diameter of 0 means the slot is blank, so no record is created or stored.
            switch (iKei)
            {
                case 0:
                    //空白の場合には何もしない
                    break;
                default:
                    //鉄筋行
                    UdtKeisan M = getKbshikiKeisanRecord();
                    // A count in H overrides the count passed in, and also changes the number of
                    // places below. With H.HOKYO_HON = 2 and iHon = 4, the record gets count 2 and
                    // places 1. With H.HOKYO_HON null, it gets count 4 and places sCal2.iHTKasho.
                    flg  = H.HOKYO_HON ?? 0;

                    M.BUZAI_CD = (int)constr.ITETSU_BUZAI_CD;  // KBN.iTETSU_BUZAI_CD = 3 鉄筋;
                    M.TEKIN_TYPE = (int)constr.ITEKIN_TYPE;    // KBN.iTEKIN_TYPE = 0  
                    M.TEKIN_NM = sTName;
                    M.ZAI_CD = sZai;
                    M.TEKIN_KEI = iKei;
                    M.TEKIN_LEN = getCalTetsuKaikoHkkinTekinLen();
                    // The record is passed by ref, so this helper can also set fields on M besides
                    // the returned length.
                    M.TEI_LEN = getCalTetsuKaikoHkkinTeiLen(sZai, M.TEKIN_KEI, ref M);
                    M.TEKIN_HON = flg != 0 ? flg: iHon; //0だったら
                    // These helpers receive the whole record, so the name, material, diameter,
                    // lengths and count above are set before they run.
                    M.TGT_KASHO = getCalTetsuKaikoHkkinTgtKashoResult(M);
                    M.TGT_LEN = getCalTetsuKaikoHkkinTgtLen(sZai, M.TEKIN_KEI);

                    //全長計算
                    M.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(M);
                    
                    //定尺換算長
                    M.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(M.TEKIN_TOTAL_LEN);
                    
                    //トリ込み
                    M.TEKIN_BAISU = sCal2.iTToriBaisu;
                    // The places depend on the same override flag as the count at the line above.
                    M.TEKIN_KASHO = flg != 0 ? 1: sCal2.iHTKasho;
                    // Quantity is computed from the record only after the multiplier and places
                    // are set.
                    M.TEKIN_SURYO = SetCalcTekinSuryo(M);
                    
                    //重量
                    M.TEKIN_JURYO = 0;
                    M.MEMO = "";

                    // The record is stored only after every field is filled, so it is the last
                    // step of the non-blank case.
                    SetKeisanRecord(M);
                    break;
            }
        }

        #endregion

        #region private void setCalTetsuWiremeshData(string sWireCode, int? iWireKasho)
        /// <summary>
        /// 開口縁補強筋に関するデータをセットする
        /// </summary>
        private void setCalTetsuWiremeshData(string sWireCode, int? iWireKasho)
        {
            // A blank wire code means the slot is unused and no record is written.
            if (CommonUtility.IsNullSpace(sWireCode) != "")
            {
                UdtKeisan wiremeshRecord = getKbshikiKeisanRecord();

                wiremeshRecord.BUZAI_CD = (int)constr.IWIREMESH_BUZAI_CD; // KBN.iWIREMESH_BUZAI_CD=6 ワイヤーメッシュ
                wiremeshRecord.WIRE_CD = sWireCode;
                wiremeshRecord.WIRE_HON_1 = 1;
                // A null places value stays null rather than becoming 0.
                wiremeshRecord.WIRE_HON_2 = iWireKasho != null ? (decimal?)iWireKasho : null;
                // Places and multiplier come from the same sCal2 values used for the bar records,
                // so mesh and bars scale the same way.
                wiremeshRecord.WIRE_KASHO = sCal2.iHTKasho;
                wiremeshRecord.WIRE_BAISU = sCal2.iTToriBaisu;
                wiremeshRecord.WIRE_SURYO = SetCalcWiremeshSuryo(wiremeshRecord);

                SetKeisanRecord(wiremeshRecord);
            }
        }

        #endregion
        #endregion
        #region その他部材     

        #region その他部材 private void calTetsuOther()
        /// <summary>
        /// その他の鉄筋処理
        /// </summary>
        private void calTetsuOther()
        {
            // The three letters are the keys of the variable table that goes to CalOtherTekin with
            // each slot's formula strings.
            string sKind_H_W_T_1 = "W";
            string sKind_H_W_T_2 = "H";
            string sKind_H_W_T_3 = "T";

            // Maps "W" to wall width, "H" to wall height and "T" to KL.ATSU_METER, built once and
            // shared by all sixteen slots.
            Dictionary<string, decimal> hensuTbl; hensuTbl = new Dictionary<string, decimal>();
            hensuTbl.Add(sKind_H_W_T_1, sCal.dKabehaba);
            hensuTbl.Add(sKind_H_W_T_2, sCal.dKabedaka);
            // Read through .Value, so KL.ATSU_METER must be set before this method runs.
            hensuTbl.Add(sKind_H_W_T_3, KL.ATSU_METER.Value);

            // Walks the sixteen KL "other" slots in order, 1 to 16. Each slot yields at most one
            // record, and they are stored in slot order.
            for (int iCount = 1; iCount <= 16; iCount++)
            {
                string sHOKA_nm_1;
                string sHOKA_zai_1;
                int iHOKA_kei_1;
                string sHOKA_len_1;
                string sHOKA_tei_len_1;
                string sHOKA_tgt_len_1;
                int iHOKA_hon_1;
                string sHOKA_pitch_len_1;
                decimal dHOKA_pitch_meter_1;
                // The working variables are reset on every pass, so a slot never inherits values
                // from the previous one.
                sHOKA_nm_1 = "";
                sHOKA_zai_1 = "";
                iHOKA_kei_1 = 0;
                sHOKA_len_1 = "";
                sHOKA_tei_len_1 = "";
                sHOKA_tgt_len_1 = "";
                iHOKA_hon_1 = 0;
                sHOKA_pitch_len_1 = "";
                dHOKA_pitch_meter_1 = 0;

                switch (iCount)
                {
                    case 1: 
                        sHOKA_nm_1 = KL.HOKA_1_NM;
                        sHOKA_zai_1 = KL.HOKA_1_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_1_KEI;
                        sHOKA_len_1 = KL.HOKA_1_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_1_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_1_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_1_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_1_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_1_PITCH_METER;
                        break;

                    case 2:
                        sHOKA_nm_1 = KL.HOKA_2_NM;
                        sHOKA_zai_1 = KL.HOKA_2_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_2_KEI;                        
                        sHOKA_len_1 = KL.HOKA_2_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_2_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_2_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_2_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_2_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_2_PITCH_METER;
                        break;

                    case 3:
                        sHOKA_nm_1 = KL.HOKA_3_NM;
                        sHOKA_zai_1 = KL.HOKA_3_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_3_KEI;                        
                        sHOKA_len_1 = KL.HOKA_3_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_3_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_3_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_3_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_3_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_3_PITCH_METER;
                        break;

                    case 4:
                        sHOKA_nm_1 = KL.HOKA_4_NM;
                        sHOKA_zai_1 = KL.HOKA_4_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_4_KEI;                        
                        sHOKA_len_1 = KL.HOKA_4_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_4_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_4_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_4_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_4_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_4_PITCH_METER;
                        break;

                    case 5:
                        sHOKA_nm_1 = KL.HOKA_5_NM;
                        sHOKA_zai_1 = KL.HOKA_5_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_5_KEI;                        
                        sHOKA_len_1 = KL.HOKA_5_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_5_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_5_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_5_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_5_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_5_PITCH_METER;
                        break;

                    case 6:
                        sHOKA_nm_1 = KL.HOKA_6_NM;
                        sHOKA_zai_1 = KL.HOKA_6_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_6_KEI;                        
                        sHOKA_len_1 = KL.HOKA_6_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_6_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_6_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_6_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_6_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_6_PITCH_METER;
                        break;

                    case 7:
                        sHOKA_nm_1 = KL.HOKA_7_NM;
                        sHOKA_zai_1 = KL.HOKA_7_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_7_KEI;                        
                        sHOKA_len_1 = KL.HOKA_7_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_7_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_7_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_7_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_7_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_7_PITCH_METER;
                        break;

                    case 8:
                        sHOKA_nm_1 = KL.HOKA_8_NM;
                        sHOKA_zai_1 = KL.HOKA_8_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_8_KEI;                        
                        sHOKA_len_1 = KL.HOKA_8_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_8_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_8_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_8_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_8_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_8_PITCH_METER;
                        break;

                    case 9:
                        sHOKA_nm_1 = KL.HOKA_9_NM;
                        sHOKA_zai_1 = KL.HOKA_9_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_9_KEI;                        
                        sHOKA_len_1 = KL.HOKA_9_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_9_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_9_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_9_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_9_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_9_PITCH_METER;
                        break;

                    case 10:
                        sHOKA_nm_1 = KL.HOKA_10_NM;
                        sHOKA_zai_1 = KL.HOKA_10_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_10_KEI;                        
                        sHOKA_len_1 = KL.HOKA_10_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_10_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_10_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_10_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_10_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_10_PITCH_METER;
                        break;

                    case 11:
                        sHOKA_nm_1 = KL.HOKA_11_NM;
                        sHOKA_zai_1 = KL.HOKA_11_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_11_KEI;                        
                        sHOKA_len_1 = KL.HOKA_11_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_11_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_11_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_11_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_11_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_11_PITCH_METER;
                        break;

                    case 12:
                        sHOKA_nm_1 = KL.HOKA_12_NM;
                        sHOKA_zai_1 = KL.HOKA_12_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_12_KEI;                        
                        sHOKA_len_1 = KL.HOKA_12_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_12_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_12_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_12_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_12_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_12_PITCH_METER;
                        break;

                    case 13:
                        sHOKA_nm_1 = KL.HOKA_13_NM;
                        sHOKA_zai_1 = KL.HOKA_13_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_13_KEI;                        
                        sHOKA_len_1 = KL.HOKA_13_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_13_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_13_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_13_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_13_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_13_PITCH_METER;
                        break;

                    case 14:
                        sHOKA_nm_1 = KL.HOKA_14_NM;
                        sHOKA_zai_1 = KL.HOKA_14_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_14_KEI;                        
                        sHOKA_len_1 = KL.HOKA_14_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_14_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_14_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_14_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_14_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_14_PITCH_METER;
                        break;

                    case 15:
                        sHOKA_nm_1 = KL.HOKA_15_NM;
                        sHOKA_zai_1 = KL.HOKA_15_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_15_KEI;                        
                        sHOKA_len_1 = KL.HOKA_15_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_15_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_15_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_15_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_15_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_15_PITCH_METER;
                        break;

                    case 16:
                        sHOKA_nm_1 = KL.HOKA_16_NM;
                        sHOKA_zai_1 = KL.HOKA_16_ZAI_CD;
                        iHOKA_kei_1 = (int)KL.HOKA_16_KEI;                        
                        sHOKA_len_1 = KL.HOKA_16_LEN_SHIKI;
                        sHOKA_tei_len_1 = KL.HOKA_16_TEI_LEN_SHIKI;
                        sHOKA_tgt_len_1 = KL.HOKA_16_TGT_LEN_SHIKI;
                        iHOKA_hon_1 = (int)KL.HOKA_16_HON;
                        sHOKA_pitch_len_1 = KL.HOKA_16_PITCH_LEN_SHIKI;
                        dHOKA_pitch_meter_1 = (decimal)KL.HOKA_16_PITCH_METER;
                        break;
                }

                // A slot is only recorded when its diameter is positive; a slot with diameter 0 is
                // skipped entirely.
                if (iHOKA_kei_1 > 0)
                {
                    UdtKeisan M = getKbshikiKeisanRecord();

                    // Each slot gets a fresh record that CalOtherTekin fills from the slot's name,
                    // material, diameter, formula strings, count and pitch. It also receives the
                    // concrete strength code, the variable table, the literal 1 and the take
                    // multiplier from T passed through retZeroToOne.
                    CalOtherTekin(M, KL.CON_KYODO_CD, hensuTbl, 1, retZeroToOne(T.TORI_BAISU.Value).Value,
                        sHOKA_nm_1,
                        sHOKA_zai_1,
                        iHOKA_kei_1,
                        sHOKA_len_1,
                        sHOKA_tei_len_1,
                        sHOKA_tgt_len_1,
                        iHOKA_hon_1,
                        sHOKA_pitch_len_1,
                        dHOKA_pitch_meter_1
                    );
                    
                    // Stored right after filling, once per slot that passed the diameter check.
                    SetKeisanRecord(M);
                }
            }
        }
#endregion
        #endregion

        #region 構造体（字数が増えているので、短い名前に）

        /// <summary>
        /// The sCal fields read in this file (dKabehaba, dKabedaka, dKaikodakaH, dKaikohabaW) are
        /// declared here. As a struct it is copied on assignment, so changes made to a copy do not
        /// reach the original.
        /// </summary>
        private struct typeCal
        {
            public int iHosei1;
            public int iHosei2;
            public bool bHosei1flg;
            public int iTekinHonsuHosei;
            public decimal dKabehaba;
            public decimal dKabedaka;
            public decimal dKabecho;
            public decimal dYokokinHoseiPit;
            public decimal dTatekinHoseiPit;
            public int iDataType;
            public decimal dKaikodakaH;
            public decimal dKaikohabaW;
            public decimal dKaikodakaH_CW;
            public decimal dKaikohabaW_CW;
            public bool bPKabe_habadomekinfg;
            public decimal dSlbAtsu;
            public decimal dKaiKijunSlbAtsu;
            public string sConKCd;
            public int iHRcnt;
        }

        /// <summary>
        /// Holds the length, take multiplier and places (dHHkkLen, iTToriBaisu, iHTKasho) read as
        /// sCal2 fields by the opening and wire-mesh records. Like typeCal, it is copied on
        /// assignment.
        /// </summary>
        private struct typeKabeshiki
        {
            public decimal dTHidariTnbSunpoM;
            public decimal dTMigiTnbSunpoM;
            public decimal dTKaidakaM;
            public decimal dTJoinSunpoUe;
            public decimal dTJoinSunpoShita;
            public int iTKutaiKbnCd;
            public decimal dTSpanM;
            public int iTKutaiKbnCd_L;
            public int iTKutaiKbnCd_R;
            public int iTToriBaisu;
            public decimal dHHkkLen;
            public decimal dHHkkPit;
            public int iHTKasho;
        }

        /// <summary>
        /// Groups five values (diameter, places, two counts and multiplier) into one struct that is
        /// copied by value when assigned or passed.
        /// </summary>
        private struct typeYosetsuTbl
        {
            public int iYOSETSU_KEI;
            public int iYOSETSU_KASHO;
            public decimal dYOSETSU_HON_1;
            public decimal dYOSETSU_HON_2;
            public int iYOSETSU_BAISU;
        }

        #endregion
    }
}
