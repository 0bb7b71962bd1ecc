/*
 * Declares the value shapes and constants used by the foundation rebar calculation class. This
 * part of typeCal adds read-only accessors that take each value from _d when it is set and from _r
 * otherwise, with null numbers read as 0 and a null flag as false. The NANA_BASE accessors read
 * only _d. The enums and the constr constants supply fixed codes for comparisons. typeHakama and
 * typeYocho group per-bar working values.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc {
    // 基礎駐筋計算機能クラス（新クリエイトタイプ）
    public partial class N010_KisoKeisan : N000_KeisanKyotsu {

        // 型宣言
        private partial struct typeCal {

            /// <summary>
            /// Only one source is consulted: when _d is set, its value is returned even if null,
            /// and there is no fallback to _r. String results are passed through as stored, with no
            /// default.
            /// </summary>
            public string CHOHEN_BASE_1_ZAI_CD_2 {
                get {

                    if (_d == null) return _r.CHOHEN_BASE_1_ZAI_CD_2;
                    return _d.CHOHEN_BASE_1_ZAI_CD_2;

                }
            }

            /// <summary>
            /// If the chosen source holds null, the result is 0. For example, _d set with
            /// CHOHEN_BASE_1_KEI_2 null gives 0, even if _r holds a value.
            /// </summary>
            public int CHOHEN_BASE_1_KEI_2 {
                get {

                    if (_d == null) return (int)(_r.CHOHEN_BASE_1_KEI_2 ?? 0);
                    return (int)(_d.CHOHEN_BASE_1_KEI_2 ?? 0);

                }
            }

            /// <summary>
            /// A null pitch becomes 0, so code that divides by this value must handle 0 itself.
            /// </summary>
            public decimal CHOHEN_BASE_1_PITCH_METER {
                get {

                    if (_d == null) return _r.CHOHEN_BASE_1_PITCH_METER ?? 0;
                    return _d.CHOHEN_BASE_1_PITCH_METER ?? 0;

                }
            }

            public string CHOHEN_BASE_2_ZAI_CD_1 {
                get {

                    if (_d == null) return _r.CHOHEN_BASE_2_ZAI_CD_1;
                    return _d.CHOHEN_BASE_2_ZAI_CD_1;

                }
            }

            public int CHOHEN_BASE_2_KEI_1 {
                get {

                    if (_d == null) return (int)(_r.CHOHEN_BASE_2_KEI_1 ?? 0);
                    return (int)(_d.CHOHEN_BASE_2_KEI_1 ?? 0);
                }
            }

            /// <summary>
            /// Follows the same rule as the other string accessors: the value comes from _d, or
            /// from _r when _d is null, and is passed through without a default.
            /// </summary>
            public string CHOHEN_BASE_2_ZAI_CD_2 {
                get {
                    if (_d == null) return _r.CHOHEN_BASE_2_ZAI_CD_2;
                    return _d.CHOHEN_BASE_2_ZAI_CD_2;

                }
            }

            public int CHOHEN_BASE_2_KEI_2 {
                get {
                    if (_d == null) return (int)(_r.CHOHEN_BASE_2_KEI_2 ?? 0);
                    return (int)(_d.CHOHEN_BASE_2_KEI_2 ?? 0);
                }
            }

            /// <summary>
            /// A null count on the chosen source becomes 0, so no bars is indistinguishable from an
            /// unset count.
            /// </summary>
            public int CHOHEN_BASE_2_HON {
                get {
                    if (_d == null) return (int)(_r.CHOHEN_BASE_2_HON ?? 0);
                    return (int)(_d.CHOHEN_BASE_2_HON ?? 0);
                }
            }

            public decimal CHOHEN_BASE_2_PITCH_METER {
                get {

                    if (_d == null) return _r.CHOHEN_BASE_2_PITCH_METER ?? 0;
                    return _d.CHOHEN_BASE_2_PITCH_METER ?? 0;
                }
            }

            /// <summary>
            /// Unlike the CHOHEN accessors, there is no _r fallback here. With _d null, this
            /// returns an empty string and the NANA_BASE numbers return 0.
            /// </summary>
            public string NANA_BASE_1_ZAI_CD {
                get {

                    if (_d == null) return "";
                    return _d.NANA_BASE_1_ZAI_CD;
                }
            }

            /// <summary>
            /// The result is 0 both when _d is null and when _d holds null, so callers see the same
            /// value in both cases.
            /// </summary>
            public int NANA_BASE_1_KEI {
                get {
                    if (_d == null) return 0;
                    return (int)(_d.NANA_BASE_1_KEI ?? 0);
                }
            }

            public string NANA_BASE_2_ZAI_CD {
                get {
                    if (_d == null) return "";
                    return _d.NANA_BASE_2_ZAI_CD;
                }
            }

            public int NANA_BASE_2_KEI {
                get {
                    if (_d == null) return 0;
                    return (int)(_d.NANA_BASE_2_KEI ?? 0);
                }
            }

            public int NANA_BASE_1_HON {
                get {
                    if (_d == null) return 0;
                    return (int)(_d.NANA_BASE_1_HON ?? 0);
                }
            }

            public int NANA_BASE_2_HON {
                get {

                    if (_d == null) return 0;
                    return (int)(_d.NANA_BASE_2_HON ?? 0);
                }
            }

            /// <summary>
            /// The short-side hakama accessors follow the same rule: the value comes from _d when
            /// it is set, otherwise from _r, and null numbers become 0.
            /// </summary>
            public string TANPEN_HAKAMA_ZAI_CD {
                get {
                    if (_d == null) return _r.TANPEN_HAKAMA_ZAI_CD;
                    return _d.TANPEN_HAKAMA_ZAI_CD;
                }
            }

            public int TANPEN_HAKAMA_HON {
                get {
                    if (_d == null) return (int)(_r.TANPEN_HAKAMA_HON ?? 0);
                    return (int)(_d.TANPEN_HAKAMA_HON ?? 0);

                }
            }

            public int TANPEN_HAKAMA_KEI {
                get {
                    if (_d == null) return (int)(_r.TANPEN_HAKAMA_KEI ?? 0);
                    return (int)(_d.TANPEN_HAKAMA_KEI ?? 0);
                }
            }

            public decimal TANPEN_HAKAMA_PITCH_METER {
                get {
                    if (_d == null) return _r.TANPEN_HAKAMA_PITCH_METER ?? 0;
                    return _d.TANPEN_HAKAMA_PITCH_METER ?? 0;
                }
            }

            /// <summary>
            /// The long-side hakama values mirror the short-side set field for field, each with the
            /// same _d-then-_r choice.
            /// </summary>
            public string CHOHEN_HAKAMA_ZAI_CD {
                get {
                    if (_d == null) return _r.CHOHEN_HAKAMA_ZAI_CD;
                    return _d.CHOHEN_HAKAMA_ZAI_CD;
                }
            }

            public int CHOHEN_HAKAMA_HON {
                get {
                    if (_d == null) return (int)(_r.CHOHEN_HAKAMA_HON ?? 0);
                    return (int)(_d.CHOHEN_HAKAMA_HON ?? 0);
                }
            }

            public int CHOHEN_HAKAMA_KEI {
                get {
                    if (_d == null) return (int)(_r.CHOHEN_HAKAMA_KEI ?? 0);
                    return (int)(_d.CHOHEN_HAKAMA_KEI ?? 0);
                }
            }

            public decimal CHOHEN_HAKAMA_PITCH_METER {
                get {
                    if (_d == null) return _r.CHOHEN_HAKAMA_PITCH_METER ?? 0;
                    return _d.CHOHEN_HAKAMA_PITCH_METER ?? 0;
                }
            }

            /// <summary>
            /// A null height on the chosen source becomes 0.
            /// </summary>
            public decimal KUI_JOIN_TAKASA_METER {
                get {
                    if (_d == null) return _r.KUI_JOIN_TAKASA_METER ?? 0;
                    return _d.KUI_JOIN_TAKASA_METER ?? 0;
                }
            }

            /// <summary>
            /// A null flag on the chosen source reads as false, so printing stays off unless the
            /// flag is explicitly true.
            /// </summary>
            public bool KIGO_PRINT_FLG {
                get {
                    if (_d == null) return (bool)(_r.KIGO_PRINT_FLG ?? false);
                    return (bool)(_d.KIGO_PRINT_FLG ?? false);
                }
            }

            
        }

        /// <summary>
        /// The values are 1, 3 and 5, not consecutive, so these members cannot be used as a 0-based
        /// index or looped over as a range.
        /// </summary>
        private enum eLR {
            左 = 1,

            右 = 3,

            左右端部 = 5
        }

        /// <summary>
        /// Each member has a distinct value from 1 to 10, and members ending in TGT and TEI name
        /// separate targets.
        /// </summary>
        private enum eTEI_TGT {

            BASE_TGT = 1,

            KBARI_UWA_TEI = 2,

            BASE_HARISHITA_TEI = 3,

            KBARI_UWA_TGT = 4,

            HABADOME_TGT = 5,

            KBARI_SHITA_TGT = 6,

            HARI_HARA_TGT = 7,

            HAKAMA_TGT = 8,
            HARI_HARA_TEI = 9,
            /// <summary>Asked for by the second axial hakama bars; getKisoTeichakuTsugiteNagasa has no case for it, so it gives 0.</summary>
            TEN_TSUKIA_TGT = 10
        }

        /// <summary>
        /// The remark code (TEKIN_CD of the foundation's remark names) of the top main bars of a
        /// foundation beam; the bottom main bars use 9.
        /// </summary>
        private enum eZAI_KEIJO {
            TETSU_KOU = 8
        }

        /// <summary>
        /// Several constants share a text, such as B and TNB_B, C and TNB_C, and G and KJ_G. Which
        /// group a code belongs to therefore depends on the field it is compared with, not on the
        /// string itself.
        /// </summary>
        private static class constr {
            public const string FG = "FG";
            public const string G = "G";
            public const string FB = "FB";
            public const string B = "B";
            public const string S = "S";
            public const string W = "W";
            public const string BW = "BW";
            public const string FS = "FS";
            public const string C = "C";
            public const string TNB_A = "A";
            public const string TNB_D = "D";
            public const string TNB_E = "E";
            public const string TNB_B = "B";
            public const string TNB_C = "C";
            public const string TNB_F = "F";

            public const string TNB_NON = "";

            public const string KJ_NON = "";
            public const string KJ_A = "A";
            public const string KJ_B = "B";
            public const string KJ_C = "C";
            public const string KJ_D = "D";
            public const string KJ_E = "E";
            public const string KJ_F = "F";
            public const string KJ_G = "G";
            public const string KJ_H = "H";
            public const string KJ_I = "I";
            public const string KJ_J = "J";

            /// <summary>
            /// IYOSHI_NO, ITEKIN_NAME_BUI and ICON_BUZAI_CD all equal 1, while ICON_BUZAI_CD,
            /// IKATA_BUZAI_CD and ITETSU_BUZAI_CD are 1, 2 and 3, so each part code is distinct.
            /// </summary>
            public const int IYOSHI_NO = 1;
            public const int ITEKIN_NAME_BUI = 1;
            public const int ITETSU_BUZAI_CD = 3;
            public const int ICON_BUZAI_CD = 1;
            public const int IKATA_BUZAI_CD = 2;
        }

        /// <summary>
        /// Pairs bar data of the base class's typeTetsuInfo type with two decimal lengths. A
        /// default instance has both decimals at 0.
        /// </summary>
        private struct typeHakama {

            public N000_KeisanKyotsu.typeTetsuInfo T;

            public decimal dH_Tei;

            public decimal dHM_Tei;
        }

        /// <summary>
        /// Groups four decimal lengths and one integer for a single calculation. A default instance
        /// has every field at 0, so unset values take part in arithmetic as zero rather than
        /// failing.
        /// </summary>
        private struct typeYocho {

            public decimal dGaisyu;

            public decimal dTtL;

            public decimal dTtR;

            public int iTh;

            public decimal dJn;
        }
    }
}
