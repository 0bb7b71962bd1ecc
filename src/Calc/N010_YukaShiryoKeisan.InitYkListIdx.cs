/*
 * Wraps one UdtYukaListIndex record so that values can be applied to it without overwriting fields
 * that already hold data. Every setter does nothing when no record is wrapped, and otherwise
 * writes only if the target field is empty: null for numeric and code fields, and null, empty or
 * whitespace for strings. KIGO_PRINT_FLG is the one exception and takes any value that differs
 * from the stored one. Getters read straight through, and nullable numbers come back as 0. The
 * wrapper holds the caller's record by reference, so when several sources are assigned one after
 * another, the first to fill a field wins.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel.Web;


using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;


using int32 = System.Int32;
using str = System.String;
using txt = System.String;
using recl = System.Int32;
using bln = System.Boolean;
using num = System.Decimal;
using dte = System.DateTime;
using fln = System.Object;
using stm = System.IO.StreamReader;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// （樹脂床版計算）
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        private partial class _clsInitYkListIdx
        {
            /// <summary>
            /// The record that every property reads and writes, held as the same reference the
            /// caller passed in, so each write lands directly on the caller's object.
            /// </summary>
            private UdtYukaListIndex _ylidx;

            /// <summary>
            /// Wraps the given record as is; if it is null, every setter becomes a no-op.
            /// </summary>
            public _clsInitYkListIdx(UdtYukaListIndex setData) { _ylidx = setData; }
            /// <summary>
            /// Swapping the record lets one wrapper fill several records in turn, and the
            /// fill-if-empty checks then look at the new record's own fields.
            /// </summary>
            public UdtYukaListIndex setData { get { return _ylidx; } set { _ylidx = value; } }

            /// <summary>
            /// Write-only and write-once: the value is stored only while BUI_CD is still null, so
            /// assigning 3 and then 5 leaves 3 in place.
            /// </summary>
            public int BUI_CD { set { if (_ylidx != null) { if (_ylidx.BUI_CD == null) { _ylidx.BUI_CD = value; } } } }
            /// <summary>
            /// A string counts as empty when it is null, empty or whitespace, so a stored KIGO of "
            /// " is replaced while a stored "A" is kept.
            /// </summary>
            public string KIGO { get { return _ylidx.KIGO; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.KIGO)) _ylidx.KIGO = value; } } }
            public string CON_KYODO_CD { get { return _ylidx.CON_KYODO_CD; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.CON_KYODO_CD)) _ylidx.CON_KYODO_CD = value; } } }
            public string HALF_PC_CON_KYODO_CD { get { return _ylidx.HALF_PC_CON_KYODO_CD; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.HALF_PC_CON_KYODO_CD)) _ylidx.HALF_PC_CON_KYODO_CD = value; } } }
            public string KATASHU_CD { get { return _ylidx.KATASHU_CD; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.KATASHU_CD)) _ylidx.KATASHU_CD = value; } } }
            /// <summary>
            /// Follows the same write-once rule as BUI_CD and likewise has no getter.
            /// </summary>
            public int SHUKEI_BUI_CD { set { if (_ylidx != null) { if (_ylidx.SHUKEI_BUI_CD == null) { _ylidx.SHUKEI_BUI_CD = value; } } } }
            /// <summary>
            /// Unlike the other properties, this flag is overwritten by any different value, not
            /// only when it is unset: a stored true set to false becomes false, and assigning null
            /// clears it.
            /// </summary>
            public bool? KIGO_PRINT_FLG { 
                get { return _ylidx.KIGO_PRINT_FLG; }
                set {
                    if (_ylidx != null)
                    {
                        // Both tests read the same stored field, once through the getter and once
                        // directly, so together they only require the new value to differ from the
                        // stored one; an equal value causes no write.
                        if (KIGO_PRINT_FLG != value && _ylidx.KIGO_PRINT_FLG != value)
                        {
                            _ylidx.KIGO_PRINT_FLG = value;
                        }
                    }
                }
            }
            public string YUKA_SHUBETSU_KBN { get { return _ylidx.YUKA_SHUBETSU_KBN; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.YUKA_SHUBETSU_KBN)) _ylidx.YUKA_SHUBETSU_KBN = value; } } }
            /// <summary>
            /// Reading gives 0 for a null thickness, but the setter tests for null rather than 0: a
            /// stored 0 stays when 0.2 is assigned, while a null becomes 0.2.
            /// </summary>
            public num ATSU_METER { get { return _ylidx.ATSU_METER ?? 0; } set { if (_ylidx != null) { if (_ylidx.ATSU_METER == null) { _ylidx.ATSU_METER = value; } } } }
            public num SENTAN_ATSU_METER { get { return _ylidx.SENTAN_ATSU_METER ?? 0; } set { if (_ylidx != null) { if (_ylidx.SENTAN_ATSU_METER == null) { _ylidx.SENTAN_ATSU_METER = value; } } } }
            public string SWE_KBN { get { return _ylidx.SWE_KBN; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.SWE_KBN)) _ylidx.SWE_KBN = value; } } }
            public string KATA_SHIJI_KBN { get { return _ylidx.KATA_SHIJI_KBN; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.KATA_SHIJI_KBN)) _ylidx.KATA_SHIJI_KBN = value; } } }

            /// <summary>
            /// Each TANPEN group below holds two ZAI_CD codes, two KEI values and one PITCH_METER,
            /// and all of them follow the same fill-if-empty rules as the fields above.
            /// </summary>
            public string TANPEN_UWA_TAN_ZAI_CD_1 { get { return _ylidx.TANPEN_UWA_TAN_ZAI_CD_1; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_UWA_TAN_ZAI_CD_1)) _ylidx.TANPEN_UWA_TAN_ZAI_CD_1 = value; } } }
            /// <summary>
            /// KEI getters turn null into 0, so a caller reading through this wrapper cannot tell
            /// an unset value from a stored 0.
            /// </summary>
            public int TANPEN_UWA_TAN_KEI_1 { get { return _ylidx.TANPEN_UWA_TAN_KEI_1 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_TAN_KEI_1 == null) { _ylidx.TANPEN_UWA_TAN_KEI_1 = value; } } } }
            public string TANPEN_UWA_TAN_ZAI_CD_2 { get { return _ylidx.TANPEN_UWA_TAN_ZAI_CD_2; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_UWA_TAN_ZAI_CD_2)) _ylidx.TANPEN_UWA_TAN_ZAI_CD_2 = value; } } }
            public int TANPEN_UWA_TAN_KEI_2 { get { return _ylidx.TANPEN_UWA_TAN_KEI_2 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_TAN_KEI_2 == null) { _ylidx.TANPEN_UWA_TAN_KEI_2 = value; } } } }
            public num TANPEN_UWA_TAN_PITCH_METER { get { return _ylidx.TANPEN_UWA_TAN_PITCH_METER ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_TAN_PITCH_METER == null) { _ylidx.TANPEN_UWA_TAN_PITCH_METER = value; } } } }

            public string TANPEN_UWA_CHUO_ZAI_CD_1 { get { return _ylidx.TANPEN_UWA_CHUO_ZAI_CD_1; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_UWA_CHUO_ZAI_CD_1)) _ylidx.TANPEN_UWA_CHUO_ZAI_CD_1 = value; } } }
            public int TANPEN_UWA_CHUO_KEI_1 { get { return _ylidx.TANPEN_UWA_CHUO_KEI_1 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_CHUO_KEI_1 == null) { _ylidx.TANPEN_UWA_CHUO_KEI_1 = value; } } } }
            public string TANPEN_UWA_CHUO_ZAI_CD_2 { get { return _ylidx.TANPEN_UWA_CHUO_ZAI_CD_2; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_UWA_CHUO_ZAI_CD_2)) _ylidx.TANPEN_UWA_CHUO_ZAI_CD_2 = value; } } }
            public int TANPEN_UWA_CHUO_KEI_2 { get { return _ylidx.TANPEN_UWA_CHUO_KEI_2 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_CHUO_KEI_2 == null) { _ylidx.TANPEN_UWA_CHUO_KEI_2 = value; } } } }
            public num TANPEN_UWA_CHUO_PITCH_METER { get { return _ylidx.TANPEN_UWA_CHUO_PITCH_METER ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_CHUO_PITCH_METER == null) { _ylidx.TANPEN_UWA_CHUO_PITCH_METER = value; } } } }

            public string TANPEN_UWA_CHURETSU_ZAI_CD_1 { get { return _ylidx.TANPEN_UWA_CHURETSU_ZAI_CD_1; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_UWA_CHURETSU_ZAI_CD_1)) _ylidx.TANPEN_UWA_CHURETSU_ZAI_CD_1 = value; } } }
            public int TANPEN_UWA_CHURETSU_KEI_1 { get { return _ylidx.TANPEN_UWA_CHURETSU_KEI_1 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_CHURETSU_KEI_1 == null) { _ylidx.TANPEN_UWA_CHURETSU_KEI_1 = value; } } } }
            public string TANPEN_UWA_CHURETSU_ZAI_CD_2 { get { return _ylidx.TANPEN_UWA_CHURETSU_ZAI_CD_2; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_UWA_CHURETSU_ZAI_CD_2)) _ylidx.TANPEN_UWA_CHURETSU_ZAI_CD_2 = value; } } }
            public int TANPEN_UWA_CHURETSU_KEI_2 { get { return _ylidx.TANPEN_UWA_CHURETSU_KEI_2 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_CHURETSU_KEI_2 == null) { _ylidx.TANPEN_UWA_CHURETSU_KEI_2 = value; } } } }

            public num TANPEN_UWA_CHURETSU_PITCH_METER { get { return _ylidx.TANPEN_UWA_CHURETSU_PITCH_METER ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_UWA_CHURETSU_PITCH_METER == null) { _ylidx.TANPEN_UWA_CHURETSU_PITCH_METER = value; } } } }

            /// <summary>
            /// The SHITA_TAN group mirrors the UWA_TAN group field for field, with the same getters
            /// and setter rules.
            /// </summary>
            public string TANPEN_SHITA_TAN_ZAI_CD_1 { get { return _ylidx.TANPEN_SHITA_TAN_ZAI_CD_1; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_SHITA_TAN_ZAI_CD_1)) _ylidx.TANPEN_SHITA_TAN_ZAI_CD_1 = value; } } }
            public int TANPEN_SHITA_TAN_KEI_1 { get { return _ylidx.TANPEN_SHITA_TAN_KEI_1 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_TAN_KEI_1 == null) { _ylidx.TANPEN_SHITA_TAN_KEI_1 = value; } } } }
            public string TANPEN_SHITA_TAN_ZAI_CD_2 { get { return _ylidx.TANPEN_SHITA_TAN_ZAI_CD_2; } set { if (_ylidx != null) { if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_SHITA_TAN_ZAI_CD_2)) _ylidx.TANPEN_SHITA_TAN_ZAI_CD_2 = value; } } }
            public int TANPEN_SHITA_TAN_KEI_2 { get { return _ylidx.TANPEN_SHITA_TAN_KEI_2 ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_TAN_KEI_2 == null) { _ylidx.TANPEN_SHITA_TAN_KEI_2 = value; } } } }
            public num TANPEN_SHITA_TAN_PITCH_METER { get { return _ylidx.TANPEN_SHITA_TAN_PITCH_METER ?? 0; } set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_TAN_PITCH_METER == null) { _ylidx.TANPEN_SHITA_TAN_PITCH_METER = value; } } } }
        }
    }
}
