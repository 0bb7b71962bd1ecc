/*
 * Declares the constants, enumerations and private value types that the N010_YukaShiryoKeisan
 * calculation, a subclass of N000_KeisanKyotsu, holds its working data in. Most of the types are
 * structs, so assigning one copies every nested struct along with it. Two types wrap records. The
 * properties of _clsInitYkListIdx read and write the same _ylidx object and mostly only fill in
 * values that are still null. The properties of _typYhlPrc read from rHan but write to wYswk,
 * turning null into an empty string or 0.
 */
using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using KRCC = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc {
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu {
        #region 定数宣言
        /// <summary>
        /// Several codes here share values with enums below: iBuiCdSBN (2) equals _eBuiCD.床版下部筋,
        /// iBuiCdSLB and ITKN_NAME_BUI (both 9) equal _eBuiCD.床版上部筋, and ITKN_BUZAI_CD (3) equals
        /// eYST_BUZAIshu.柱頭柱脚, so changing one side alone breaks comparisons made through int
        /// casts.
        /// </summary>
        private static class cnst {
            public const int ITKN_BUZAI_CD = 3;
            public const int ISbnYOSHI_NO = 5;
            public const int ISlbYOSHI_NO = 6;
            public const int iBuiCdSBN = 2;
            public const int iBuiCdSLB = 9;
            public const int ITKN_NAME_BUI = 9;

            /// <summary>
            /// S0 to S7 are digit strings and compare as text, so a code such as "07" does not
            /// equal S7 and " 7" does not equal S7.
            /// </summary>
            public const string S0 = "0";
            public const string S1 = "1";
            public const string S2 = "2";
            public const string S3 = "3";
            public const string S4 = "4";
            public const string S5 = "5";
            public const string S6 = "6";
            public const string S7 = "7";
            public const string NON = "";
            public const string FG = "FG";
            public const string G = "G";
            public const string FB = "FB";
            public const string B = "B";
            public const string S = "S";
            public const string W = "W";
            public const string BW = "BW";
            public const string FS = "FS";
            public const string C = "C";
            public const string X = "X";
            /// <summary>
            /// SWE_W, SWE_S and SWE_B hold the same strings as W, S and B, so a string comparison
            /// cannot tell which of the two constants produced a value.
            /// </summary>
            public const string SWE_W = "W";
            public const string SWE_S = "S";
            public const string SWE_T = "T";
            public const string SWE_E = "E";
            public const string SWE_B = "B";

            /// <summary>
            /// Together with ITKN_BUZAI_CD these give member codes 1, 2 and 3; no other constant in
            /// this class uses 1 or 2 as a member code.
            /// </summary>
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;

            /// <summary>
            /// SKEY_X holds the same string as X, so the two are interchangeable in any string
            /// comparison.
            /// </summary>
            public const string SKEY_X = "X";
            public const string SKEY_Y = "Y";
            public const string SKEY_T = "T";

            /// <summary>
            /// Declared as a decimal literal so that dividing an int or decimal by it stays in
            /// decimal arithmetic; an int 1000 would make int / int truncate.
            /// </summary>
            public const decimal d1000 = 1000.0M;
        }
        #endregion

        #region 列挙型宣言
        /// <summary>
        /// Values run from 1 to 31 without gaps but are not listed in value order (SLAB_UWA_TGT is
        /// 1 while SLAB_UWA_TEI is 19), so a new member needs the next free number, 32, and not the
        /// number its position suggests.
        /// </summary>
        private enum eTEI_TGT {
            SLAB_UWA_TGT = 1
           , SOBAN_UWA_TGT = 2
           , SLAB_SHITA_TGT = 3
           , SOBAN_SHITA_TGT = 4
           , KAIKO_TEI = 5
           , KAIKO_TGT = 6
           , KATASLB_HOKYO_TEI = 7
           , KATASLB_HOKYO_TGT = 8
           , SLAB_SHITA_TEI = 9
           , SOBAN_SHITA_TEI = 10
           , VOID_UWA_TEI = 11
           , VOID_SHITA_TEI = 12
           , VOID_UWA_TGT = 13
           , VOID_SHITA_TGT = 14
           , VOID_UWA_YOT_DB = 15
           , VOID_SHITA_YOT_DB = 16
           , VOID_UWA_YOT_RB = 17
           , VOID_SHITA_YOT_RB = 18
           , SLAB_UWA_TEI = 19
           , SOBAN_UWA_TEI = 20
           , KATASLB_UWA_TEI = 21
           , KATASLB_SHITA_TEI = 22

           , SLAB_UWA_YOT_DB = 23
            , SLAB_UWA_YOT_RB = 24
            , SOBAN_UWA_YOT_DB = 25
            , SOBAN_UWA_YOT_RB = 26

            , SLAB_SHITA_YOT_DB = 27
            , SLAB_SHITA_YOT_RB = 28
            , SOBAN_SHITA_YOT_DB = 29
            , SOBAN_SHITA_YOT_RB = 30
            , TYP1_2_0_0 = 31
        }
        /// <summary>
        /// Values have gaps (4 jumps to 17, 24 to 28), so casting an unlisted int such as 5 yields
        /// an unnamed value that matches no member; N65 and N66 equal eTKN_NM98.四七巻 and 五七巻.
        /// </summary>
        private enum eTKN_NM {
            STS = 1
           , LTS = 2
           , SBS = 3
           , LBS = 4
           , SHB = 17
           , LHB = 18
           , SU = 23
           , LU = 24
           , N28 = 28
           , N40 = 40
           , N41 = 41
           , N46 = 46
           , N47 = 47
           , N65 = 65
           , N66 = 66
        }
        /// <summary>
        /// The enums from here on start at 1, so default(T), which is 0, names no member and an
        /// unset field of one of these types matches none of them.
        /// </summary>
        private enum eTKN_KEI {
            径が1種類 = 1
           , 径が2種類 = 2
           , 大径 = 3
           , 小径 = 4
           , 大小径 = 5
        }
        private enum eUD_FLG {
            上筋 = 1
          , 下筋 = 2
        }
        private enum eTYPE_KEI {
            径1 = 1
          , 径2 = 2
        }
        /// <summary>
        /// _typWS keeps six of these; each holds two material and diameter pairs that share one
        /// pitch value.
        /// </summary>
        private struct _typCalBui {
            public String sZai1;
            public int iKei1;
            public String sZai2;
            public int iKei2;
            public decimal dPitm; // P
        }
        /// <summary>
        /// All fields are plain decimals that default to 0, so a new value has dW_W 0 until it is
        /// filled.
        /// </summary>
        private struct _typCalTetsuInfo {
            //寸法
            public decimal dW_A;
            public decimal dW_B;
            public decimal dW_C;
            public decimal dW_D;
            public decimal dW_E;
            public decimal dW_F;
            public decimal dW_X;
            public decimal dW_W;
            //ﾋﾟｯﾁ
            public decimal dTSP;
            public decimal dTEP;
            public decimal dTCP;
            public decimal dBSP;
            public decimal dBEP;
            public decimal dBCP;
            //始終端曲げ
            public decimal dBENDP;
            public decimal dCYUPIT;
            /// <summary>
            /// Divides dW_W by dVal and passes the quotient to CommonUtility.M_Round with the
            /// arguments 0 and 1; decimal division throws DivideByZeroException when dVal is 0, so
            /// callers must pass a nonzero divisor. Example: dW_W 2500 and dVal 200 give 12.5
            /// before rounding.
            /// </summary>
            public decimal calWWDiv(decimal dVal) {
                return CommonUtility.M_Round(dW_W / dVal, 0, 1);
            }
        }
        /// <summary>
        /// eTC_FLG, eTANCHO and eTC_TYPE all use 1 for 短辺 and 2 for 長辺, so an int cast carries that
        /// choice between them, while eTC_TYPE values 3 to 5 have no counterpart in the other two.
        /// </summary>
        private enum eTC_FLG {
            短辺 = 1
            ,
            長辺 = 2
        }
        private struct _typCalVoidBnt {
            public String sZai;
            public int iKei;
            public decimal dP1;
            public decimal dP2;
            public decimal dP3;
            public decimal dP4;
        }
        private enum eTC_TYPE {
            短辺 = 1,
            長辺 = 2,
            端部 = 3,
            中央 = 4,
            柱列 = 5
        }
        /// <summary>
        /// Side of getCalTekinPitm*: 1 short side (TANPEN), 2 long side (CHOHEN).
        /// </summary>
        private enum eTANCHO {
            短辺 = 1,
            長辺 = 2
        }
        /// <summary>
        /// Joint-length rows of getCalShukinTgtLen: 14 for top bars, 15 for bottom bars.
        /// </summary>
        private enum eExpand2 {
            /// <summary>
            /// Values start at 14, so a cast from a small row number such as 1 gives an unnamed
            /// value, not 上筋長さ.
            /// </summary>
            上筋長さ = 14,
            下筋長さ = 15
        }
        /// <summary>
        /// Section codes: 9 the slab (top-bar side with formwork), 2 the foundation slab.
        /// </summary>
        private enum _eBuiCD {
            /// <summary>
            /// Member values match cnst.iBuiCdSBN and cnst.iBuiCdSLB, so either form can be
            /// compared after an int cast.
            /// </summary>
            床版下部筋 = 2,
            床版上部筋 = 9
        }
        /// <summary>
        /// Member kind (BUZAI_CD) of the bar rows of the column head and foot pieces: 3 rebar.
        /// </summary>
        private enum eYST_BUZAIshu {
            柱頭柱脚 = 3
        }
        /// <summary>
        /// Bar-name ids (getTekinName) of the haunch diagonal bars (65, 66) and haunch tie bars
        /// (67, 68), short side then long side, as in N010_YukaKeisan.
        /// </summary>
        private static class eTKN_NM98 {
            /// <summary>
            /// Plain int constants, unlike the enums, so they compare with int values without a
            /// cast; 四七巻 and 五七巻 equal eTKN_NM.N65 and N66.
            /// </summary>
            public const int 四七巻 = 65;
            public const int 五七巻 = 66;
            public const int 六鉄筋 = 67;
            public const int 七鉄筋 = 68;
        }
        /// <summary>
        /// Rounding of the stock-length counts: to 2 decimal places (as MRnd20), half up.
        /// </summary>
        private static class ROUND_POSITION {
            public const int ROUND_POS_TWENTYIETH = 2;
        }
        private const int G_KETA_KEISAN = 0;
        private struct _typCalChuretsu {
            public int iC_STS1;
            public int iC_STS2;
            public int iC_SBS1;
            public int iC_SBS2;
            public int iC_LTS1;
            public int iC_LTS2;
            public int iC_LBS1;
            public int iC_LBS2;
        }
        private struct _typHead {
            public K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaShiryoHiroi uYSH;
            public decimal M1;
            public decimal M3;
            public decimal M4;
            public decimal M5;
            public decimal M6;
            public int iKai;    // レベル
            public int iBuiCd;  // 符号部位
        }

        #endregion


        private partial class _clsInitYkListIdx {
            /// <summary>
            /// Reading needs _ylidx to be non-null and returns 0 for a stored null. The setter
            /// never stores the assigned value itself: a stored null becomes 0, and a stored 0
            /// becomes 1 only when 0 is assigned. Any other case leaves the stored value as it is.
            /// Example: stored null, set 5 gives 0, set 0 then gives 1, and set 0 again keeps 1.
            /// </summary>
            public decimal TANPEN_UCHI_SUNPO_METER {
                get => _ylidx.TANPEN_UCHI_SUNPO_METER != null ? (decimal)_ylidx.TANPEN_UCHI_SUNPO_METER : 0;
                set {
                    if (_ylidx != null) {
                        if (_ylidx.TANPEN_UCHI_SUNPO_METER == null)  //nullだったら値を設定
                            _ylidx.TANPEN_UCHI_SUNPO_METER = 0;
                        else {
                            // Both the assigned and the stored value must be 0 to get 1: a stored
                            // 3 with value 0 stays 3, and a stored 0 with value 4 stays 0.
                            if (value.Equals(0)) {
                                if (_ylidx.TANPEN_UCHI_SUNPO_METER == 0)
                                    _ylidx.TANPEN_UCHI_SUNPO_METER = 1;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Same rules as TANPEN_UCHI_SUNPO_METER, applied to CHOHEN_UCHI_SUNPO_METER of _ylidx.
            /// </summary>
            public decimal CHOHEN_UCHI_SUNPO_METER {
                get => _ylidx.CHOHEN_UCHI_SUNPO_METER != null ? (decimal)_ylidx.CHOHEN_UCHI_SUNPO_METER : 0;
                set {
                    if (_ylidx != null) {
                        if (_ylidx.CHOHEN_UCHI_SUNPO_METER == null) //nullだったら値を設定
                            _ylidx.CHOHEN_UCHI_SUNPO_METER = 0;
                        else {
                            if (value.Equals(0)) {
                                if (_ylidx.CHOHEN_UCHI_SUNPO_METER == 0)
                                    _ylidx.CHOHEN_UCHI_SUNPO_METER = 1;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// The first assignment to a null TANPEN_SU sticks and later ones are ignored. Example:
            /// stored null, set 4 stores 4, then set 6 leaves 4. A stored null reads as 0.
            /// </summary>
            public int TANPEN_SU {
                get => _ylidx.TANPEN_SU != null ? (int)_ylidx.TANPEN_SU : 0;
                set {
                    if (_ylidx != null) {
                        if (_ylidx.TANPEN_SU == null)   //nullだったら値を設定
                            _ylidx.TANPEN_SU = value;
                    }
                }
            }

            /// <summary>
            /// Same first-write rule as TANPEN_SU, applied to CHOHEN_SU of _ylidx.
            /// </summary>
            public int CHOHEN_SU {
                get => _ylidx.CHOHEN_SU != null ? (int)_ylidx.CHOHEN_SU : 0;
                set {
                    if (_ylidx != null) {
                        if (_ylidx.CHOHEN_SU == null)  //nullだったら値を設定
                            _ylidx.CHOHEN_SU = value;
                    }
                }
            }
        }


        /// <summary>
        /// 梁構造彈抜用編集データ構造体
        /// 梁断面欠損用
        /// </summary>
        private struct _typCal {
            public int intHanchiflg;      //半㎜は筋(SB=2)の半端がでたら　1
            public int itskKeiS;          //上端筋の径
            public decimal dtskTekinKeiS; //上端筋の摘要径
            public int itskKeiD;          //下端筋の径
            public decimal dtskTekinKeiD; //下端筋の摘要径
		}


        /// <summary>
        /// 鉄筋集計情報用構造体
        /// </summary>
        /// <remarks></remarks>
        private struct _typCalYST {
            public string sZai; //材料
            public int iKei;    //径
            public decimal dTotalSuryo; //合計数量

            public decimal dShiryo;  //使用材料
            public int iKaiSeq1;        //階の最小SEQ
            public int iKaiSeq2;        //階の最大SEQ
        }


        /// <summary>
        /// All nested members are structs or strings, so assigning a _typWS, or a _typYLall that
        /// embeds one as uWS, copies every bar, dimension and count. Changing the copy leaves the
        /// original untouched.
        /// </summary>
        private struct _typWS {
            public _typCalBui uUeTan;
            public _typCalBui uUeChuo;
            public _typCalBui uUeChuretsu;
            public _typCalBui uShitaTan;
            public _typCalBui uShitaChuo;
            public _typCalBui uShitaChuretsu;
            public String sTekinName;
            public int iTanChoFlg;
            public _typCalTetsuInfo uTetsuInfo;
            public _typCalChuretsu uCr;
        }

        private struct _typYLall {
            public UdtYukaListIndex uYLI;
            public UdtYukaShiryoKeisan uYSK;
            public _typWS uWS;
            public int iKaiSeq1;    //開始階のSEQ
            public int iKaiSeq2;    //終端階のSEQ
            public decimal dTanKasoHariw;
            public decimal dChoKasoHariw;
            public int iEdaban;     //鉄筋加工用枝番
        }


        /// <summary>
        /// 瑕疵確認用登録用
        /// </summary>
        /// <remarks></remarks>
        private struct _typYhlwk {
            /// <summary>
            /// Numeric fields are non-nullable, so a nullable source value needs a substitute
            /// before it is stored here, such as the 0 that the _typYhlPrc setters use.
            /// </summary>
            public int KEY;
            public int SEQ;
            public string BUI_MOJI;
            public string KIGO;
            public string KAI_CD_S;
            public string KAI_CD_E;
            public string CON_KYODO_CD;
            public string KATASHU_CD;
            public string KATA_SHIJI_KBN;
            public int ATSU;
            public decimal SHIRYO_MENSEKI;
            public int KOGUCHI_WAKU_LEN;
            public string NM;
            public string TEKIN_ZAI_CD;
            public int KEI;
            public int TEKIN_LEN;
            public string TEI_LEN_SHIKI;
            public string TGT_LEN_SHIKI;
            public decimal TGT_KASHO;
            public int HON;
            public int BAISU;
            public bool KIGO_PRINT_FLG;
            public string SHUKEI_BUI_MOJI;
            public int iｸﾞﾙｰﾌﾟSEQ;
            public int iBuiCd;
            public int iKaiSeq1;
            public int iKaiSeq2;
        }

        /// <summary>
        /// Getters read rHan and setters write wYswk, so after KIGO = "A" the getter still returns
        /// rHan.KIGO. The setters change wYswk inside this struct value, so they take effect only
        /// on a variable that holds it, not on a returned copy.
        /// </summary>
        private struct _typYhlPrc {
            public UdtYukaHanyoList rHan;
            public UdtYukaHanyoList wHan;
            public UdtYukaHanyoList wYswk;
            public int iBuiCd;
            public int iKaiSeq1;
            public int iKaiSeq2;
            public int iChkKai1;
            public int iChkKai2;
            public int iChkBuiCd;
            public string sChkKigo;
            public int iChkKai1S;
            public int iChkKai2S;
            public int iｸﾞﾙｰﾌﾟSEQ;

            /// <summary>
            /// Example: with rHan.KIGO null, KIGO = KIGO stores an empty string in wYswk.KIGO,
            /// while KIGO still reads null.
            /// </summary>
            public string KIGO {
                get => rHan.KIGO;
                set {
                    if (value != null)
                        wYswk.KIGO = value;
                    else
                        wYswk.KIGO = "";
                }
            }

            public string KATASHU_CD {
                get => rHan.KATASHU_CD;
                set {
                    if (value != null)
                        wYswk.KATASHU_CD = value;
                    else
                        wYswk.KATASHU_CD = "";
                }
            }

            public string KATA_SHIJI_KBN {
                get => rHan.KATA_SHIJI_KBN;
                set {
                    if (value != null)
                        wYswk.KATA_SHIJI_KBN = value;
                    else
                        wYswk.KATA_SHIJI_KBN = "";
                }
            }

            /// <summary>
            /// This setter and the other nullable setters below unwrap with a cast, so wYswk gets a
            /// plain number from them: null becomes 0 and 7 stays 7.
            /// </summary>
            public int? ATSU {
                get => rHan.ATSU;
                set {
                    if (value != null)
                        wYswk.ATSU = (int)value;
                    else
                        wYswk.ATSU = 0;
                }
            }


            public decimal? SHIRYO_MENSEKI {
                get => rHan.SHIRYO_MENSEKI;
                set {
                    if (value != null)
                        wYswk.SHIRYO_MENSEKI = (decimal)value;
                    else
                        wYswk.SHIRYO_MENSEKI = 0;
                }
            }

            public int? KOGUCHI_WAKU_LEN {
                get => rHan.KOGUCHI_WAKU_LEN;
                set {
                    if (value != null)
                        wYswk.KOGUCHI_WAKU_LEN = (int)value;
                    else
                        wYswk.KOGUCHI_WAKU_LEN = 0;
                }
            }

            public string NM {
                get => rHan.NM;
                set {
                    if (value != null)
                        wYswk.NM = value;
                    else
                        wYswk.NM = "";
                }
            }

            public string TEKIN_ZAI_CD {
                get => rHan.TEKIN_ZAI_CD;
                set {
                    if (value != null)
                        wYswk.TEKIN_ZAI_CD = value;
                    else
                        wYswk.TEKIN_ZAI_CD = "";
                }
            }


            public int? KEI {
                get => rHan.KEI;
                set {
                    if (value != null)
                        wYswk.KEI = (int)value;
                    else
                        wYswk.KEI = 0;
                }
            }


            public int? TEKIN_LEN {
                get => rHan.TEKIN_LEN;
                set {
                    if (value != null)
                        wYswk.TEKIN_LEN = (int)value;
                    else
                        wYswk.TEKIN_LEN = 0;
                }
            }

            public string TEI_LEN_SHIKI {
                get => rHan.TEI_LEN_SHIKI;
                set {
                    if (value != null)
                        wYswk.TEI_LEN_SHIKI = value;
                    else
                        wYswk.TEI_LEN_SHIKI = "";
                }
            }

            public string TGT_LEN_SHIKI {
                get => rHan.TGT_LEN_SHIKI;
                set {
                    if (value != null)
                        wYswk.TGT_LEN_SHIKI = value;
                    else
                        wYswk.TGT_LEN_SHIKI = "";
                }
            }


            public decimal? TGT_KASHO {
                get => rHan.TGT_KASHO;
                set {
                    if (value != null)
                        wYswk.TGT_KASHO = (decimal)value;
                    else
                        wYswk.TGT_KASHO = 0;
                }
            }

            public int? HON {
                get => rHan.HON;
                set {
                    if (value != null)
                        wYswk.HON = (int)value;
                    else
                        wYswk.HON = 0;
                }
            }


            public int? BAISU {
                get => rHan.BAISU;
                set {
                    if (value != null)
                        wYswk.BAISU = (int)value;
                    else
                        wYswk.BAISU = 0;
                }
            }
        }

        /// <summary>
        /// iKaiSeq is a single sequence number, unlike the start and end pair kept in _typYLall and
        /// _typYhlwk.
        /// </summary>
        private struct _typSobanHanchiIndex {
            public int iBuiCd;   // 部位コード
            public int iKaiSeq;  // 開始ｾｯﾄｼｰｹﾝｽNo.
            public string sKigo;   // 符号
            public string sConCd;  // ｺﾝｸﾘｰﾄｺｰﾄﾞ
            public string sKataShu; // 型種コード
            public decimal dSoko; // 底部ｺﾝｸﾘ厚み
            public decimal dTakasa; // 天端-底部高さ
            public string sTanHanZai; // 天端筋 直線定着 半端使い材料
            public int iTanHanKei;   // 天端筋 直線定着 半端使い径
            public decimal dTanHanPitch;// 天端筋 直線定着 半端使いﾋﾟｯﾁ
            public string sChoHanZai;  // 長辺方向 天端筋 直線定着 半端使い材料
            public int iChoHanKei;   // 長辺方向 天端筋 直線定着 半端使い径
            public decimal dChoHanPitch;// 長辺方向 天端筋 直線定着 半端使いﾋﾟｯﾁ
        }

        /// <summary>
        /// 梁断面欠損用比較用構造体
        /// </summary>
        private struct _typKeisan {
            /// <summary>
            /// A new value has all five fields at 0, so comparing against a fresh _typKeisan
            /// compares against zeros.
            /// </summary>
            public decimal dM_X;
            public decimal dM_Y;
            public decimal dM_KS;
            public decimal dM_Kei;
            public int iHd;
        }
    }
}
