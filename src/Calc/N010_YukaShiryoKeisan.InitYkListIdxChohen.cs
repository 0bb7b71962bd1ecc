/*
 * Wraps the record held in _ylidx so that each field can be filled in only while it is still
 * unset. Getters read straight through to _ylidx; numeric fields come back through
 * GetValueOrDefault, so an unset value reads as 0. String setters write only when the stored text
 * is null, empty or whitespace. Numeric and flag setters write only when the stored value is null.
 * Because of this, when several assignments reach the same field, the first one that stores a
 * value wins and later ones are dropped without notice, and when _ylidx is null every setter does
 * nothing.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床版詳細データ
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 床版データ初期化
        /// </summary>
        private partial class _clsInitYkListIdx
        {
            #region プロパティ
            /// <summary>
            /// The guard tests the stored code, not the incoming one. With a stored "  ", assigning
            /// "A" stores "A", and a later "B" is ignored. Assigning null or whitespace to a blank
            /// field stores it but leaves the field open to a later fill.
            /// </summary>
            public string TANPEN_SHITA_CHUO_ZAI_CD_1
            {
                // This getter returns the stored string as it is, so a caller can receive null,
                // empty or whitespace when nothing real has been filled in yet.
                get { return _ylidx.TANPEN_SHITA_CHUO_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_SHITA_CHUO_ZAI_CD_1)) { _ylidx.TANPEN_SHITA_CHUO_ZAI_CD_1 = value; } }
            }

            /// <summary>
            /// The getter gives 0 when the nullable value is unset, so through this property an
            /// unset size and a stored 0 look the same.
            /// </summary>
            public int TANPEN_SHITA_CHUO_KEI_1
            {
                get { return (int)_ylidx.TANPEN_SHITA_CHUO_KEI_1.GetValueOrDefault(); }
                // Only null counts as unset here. Assigning 13 and then 16 leaves 13, and a first
                // assignment of 0 also blocks every later value.
                set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_CHUO_KEI_1 == null) { _ylidx.TANPEN_SHITA_CHUO_KEI_1 = value; } } }
            }

            /// <summary>
            /// The second code is guarded separately from the first, so filling _1 does not close
            /// _2, and the reverse holds too.
            /// </summary>
            public string TANPEN_SHITA_CHUO_ZAI_CD_2
            {
                get { return _ylidx.TANPEN_SHITA_CHUO_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_SHITA_CHUO_ZAI_CD_2)) { _ylidx.TANPEN_SHITA_CHUO_ZAI_CD_2 = value; } }
            }

            public int TANPEN_SHITA_CHUO_KEI_2
            {
                get { return (int)_ylidx.TANPEN_SHITA_CHUO_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_CHUO_KEI_2 == null) { _ylidx.TANPEN_SHITA_CHUO_KEI_2 = value; } } }
            }

            /// <summary>
            /// Pitch setter: assigning 0.2 and then 0.25 leaves 0.2. Reading an unset pitch returns
            /// 0, not null.
            /// </summary>
            public decimal TANPEN_SHITA_CHUO_PITCH_METER
            {
                get { return _ylidx.TANPEN_SHITA_CHUO_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_CHUO_PITCH_METER == null) { _ylidx.TANPEN_SHITA_CHUO_PITCH_METER = value; } } }
            }

            /// <summary>
            /// This group of two codes, two sizes and one pitch follows the same first-write rule
            /// as the group above. Each of the five fields is checked on its own.
            /// </summary>
            public string TANPEN_SHITA_CHURETSU_ZAI_CD_1
            {
                get { return _ylidx.TANPEN_SHITA_CHURETSU_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_SHITA_CHURETSU_ZAI_CD_1)) { _ylidx.TANPEN_SHITA_CHURETSU_ZAI_CD_1 = value; } }
            }

            public int TANPEN_SHITA_CHURETSU_KEI_1
            {
                get { return (int)_ylidx.TANPEN_SHITA_CHURETSU_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_CHURETSU_KEI_1 == null) { _ylidx.TANPEN_SHITA_CHURETSU_KEI_1 = value; } } }
            }

            public string TANPEN_SHITA_CHURETSU_ZAI_CD_2
            {
                get { return _ylidx.TANPEN_SHITA_CHURETSU_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_SHITA_CHURETSU_ZAI_CD_2)) { _ylidx.TANPEN_SHITA_CHURETSU_ZAI_CD_2 = value; } }
            }

            public int TANPEN_SHITA_CHURETSU_KEI_2
            {
                get { return (int)_ylidx.TANPEN_SHITA_CHURETSU_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_CHURETSU_KEI_2 == null) { _ylidx.TANPEN_SHITA_CHURETSU_KEI_2 = value; } } }
            }

            public decimal TANPEN_SHITA_CHURETSU_PITCH_METER
            {
                get { return _ylidx.TANPEN_SHITA_CHURETSU_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_SHITA_CHURETSU_PITCH_METER == null) { _ylidx.TANPEN_SHITA_CHURETSU_PITCH_METER = value; } } }
            }
            /// <summary>
            /// Every getter dereferences _ylidx without a null check, so reading needs _ylidx to be
            /// assigned. The setters check it and skip the write when it is null.
            /// </summary>
            public string CHOHEN_UWA_TAN_ZAI_CD_1
            {
                get { return _ylidx.CHOHEN_UWA_TAN_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_UWA_TAN_ZAI_CD_1)) { _ylidx.CHOHEN_UWA_TAN_ZAI_CD_1 = value; } }
            }

            /// <summary>
            /// The incoming int is stored into a nullable field only while that field is null.
            /// After that, the stored number stays fixed for the life of the record.
            /// </summary>
            public int CHOHEN_UWA_TAN_KEI_1
            {
                get { return (int)_ylidx.CHOHEN_UWA_TAN_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_TAN_KEI_1 == null) { _ylidx.CHOHEN_UWA_TAN_KEI_1 = value; } } }
            }

            public string CHOHEN_UWA_TAN_ZAI_CD_2
            {
                get { return _ylidx.CHOHEN_UWA_TAN_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_UWA_TAN_ZAI_CD_2)) { _ylidx.CHOHEN_UWA_TAN_ZAI_CD_2 = value; } }
            }

            public int CHOHEN_UWA_TAN_KEI_2
            {
                get { return (int)_ylidx.CHOHEN_UWA_TAN_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_TAN_KEI_2 == null) { _ylidx.CHOHEN_UWA_TAN_KEI_2 = value; } } }
            }

            /// <summary>
            /// Once stored, this pitch cannot be replaced through the property, even by a different
            /// non-zero value.
            /// </summary>
            public decimal CHOHEN_UWA_TAN_PITCH_METER
            {
                get { return _ylidx.CHOHEN_UWA_TAN_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_TAN_PITCH_METER == null) { _ylidx.CHOHEN_UWA_TAN_PITCH_METER = value; } } }
            }
            /// <summary>
            /// The upper middle-side fields repeat the code, size and pitch pattern, with the
            /// string guard on the codes and the null guard on the numbers.
            /// </summary>
            public string CHOHEN_UWA_CHUO_ZAI_CD_1
            {
                get { return _ylidx.CHOHEN_UWA_CHUO_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_UWA_CHUO_ZAI_CD_1)) { _ylidx.CHOHEN_UWA_CHUO_ZAI_CD_1 = value; } }
            }

            public int CHOHEN_UWA_CHUO_KEI_1
            {
                get { return (int)_ylidx.CHOHEN_UWA_CHUO_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_CHUO_KEI_1 == null) { _ylidx.CHOHEN_UWA_CHUO_KEI_1 = value; } } }
            }

            public string CHOHEN_UWA_CHUO_ZAI_CD_2
            {
                get { return _ylidx.CHOHEN_UWA_CHUO_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_UWA_CHUO_ZAI_CD_2)) { _ylidx.CHOHEN_UWA_CHUO_ZAI_CD_2 = value; } }
            }

            public int CHOHEN_UWA_CHUO_KEI_2
            {
                get { return (int)_ylidx.CHOHEN_UWA_CHUO_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_CHUO_KEI_2 == null) { _ylidx.CHOHEN_UWA_CHUO_KEI_2 = value; } } }
            }

            /// <summary>
            /// 上側[ピッチ]中央側
            /// </summary>
            public decimal CHOHEN_UWA_CHUO_PITCH_METER
            {
                get { return _ylidx.CHOHEN_UWA_CHUO_PITCH_METER.GetValueOrDefault(); }
                // A stored pitch, including 0, blocks later assignments. Only a field that is
                // still null takes the passed decimal.
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_CHUO_PITCH_METER == null) { _ylidx.CHOHEN_UWA_CHUO_PITCH_METER = value; } } }
            }

            /// <summary>
            /// The codes in this group treat whitespace as unset, so "   " is replaced by the next
            /// non-blank assignment.
            /// </summary>
            public string CHOHEN_UWA_CHURETSU_ZAI_CD_1
            {
                get { return _ylidx.CHOHEN_UWA_CHURETSU_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_UWA_CHURETSU_ZAI_CD_1)) { _ylidx.CHOHEN_UWA_CHURETSU_ZAI_CD_1 = value; } }
            }

            public int CHOHEN_UWA_CHURETSU_KEI_1
            {
                get { return (int)_ylidx.CHOHEN_UWA_CHURETSU_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_CHURETSU_KEI_1 == null) { _ylidx.CHOHEN_UWA_CHURETSU_KEI_1 = value; } } }
            }

            public string CHOHEN_UWA_CHURETSU_ZAI_CD_2
            {
                get { return _ylidx.CHOHEN_UWA_CHURETSU_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_UWA_CHURETSU_ZAI_CD_2)) { _ylidx.CHOHEN_UWA_CHURETSU_ZAI_CD_2 = value; } }
            }

            public int CHOHEN_UWA_CHURETSU_KEI_2
            {
                get { return (int)_ylidx.CHOHEN_UWA_CHURETSU_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_CHURETSU_KEI_2 == null) { _ylidx.CHOHEN_UWA_CHURETSU_KEI_2 = value; } } }
            }

            /// <summary>
            /// Reading returns 0 while unset, so a caller that needs to know whether a pitch was
            /// supplied cannot learn it from this getter.
            /// </summary>
            public decimal CHOHEN_UWA_CHURETSU_PITCH_METER
            {
                get { return _ylidx.CHOHEN_UWA_CHURETSU_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_UWA_CHURETSU_PITCH_METER == null) { _ylidx.CHOHEN_UWA_CHURETSU_PITCH_METER = value; } } }
            }
            /// <summary>
            /// The lower-side fields mirror the upper-side ones, and each one keeps the first value
            /// that fills it.
            /// </summary>
            public string CHOHEN_SHITA_TAN_ZAI_CD_1
            {
                get { return _ylidx.CHOHEN_SHITA_TAN_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_SHITA_TAN_ZAI_CD_1)) { _ylidx.CHOHEN_SHITA_TAN_ZAI_CD_1 = value; } }
            }

            /// <summary>
            /// Example: with the stored size null, assigning 10 stores 10. A later 13 leaves 10,
            /// and reading gives 10.
            /// </summary>
            public int CHOHEN_SHITA_TAN_KEI_1
            {
                get { return (int)_ylidx.CHOHEN_SHITA_TAN_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_TAN_KEI_1 == null) { _ylidx.CHOHEN_SHITA_TAN_KEI_1 = value; } } }
            }

            public string CHOHEN_SHITA_TAN_ZAI_CD_2
            {
                get { return _ylidx.CHOHEN_SHITA_TAN_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_SHITA_TAN_ZAI_CD_2)) { _ylidx.CHOHEN_SHITA_TAN_ZAI_CD_2 = value; } }
            }

            public int CHOHEN_SHITA_TAN_KEI_2
            {
                get { return (int)_ylidx.CHOHEN_SHITA_TAN_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_TAN_KEI_2 == null) { _ylidx.CHOHEN_SHITA_TAN_KEI_2 = value; } } }
            }

            public decimal CHOHEN_SHITA_TAN_PITCH_METER
            {
                get { return _ylidx.CHOHEN_SHITA_TAN_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_TAN_PITCH_METER == null) { _ylidx.CHOHEN_SHITA_TAN_PITCH_METER = value; } } }
            }
            /// <summary>
            /// Lower middle-side codes: an assignment after a real code is already present changes
            /// nothing and raises no error.
            /// </summary>
            public string CHOHEN_SHITA_CHUO_ZAI_CD_1
            {
                get { return _ylidx.CHOHEN_SHITA_CHUO_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_SHITA_CHUO_ZAI_CD_1)) { _ylidx.CHOHEN_SHITA_CHUO_ZAI_CD_1 = value; } }
            }

            public int CHOHEN_SHITA_CHUO_KEI_1
            {
                get { return (int)_ylidx.CHOHEN_SHITA_CHUO_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_CHUO_KEI_1 == null) { _ylidx.CHOHEN_SHITA_CHUO_KEI_1 = value; } } }
            }

            public string CHOHEN_SHITA_CHUO_ZAI_CD_2
            {
                get { return _ylidx.CHOHEN_SHITA_CHUO_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_SHITA_CHUO_ZAI_CD_2)) { _ylidx.CHOHEN_SHITA_CHUO_ZAI_CD_2 = value; } }
            }

            public int CHOHEN_SHITA_CHUO_KEI_2
            {
                get { return (int)_ylidx.CHOHEN_SHITA_CHUO_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_CHUO_KEI_2 == null) { _ylidx.CHOHEN_SHITA_CHUO_KEI_2 = value; } } }
            }

            /// <summary>
            /// 下側[ピッチ]中央側
            /// </summary>
            public decimal CHOHEN_SHITA_CHUO_PITCH_METER
            {
                // Reads the stored pitch, with 0 standing in for null.
                get { return _ylidx.CHOHEN_SHITA_CHUO_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_CHUO_PITCH_METER == null) { _ylidx.CHOHEN_SHITA_CHUO_PITCH_METER = value; } } }
            }
            /// <summary>
            /// The two codes in this group are independent. One may be filled while the other stays
            /// blank.
            /// </summary>
            public string CHOHEN_SHITA_CHURETSU_ZAI_CD_1
            {
                get { return _ylidx.CHOHEN_SHITA_CHURETSU_ZAI_CD_1; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_SHITA_CHURETSU_ZAI_CD_1)) { _ylidx.CHOHEN_SHITA_CHURETSU_ZAI_CD_1 = value; } }
            }

            public int CHOHEN_SHITA_CHURETSU_KEI_1
            {
                get { return (int)_ylidx.CHOHEN_SHITA_CHURETSU_KEI_1.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_CHURETSU_KEI_1 == null) { _ylidx.CHOHEN_SHITA_CHURETSU_KEI_1 = value; } } }
            }

            public string CHOHEN_SHITA_CHURETSU_ZAI_CD_2
            {
                get { return _ylidx.CHOHEN_SHITA_CHURETSU_ZAI_CD_2; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.CHOHEN_SHITA_CHURETSU_ZAI_CD_2)) { _ylidx.CHOHEN_SHITA_CHURETSU_ZAI_CD_2 = value; } }
            }

            public int CHOHEN_SHITA_CHURETSU_KEI_2
            {
                get { return (int)_ylidx.CHOHEN_SHITA_CHURETSU_KEI_2.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_CHURETSU_KEI_2 == null) { _ylidx.CHOHEN_SHITA_CHURETSU_KEI_2 = value; } } }
            }

            /// <summary>
            /// Same null-only write rule as every other pitch in this class.
            /// </summary>
            public decimal CHOHEN_SHITA_CHURETSU_PITCH_METER
            {
                get { return _ylidx.CHOHEN_SHITA_CHURETSU_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.CHOHEN_SHITA_CHURETSU_PITCH_METER == null) { _ylidx.CHOHEN_SHITA_CHURETSU_PITCH_METER = value; } } }
            }
            /// <summary>
            /// 受筋配筋区分
            /// </summary>
            public string UKE_UMU_KBN
            {
                // The division value is a string, so the whitespace test decides whether it is
                // unset. A stored "" or " " takes the next assignment.
                get { return _ylidx.UKE_UMU_KBN; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.UKE_UMU_KBN)) { _ylidx.UKE_UMU_KBN = value; } }
            }

            /// <summary>
            /// 受筋材料コード
            /// </summary>
            public string UKE_ZAI_CD
            {
                // A code already present is kept, whatever is passed afterwards.
                get { return _ylidx.UKE_ZAI_CD; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.UKE_ZAI_CD)) { _ylidx.UKE_ZAI_CD = value; } }
            }

            /// <summary>
            /// 受筋径
            /// </summary>
            public int UKE_KEI
            {
                // Cast to int from the nullable's default, so the getter returns 0 when no size
                // was stored.
                get { return (int)_ylidx.UKE_KEI.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.UKE_KEI == null) { _ylidx.UKE_KEI = value; } } }
            }
            /// <summary>
            /// 片持ち補強鉄筋材料コード
            /// </summary>
            public string KATA_HOKYO_ZAI_CD
            {
                // Follows the blank-only write rule, so the first non-blank code assigned is the
                // one that stays.
                get { return _ylidx.KATA_HOKYO_ZAI_CD; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.KATA_HOKYO_ZAI_CD)) { _ylidx.KATA_HOKYO_ZAI_CD = value; } }
            }

            /// <summary>
            /// 片持ち補強鉄筋径
            /// </summary>
            public int KATA_HOKYO_KEI
            {
                // Returns 0 while unset. The setter writes only when the stored size is null.
                get { return (int)_ylidx.KATA_HOKYO_KEI.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.KATA_HOKYO_KEI == null) { _ylidx.KATA_HOKYO_KEI = value; } } }
            }

            /// <summary>
            /// 片持ち補強鉄筋本数
            /// </summary>
            public int KATA_HOKYO_HON
            {
                // A count of 0 is a stored value. Assigning 0 and then 4 leaves 0, because only
                // null allows a write.
                get { return (int)_ylidx.KATA_HOKYO_HON.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.KATA_HOKYO_HON == null) { _ylidx.KATA_HOKYO_HON = value; } } }
            }
            /// <summary>
            /// 片持ち下筋付与フラグ
            /// </summary>
            public bool? KATAKIN_FUYO_FLG
            {
                // Unlike the numeric getters, this one passes the nullable flag through, so an
                // unset flag reaches the caller as null rather than false.
                get { return _ylidx.KATAKIN_FUYO_FLG; }
                // An assignment stores the passed value when the flag is unset. A
                // flag that is already true or false stays as it is.
                set { if (_ylidx != null) { if (_ylidx.KATAKIN_FUYO_FLG == null) { _ylidx.KATAKIN_FUYO_FLG = value; } } }
            }
            /// <summary>
            /// 片持ち上側鉄筋長[式]
            /// </summary>
            public string KATA_UWA_TEI_LEN_SHIKI
            {
                // The formula text is replaced only when the stored text is blank. Whether the
                // incoming text is blank is not checked.
                get { return _ylidx.KATA_UWA_TEI_LEN_SHIKI; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.KATA_UWA_TEI_LEN_SHIKI)) { _ylidx.KATA_UWA_TEI_LEN_SHIKI = value; } }
            }

            /// <summary>
            /// 掛増し[m]
            /// </summary>
            public decimal KAKARI_METER
            {
                // GetValueOrDefault yields the default when unset, and the cast turns it into a
                // decimal, so an unset value reads as 0.
                get { return (decimal)_ylidx.KAKARI_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.KAKARI_METER == null) { _ylidx.KAKARI_METER = value; } } }
            }

            public decimal DECK_GEN_ATSU_METER
            {
                // This thickness has its own null check, and filling it leaves the next thickness
                // field untouched.
                get { return (decimal)_ylidx.DECK_GEN_ATSU_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.DECK_GEN_ATSU_METER == null) { _ylidx.DECK_GEN_ATSU_METER = value; } } }
            }
            public decimal OMNIA_ATSU_METER
            {
                // Reads 0 when unset. Writes only when the stored thickness is null.
                get { return (decimal)_ylidx.OMNIA_ATSU_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.OMNIA_ATSU_METER == null) { _ylidx.OMNIA_ATSU_METER = value; } } }
            }
            /// <summary>
            /// はばどめ筋区分
            /// </summary>
            public string HABADOME_KBN
            {
                // A blank division value is filled by the first assignment, and later ones are
                // ignored.
                get { return _ylidx.HABADOME_KBN; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.HABADOME_KBN)) { _ylidx.HABADOME_KBN = value; } }
            }

            /// <summary>
            /// はばどめ筋材料コード
            /// </summary>
            public string HABADOME_ZAI_CD
            {
                // Same string rule: null, empty and whitespace all count as unset.
                get { return _ylidx.HABADOME_ZAI_CD; }
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.HABADOME_ZAI_CD)) { _ylidx.HABADOME_ZAI_CD = value; } }
            }

            /// <summary>
            /// はばどめ筋径
            /// </summary>
            public int HABADOME_KEI
            {
                // Reads 0 while unset. A stored size, including 0, stays fixed.
                get { return (int)_ylidx.HABADOME_KEI.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.HABADOME_KEI == null) { _ylidx.HABADOME_KEI = value; } } }
            }

            /// <summary>
            /// はばどめ筋ピッチ
            /// </summary>
            public decimal HABADOME_PITCH_METER
            {
                // Example: assigning 0.3 to an unset pitch stores 0.3, and a later 0.5 leaves 0.3.
                get { return (decimal)_ylidx.HABADOME_PITCH_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.HABADOME_PITCH_METER == null) { _ylidx.HABADOME_PITCH_METER = value; } } }
            }
            public string WIRE_CD
            {
                get { return _ylidx.WIRE_CD; }
                // This setter adds a check that the passed value differs from the stored one. With
                // null stored, assigning "" writes "". With "" stored, assigning "" writes
                // nothing. With " " stored, assigning "A" writes "A".
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.WIRE_CD) && value != _ylidx.WIRE_CD) { _ylidx.WIRE_CD = value; } }
            }
            public string TANPEN_HANCHI_KEIJO_KBN
            {
                get { return _ylidx.TANPEN_HANCHI_KEIJO_KBN; }
                // The shape division follows the plain blank-only rule, without the extra
                // comparison that WIRE_CD makes.
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_HANCHI_KEIJO_KBN)) { _ylidx.TANPEN_HANCHI_KEIJO_KBN = value; } }
            }
            public decimal TANPEN_HANCHI_SEI_METER
            {
                // Height value: 0 on read when unset, null-only on write.
                get { return (decimal)_ylidx.TANPEN_HANCHI_SEI_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_HANCHI_SEI_METER == null) { _ylidx.TANPEN_HANCHI_SEI_METER = value; } } }
            }

            public decimal TANPEN_HANCHI_LEN_METER
            {
                // Length value, guarded separately from the height, so filling one leaves the
                // other open.
                get { return (decimal)_ylidx.TANPEN_HANCHI_LEN_METER.GetValueOrDefault(); }
                set { if (_ylidx != null) { if (_ylidx.TANPEN_HANCHI_LEN_METER == null) { _ylidx.TANPEN_HANCHI_LEN_METER = value; } } }
            }

            public string TANPEN_HANCHI_SHAKIN_ZAI_CD_1
            {
                get { return _ylidx.TANPEN_HANCHI_SHAKIN_ZAI_CD_1; }
                // The first non-blank code assigned is kept, and later codes are ignored.
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_HANCHI_SHAKIN_ZAI_CD_1)) { _ylidx.TANPEN_HANCHI_SHAKIN_ZAI_CD_1 = value; } }
            }

            public int TANPEN_HANCHI_SHAKIN_KEI_1
            {
                get { return (int)_ylidx.TANPEN_HANCHI_SHAKIN_KEI_1.GetValueOrDefault(); }
                // Reads 0 while unset. The first non-null assignment stays.
                set { if (_ylidx != null) { if (_ylidx.TANPEN_HANCHI_SHAKIN_KEI_1 == null) { _ylidx.TANPEN_HANCHI_SHAKIN_KEI_1 = value; } } }
            }

            public string TANPEN_HANCHI_SHAKIN_ZAI_CD_2
            {
                get { return _ylidx.TANPEN_HANCHI_SHAKIN_ZAI_CD_2; }
                // The second code is checked on its own, so it can be filled even when the first
                // code is already present.
                set { if (_ylidx != null && string.IsNullOrWhiteSpace(_ylidx.TANPEN_HANCHI_SHAKIN_ZAI_CD_2)) { _ylidx.TANPEN_HANCHI_SHAKIN_ZAI_CD_2 = value; } }
            }
            #endregion
        }
    }
}
