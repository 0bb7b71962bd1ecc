/*
 * Declares the constant codes, enums and value-type working records for the column calculation
 * class, plus two steps that use shared state. calTetsuOther reads up to sixteen "HOKA" material
 * slots from H. It skips any slot whose diameter is not positive. For each remaining slot it
 * creates a record with getHashiraKeisanRrecord, fills it through CalOtherTekin with one shared
 * X/Y/H/L parameter dictionary, and passes it to SetKeisanRecord. It reads sCal.dKaidaka and
 * sCal.dHO, so those must be set before it runs. setShukinTerminate acts only for type 0: it
 * copies each uTCurKai entry into uTCurKaiShin and then restores uTCurKai from uTCurKaiSave, so
 * uTCurKaiSave must already hold the values to restore.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;



namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 都度増打ち平屋RC柱計算クラス
    /// </summary>
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        #region "Private構造体ここから"
        /// <summary>
        /// Holds only const and static readonly members and no instance fields, so it serves as a
        /// named-constant table. The string values are compared as plain ordinal text, so changing
        /// a literal changes every comparison that uses it.
        /// </summary>
        private struct constr
        {
            //固定値
            public const string FG = "FG";
            public const string G = "G";
            public const string FB = "FB";
            public const string B = "B";
            public const string S = "S";
            public const string W = "W";
            public const string BW = "BW";
            public const string FS = "FS";
            public const string C = "C";

            //オプションスイッチ名称
            public const string SWT_W = "W";
            public const string SWT_S = "S";
            public const string SWT_T = "T";

            /// <summary>
            /// Shares the text "3" with S3 below but is a separate constant, so changing one does
            /// not change the other.
            /// </summary>
            public const string KBN_HALF_PC = "3";

            public const string NON = "";
            public const string KJ_R = "R";

            public const string TYPE_KBN_H = "H";
            public const string TYPE_KBN_X = "X";
            public const string SINPUT_TYPE = "*";

            public const string MHASHIRA_M = "M";
            public const string MHASHIRA_P = "P";

            public const string HOKYO_L = "L";
            public const string HOKYO_H = "H";

            //補強筋タイプ１文字目用定数
            public const string S0 = "0";
            public const string S1 = "1";
            public const string S2 = "2";
            public const string S3 = "3";
            public const string S4 = "4";
            public const string S5 = "5";
            public const string S6 = "6";
            public const string S7 = "7";

            /// <summary>
            /// IYOSHI_NO (2) and ITEKIN_NAME_BUI (6) are plain integers with no tie to the enums
            /// below; for example, ITEKIN_NAME_BUI shares the value 6 with IWIREMESH_BUZAI_CD
            /// without being linked to it.
            /// </summary>
            public const int IYOSHI_NO = 2;
            public const int ITEKIN_NAME_BUI = 6; // 鉄筋用材名紐付く部位

            //パラメータ設定用定数
            public const int ITETSU_BUZAI_CD = 3;
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;
            public const int IGAS_BUZAI_CD = 4;
            public const int IGKIKAI_BUZAI_CD = 7;
            public const int IYOSETSU_BUZAI_CD = 9;
            public const int IWIREMESH_BUZAI_CD = 6;
            public const string SYOSETSU_CODE = "D";

            /// <summary>
            /// Value 0 is the only type setShukinTerminate acts on; any other type number leaves
            /// its arrays untouched.
            /// </summary>
            public const int ITEKIN_TYPE = 0;

            /// <summary>
            /// Pi rounded to 3.14 and divided by four, giving 0.785; multiplying by a diameter
            /// squared gives a circle's area, e.g. a diameter of 10 gives 0.785 × 100 = 78.5.
            /// </summary>
            public static readonly decimal R_KEISU = 3.14M / 4;
            public static readonly decimal DTEI_KEISU = 0.15M;
            /// <summary>
            /// Same rounded pi as R_KEISU's numerator, so areas and circumferences computed from
            /// these two constants stay consistent with each other.
            /// </summary>
            public static readonly decimal DPAI = 3.14M;
            public static readonly decimal D1000 = 1000.0M;

            /// <summary>
            /// IKEI18 keeps the literal 18 as an integer constant, so comparisons against it use
            /// integer arithmetic.
            /// </summary>
            public const int IKEI18 = 18;
            public const int ITOMEKATA_KASHO = 1;

            public const string SKEY_T = "T";
            public const string SKEY_W = "W";
            public const string SKEY_H = "H";

        }
        /// <summary>
        /// PC RC区分
        /// </summary>
        private enum ePCKBN
        {
            /// <summary>
            /// Numbering starts at 1, so default(ePCKBN), which is 0, matches no named member. A
            /// zero-initialized field of this type is therefore detectable as unset.
            /// </summary>
            PC = 1,
            RC = 2,

        }
        /// <summary>
        /// Values run 1 to 7 with no zero member, so a default-initialized value matches none of
        /// them. Casting an out-of-range int does not throw; it just yields an unnamed value.
        /// </summary>
        private enum eTEI_TGT
        {
            SAIKA_TEI_RB = 1,
            SAIKA_TEI_DB = 2,
            TGT = 3,
            YOT_RB = 4,
            YOT_DB = 5,
            IPAN_TEI = 6,
            SAIKA_TEI_IPAN = 7
        }
        /// <summary>
        /// ALL's value 3 equals L (1) plus R (2) numerically, but the enum has no Flags attribute,
        /// so any bitwise combining or testing depends on the code that uses it.
        /// </summary>
        private enum eTEI_TYPE
        {
            L = 1,
            R = 2,
            ALL = 3
        }

        /// <summary>
        /// 計算用
        /// </summary>
        private struct typeCal
        {
            public decimal dHarisei;
            public int iDaisu;
            public decimal dKaidaka;
            /// <summary>
            /// dKaidaka is passed to CalOtherTekin under the key "H" by calTetsuOther.
            /// </summary>
            public decimal dKisodaka;
            public string sKataShu;
            public string sKigoTMei;
            public string sKataX1;
            public string sKataX2;
            public string sKataY1;
            public string sKataY2;


            public decimal dXm;
            public decimal dYm;
            public decimal dLH;
            /// <summary>
            /// dHO, not dKisodaka, is what calTetsuOther passes under the key "L".
            /// </summary>
            public decimal dHO;

            /// <summary>
            /// The "Low" fields mirror dHarisei and the four sKata fields above. They are separate
            /// storage, so setting one set does not update the other.
            /// </summary>
            public decimal dHariseiLow;
            public string sKataX1Low;
            public string sKataX2Low;
            public string sKataY1Low;
            public string sKataY2Low;

            public decimal dAAA;

            public decimal dSaikaTei;
            public decimal dIppanTei;
            public int iTop;

            public decimal dXNext;
            public decimal dYNext;
            public decimal dPanelZoneHM;
            public bool bB1fg;

            public int iMaxKai;
            public decimal dJnA;
            public decimal dJnB;
            public decimal dJnC;
            public decimal dJnD;
            public decimal dJnE;
            public decimal dJnF;
            public decimal dJnG;
            public int iPlateTS;
            public int iPlateKS;

        }
        /// <summary>
        /// 計算(プレート)用
        /// </summary>
        private struct typeCalPrc
        {
            public int iTkfg;
            public decimal dHookL;
            public int iHookC;
            public string sPc;
            public string sPcsb;
            public int iPcKbn;
            public string sSfPc;
            public string sSfPcsb;
            public string sKzPc;
            public string sKzPcsb;
            public int iHiroiCounter;
            public decimal dCouplerLen;
            public decimal dL1;
            public decimal dL2;
            public decimal dL3;

            public int iShukinCnt;
            public bool bPlateCT;
            public bool bPlateCK;

            public int iAutoIkeiHonsu;
            public bool ptn19Flg;
        }
        /// <summary>
        /// 鉄筋物置換
        /// </summary>
        private struct typeCalTetsuBui
        {
            public string sZai;
            public int iKei;
            public int iHon;
            public int iHonUse;

            public string sZaiKC;
            public int iKeiKC;
            public int iHonKC;
            public int iHonUseKC;

            public int iKCCurIdx;

            public int iHindex;
            public int iJoin;

            public int inithon;
            /// <summary>
            /// iTknType is an int, the same kind of value setShukinTerminate compares against
            /// constr.ITEKIN_TYPE.
            /// </summary>
            public int iTknType;

        }
        /// <summary>
        /// 縮筋用
        /// </summary>
        private struct typeShukinTypeCheck
        {
            public int iABC;
            public int iK;

            /// <summary>
            /// Overwrites both fields on this instance. As it is a struct, calling set on a copy
            /// leaves the original unchanged. That includes a copy returned by a property or a List
            /// indexer; array elements and local variables are updated in place.
            /// </summary>
            public void set(int intABC, int intK)
            {
                this.iABC = intABC;
                this.iK = intK;
            }

        }
        #endregion

        /// <summary>
        /// Produces one calculation record per populated "other material" slot of H. All slots
        /// share the same parameter dictionary and the same two trailing numeric arguments built
        /// from T.TORI_BAISU, and differ only in the fourteen slot-specific values read in the
        /// switch.
        /// </summary>
        private void calTetsuOther()
        {
            // 部材コード指定用
            // その他部材の単重計算を行う際に、部材コードを指定する
            string PARAM_X_DANMEN_SUNPO_METER = "X";
            string PARAM_Y_DANMEN_SUNPO_METER = "Y";
            string PARAM_KAIDAKA = "H";
            string PARAM_KISODAKA = "L";
            // Built once per call and reused for all sixteen slots. Its four keys are distinct, so
            // none of the Add calls can collide on a fresh dictionary.
            Dictionary<string, decimal> vobjParam = new Dictionary<string, decimal>();
            // The X and Y section sizes come from H, while the height values below come from sCal.
            // Both sources must be filled before this method runs.
            vobjParam.Add(PARAM_X_DANMEN_SUNPO_METER, this.H.X_DANMEN_SUNPO_METER.Value);
            vobjParam.Add(PARAM_Y_DANMEN_SUNPO_METER, this.H.Y_DANMEN_SUNPO_METER.Value);
            vobjParam.Add(PARAM_KAIDAKA, this.sCal.dKaidaka);
            vobjParam.Add(PARAM_KISODAKA, this.sCal.dHO);


            // iTkCnv runs 1 to 16 inclusive, matching the sixteen numbered cases below. Raising
            // the upper bound without adding a case would process extra passes with empty
            // defaults, which the diameter check then skips.
            for (int iTkCnv = 1; iTkCnv <= 16; iTkCnv++)
            {
                // Declared inside the loop, so each slot starts from empty strings and zeros.
                // Since the switch covers every value from 1 to 16, all of them are overwritten
                // before use.
                string strBuzaiName = "";
                string sBuzaiCode = "";
                int iBuzaiKei = 0;
                string sBuzaiLen = "";
                string sBuzaiKataSeki = "";
                string sBuzaiTgtSeki = "";
                int iBuzaiHon = 0;
                string sBuzaiPitchLen = "";
                decimal dBuzaiPitch = 0;

                switch (iTkCnv)
                {
                    case 1:
                        strBuzaiName = this.H.HOKA_1_NM;
                        sBuzaiCode = this.H.HOKA_1_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_1_KEI;
                        sBuzaiLen = this.H.HOKA_1_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_1_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_1_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_1_HON;
                        sBuzaiPitchLen = this.H.HOKA_1_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_1_PITCH_METER;
                        break;

                    case 2:
                        strBuzaiName = this.H.HOKA_2_NM;
                        sBuzaiCode = this.H.HOKA_2_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_2_KEI;
                        sBuzaiLen = this.H.HOKA_2_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_2_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_2_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_2_HON;
                        sBuzaiPitchLen = this.H.HOKA_2_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_2_PITCH_METER;
                        break;
                    case 3:
                        strBuzaiName = this.H.HOKA_3_NM;
                        sBuzaiCode = this.H.HOKA_3_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_3_KEI;
                        sBuzaiLen = this.H.HOKA_3_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_3_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_3_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_3_HON;
                        sBuzaiPitchLen = this.H.HOKA_3_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_3_PITCH_METER;
                        break;
                    case 4:
                        strBuzaiName = this.H.HOKA_4_NM;
                        sBuzaiCode = this.H.HOKA_4_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_4_KEI;
                        sBuzaiLen = this.H.HOKA_4_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_4_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_4_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_4_HON;
                        sBuzaiPitchLen = this.H.HOKA_4_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_4_PITCH_METER;
                        break;
                    case 5:
                        strBuzaiName = this.H.HOKA_5_NM;
                        sBuzaiCode = this.H.HOKA_5_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_5_KEI;
                        sBuzaiLen = this.H.HOKA_5_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_5_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_5_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_5_HON;
                        sBuzaiPitchLen = this.H.HOKA_5_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_5_PITCH_METER;
                        break;
                    case 6:
                        strBuzaiName = this.H.HOKA_6_NM;
                        sBuzaiCode = this.H.HOKA_6_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_6_KEI;
                        sBuzaiLen = this.H.HOKA_6_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_6_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_6_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_6_HON;
                        sBuzaiPitchLen = this.H.HOKA_6_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_6_PITCH_METER;
                        break;
                    case 7:
                        strBuzaiName = this.H.HOKA_7_NM;
                        sBuzaiCode = this.H.HOKA_7_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_7_KEI;
                        sBuzaiLen = this.H.HOKA_7_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_7_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_7_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_7_HON;
                        sBuzaiPitchLen = this.H.HOKA_7_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_7_PITCH_METER;
                        break;
                    case 8:
                        strBuzaiName = this.H.HOKA_8_NM;
                        sBuzaiCode = this.H.HOKA_8_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_8_KEI;
                        sBuzaiLen = this.H.HOKA_8_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_8_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_8_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_8_HON;
                        sBuzaiPitchLen = this.H.HOKA_8_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_8_PITCH_METER;
                        break;
                    case 9:
                        strBuzaiName = this.H.HOKA_9_NM;
                        sBuzaiCode = this.H.HOKA_9_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_9_KEI;
                        sBuzaiLen = this.H.HOKA_9_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_9_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_9_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_9_HON;
                        sBuzaiPitchLen = this.H.HOKA_9_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_9_PITCH_METER;
                        break;
                    case 10:
                        strBuzaiName = this.H.HOKA_10_NM;
                        sBuzaiCode = this.H.HOKA_10_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_10_KEI;
                        sBuzaiLen = this.H.HOKA_10_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_10_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_10_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_10_HON;
                        sBuzaiPitchLen = this.H.HOKA_10_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_10_PITCH_METER;
                        break;
                    case 11:
                        strBuzaiName = this.H.HOKA_11_NM;
                        sBuzaiCode = this.H.HOKA_11_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_11_KEI;
                        sBuzaiLen = this.H.HOKA_11_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_11_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_11_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_11_HON;
                        sBuzaiPitchLen = this.H.HOKA_11_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_11_PITCH_METER;
                        break;
                    case 12:
                        strBuzaiName = this.H.HOKA_12_NM;
                        sBuzaiCode = this.H.HOKA_12_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_12_KEI;
                        sBuzaiLen = this.H.HOKA_12_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_12_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_12_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_12_HON;
                        sBuzaiPitchLen = this.H.HOKA_12_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_12_PITCH_METER;
                        break;
                    case 13:
                        strBuzaiName = this.H.HOKA_13_NM;
                        sBuzaiCode = this.H.HOKA_13_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_13_KEI;
                        sBuzaiLen = this.H.HOKA_13_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_13_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_13_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_13_HON;
                        sBuzaiPitchLen = this.H.HOKA_13_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_13_PITCH_METER;
                        break;
                    case 14:
                        strBuzaiName = this.H.HOKA_14_NM;
                        sBuzaiCode = this.H.HOKA_14_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_14_KEI;
                        sBuzaiLen = this.H.HOKA_14_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_14_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_14_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_14_HON;
                        sBuzaiPitchLen = this.H.HOKA_14_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_14_PITCH_METER;
                        break;
                    case 15:
                        strBuzaiName = this.H.HOKA_15_NM;
                        sBuzaiCode = this.H.HOKA_15_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_15_KEI;
                        sBuzaiLen = this.H.HOKA_15_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_15_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_15_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_15_HON;
                        sBuzaiPitchLen = this.H.HOKA_15_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_15_PITCH_METER;
                        break;
                    case 16:
                        strBuzaiName = this.H.HOKA_16_NM;
                        sBuzaiCode = this.H.HOKA_16_ZAI_CD;
                        iBuzaiKei = (int)this.H.HOKA_16_KEI;
                        sBuzaiLen = this.H.HOKA_16_LEN_SHIKI;
                        sBuzaiKataSeki = this.H.HOKA_16_TEI_LEN_SHIKI;
                        sBuzaiTgtSeki = this.H.HOKA_16_TGT_LEN_SHIKI;
                        iBuzaiHon = (int)this.H.HOKA_16_HON;
                        sBuzaiPitchLen = this.H.HOKA_16_PITCH_LEN_SHIKI;
                        dBuzaiPitch = (decimal)this.H.HOKA_16_PITCH_METER;
                        break;

                }

                // A slot is used only when its diameter, truncated to int, is above zero. For
                // example, if HOKA_5_KEI is 0, pass 5 creates no record and makes no calls.
                if (iBuzaiKei > 0)
                {

                    // A new record is fetched for each qualifying slot, so results from different
                    // slots are stored separately rather than accumulated in one object.
                    var objKeisan = getHashiraKeisanRrecord();

                    // Arguments are positional, so their order must match CalOtherTekin's
                    // parameter list exactly. For instance, swapping sBuzaiKataSeki and
                    // sBuzaiTgtSeki would compile yet exchange the two formulas.
                    this.CalOtherTekin(
                        objKeisan,
                        this.H.CON_KYODO_CD,
                        vobjParam,
                        1,
                        this.retZeroToOne(this.T.TORI_BAISU.Value).Value,
                        strBuzaiName,
                        sBuzaiCode,
                        iBuzaiKei,
                        sBuzaiLen,
                        sBuzaiKataSeki,
                        sBuzaiTgtSeki,
                        iBuzaiHon,
                        sBuzaiPitchLen,
                        dBuzaiPitch
                    );

                    // Called only after CalOtherTekin has filled objKeisan, so the record is
                    // handed over already populated; moving this call earlier would pass an
                    // unfilled record.
                    this.SetKeisanRecord(objKeisan);
                }
            }

        }

        #region "途中打切りセット処理"

        /// <summary>
        /// Does nothing unless iTknType equals constr.ITEKIN_TYPE (0). For that type it saves the
        /// current per-position values and puts back the previously saved set.
        /// </summary>
        private void setShukinTerminate(int iTknType)
        {
            if (iTknType == constr.ITEKIN_TYPE)//補強筋(普通) ==0は補強筋(普通)
            {
                // Two indices by four indices covers 8 entries. All three arrays must be at least
                // [2,4], or the loops throw IndexOutOfRangeException.
                for (int Di = 0; Di <= 1; Di++)
                {
                    for (int Tj = 0; Tj <= 3; Tj++)
                    {
                        // Order matters: the current value is copied out before it is overwritten.
                        // For example, with uTCurKai[0,0] = 5 and uTCurKaiSave[0,0] = 2, the
                        // result is uTCurKaiShin[0,0] = 5 and uTCurKai[0,0] = 2; reversing the two
                        // lines would put 2 in both.
                        this.uTCurKaiShin[Di, Tj] = this.uTCurKai[Di, Tj];
                        this.uTCurKai[Di, Tj] = this.uTCurKaiSave[Di, Tj];
                    }
                }
            }
        }
        #endregion
    }
}
