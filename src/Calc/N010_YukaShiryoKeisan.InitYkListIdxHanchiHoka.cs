/*
 * Exposes the fields of the record held in _ylidx through typed properties: the TANPEN_HANCHI and
 * CHOHEN_HANCHI groups, four HOKA item groups, two nullable flags, TAN_SUNPO, an average thickness
 * and two SHIN_SUNPO values. Each getter reads _ylidx directly. A null number comes back as 0,
 * while strings and bool? values pass through unchanged. Each setter returns without effect when
 * _ylidx is null and otherwise writes only into an unset slot: null for numbers and flags, and
 * null, empty or whitespace for strings. The first write that stores a non-null number or a
 * non-blank string therefore fixes the value, and later calls cannot overwrite or clear it, apart
 * from the repeated-zero case in the two SHIN_SUNPO setters. Callers decide each value by the
 * order in which they set it.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        private partial class _clsInitYkListIdx
        {
            #region プロパティ

            /// <summary>短スパン用テーパー柵音響支柱計</summary>
            public int TANPEN_HANCHI_SHAKIN_KEI_2
            {
                // Reads the count with a null slot mapped to 0, so an unset count and a stored
                // zero look the same to callers; only the setter's null test tells them apart.
                get
                {
                    // Example: a null slot yields 0, and a slot holding 4 yields 4 after the
                    // explicit int cast.
                    return (_ylidx.TANPEN_HANCHI_SHAKIN_KEI_2 == null ? 0 : (int)_ylidx.TANPEN_HANCHI_SHAKIN_KEI_2);
                }
                // Write-once setter: it fills the slot only while the slot is still null and
                // otherwise keeps what is already there.
                set
                {
                    // Without a record the value is dropped silently, with no exception, so the
                    // caller gets no sign that the write was lost.
                    if (_ylidx == null) return;
                    // A stored 0 counts as set: write 0 and then 3, and the slot keeps 0, although
                    // the getter would have shown 0 for a null slot too.
                    if (_ylidx.TANPEN_HANCHI_SHAKIN_KEI_2 == null)
                    {
                        // The value is stored as given; this setter applies no range or sign
                        // check.
                        _ylidx.TANPEN_HANCHI_SHAKIN_KEI_2 = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵音響支柱ピッチ</summary>
            public decimal TANPEN_HANCHI_SHAKIN_PITCH_METER
            {
                // A null pitch reads as 0m, the same result a stored zero pitch gives.
                get
                {
                    return (_ylidx.TANPEN_HANCHI_SHAKIN_PITCH_METER == null ? 0 : (decimal)_ylidx.TANPEN_HANCHI_SHAKIN_PITCH_METER);
                }
                // Trace: on a fresh record, setting 1.5 stores 1.5; setting 2.0 afterwards leaves
                // 1.5 because the slot is no longer null.
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.TANPEN_HANCHI_SHAKIN_PITCH_METER == null)
                    {
                        _ylidx.TANPEN_HANCHI_SHAKIN_PITCH_METER = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵繋ぎ材材料1</summary>
            /// <remarks>「Z_000002_材料マスタ.材料コード」を参照する</remarks>
            public string TANPEN_HANCHI_TSUNAGI_ZAI_CD_1
            {
                // Returns the material code exactly as stored, so the result may be null, empty or
                // whitespace; string slots get no default substitution the way numeric slots get
                // 0.
                get
                {
                    return _ylidx.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1;
                }
                // String setters treat null, empty and whitespace-only slots as unset, which is a
                // wider test than the null-only check used for numbers and flags.
                set
                {
                    if (_ylidx == null) return;
                    // Example: a stored " " is replaced by "A1", but once "A1" is stored a later
                    // "B2" is ignored. Writing null or "" into a blank slot keeps it blank, so a
                    // later real code can still land.
                    if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1))
                    {
                        _ylidx.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1 = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵繋ぎ材計1</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int TANPEN_HANCHI_TSUNAGI_KEI_1
            {
                // Count for slot 1 of the TSUNAGI pair, with null mapped to 0.
                get
                {
                    return (_ylidx.TANPEN_HANCHI_TSUNAGI_KEI_1 == null ? 0 : (int)_ylidx.TANPEN_HANCHI_TSUNAGI_KEI_1);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Setting KEI_1 does not touch HON_1 or any slot 2 field; each slot keeps its
                    // own first value.
                    if (_ylidx.TANPEN_HANCHI_TSUNAGI_KEI_1 == null)
                    {
                        _ylidx.TANPEN_HANCHI_TSUNAGI_KEI_1 = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵繋ぎ材本数1</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int TANPEN_HANCHI_TSUNAGI_HON_1
            {
                // Piece count for slot 1, read with null mapped to 0.
                get
                {
                    return (_ylidx.TANPEN_HANCHI_TSUNAGI_HON_1 == null ? 0 : (int)_ylidx.TANPEN_HANCHI_TSUNAGI_HON_1);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Trace: HON_1 = 6 on a null slot stores 6; a later HON_1 = 8 fails this test
                    // and 6 stays.
                    if (_ylidx.TANPEN_HANCHI_TSUNAGI_HON_1 == null)
                    {
                        _ylidx.TANPEN_HANCHI_TSUNAGI_HON_1 = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵繋ぎ材材料2</summary>
            /// <remarks>「Z_000002_材料マスタ.材料コード」を参照する</remarks>
            public string TANPEN_HANCHI_TSUNAGI_ZAI_CD_2
            {
                // Second material code of the pair; it can be filled while code 1 is still blank,
                // since neither setter looks at the other slot.
                get
                {
                    return _ylidx.TANPEN_HANCHI_TSUNAGI_ZAI_CD_2;
                }
                set
                {
                    if (_ylidx == null) return;
                    // A whitespace-padded blank already in the record counts as empty and is
                    // overwritten by the first code written here.
                    if (string.IsNullOrWhiteSpace(_ylidx.TANPEN_HANCHI_TSUNAGI_ZAI_CD_2))
                    {
                        _ylidx.TANPEN_HANCHI_TSUNAGI_ZAI_CD_2 = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵繋ぎ材計2</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int TANPEN_HANCHI_TSUNAGI_KEI_2
            {
                // Null reads as 0 for slot 2's count, matching slot 1.
                get
                {
                    return (_ylidx.TANPEN_HANCHI_TSUNAGI_KEI_2 == null ? 0 : (int)_ylidx.TANPEN_HANCHI_TSUNAGI_KEI_2);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Only a null slot accepts the write; a record that already carries a slot 2
                    // count keeps it regardless of what is written later.
                    if (_ylidx.TANPEN_HANCHI_TSUNAGI_KEI_2 == null)
                    {
                        _ylidx.TANPEN_HANCHI_TSUNAGI_KEI_2 = value;
                    }
                }
            }
            /// <summary>短スパン用テーパー柵繋ぎ材本数2</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int TANPEN_HANCHI_TSUNAGI_HON_2
            {
                get
                {
                    return (_ylidx.TANPEN_HANCHI_TSUNAGI_HON_2 == null ? 0 : (int)_ylidx.TANPEN_HANCHI_TSUNAGI_HON_2);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Same null test as HON_1; the two HON slots never overwrite each other.
                    if (_ylidx.TANPEN_HANCHI_TSUNAGI_HON_2 == null)
                    {
                        _ylidx.TANPEN_HANCHI_TSUNAGI_HON_2 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵径弱区分</summary>
            /// <remarks>「Z_000004_項目マスタ.項目コード」を参照する</remarks>
            public string CHOHEN_HANCHI_KEIJO_KBN
            {
                // Returns the stored category code unchanged, possibly null or blank.
                get
                {
                    return _ylidx.CHOHEN_HANCHI_KEIJO_KBN;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Once a non-blank code is stored it cannot be changed through this property;
                    // replacing it requires writing the record field directly.
                    if (string.IsNullOrWhiteSpace(_ylidx.CHOHEN_HANCHI_KEIJO_KBN))
                    {
                        _ylidx.CHOHEN_HANCHI_KEIJO_KBN = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵清メートル</summary>
            /// <remarks>桁数：２１、小数桁数：１</remarks>
            public decimal CHOHEN_HANCHI_SEI_METER
            {
                // Null reads as 0m; the stored decimal is returned without rounding, so this
                // getter does not apply the one-decimal scale in the remark.
                get
                {
                    return (_ylidx.CHOHEN_HANCHI_SEI_METER == null ? 0 : (decimal)_ylidx.CHOHEN_HANCHI_SEI_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Writing 12.35 into a null slot stores 12.35 as given; this setter does no
                    // rounding to the remark's one decimal place.
                    if (_ylidx.CHOHEN_HANCHI_SEI_METER == null)
                    {
                        _ylidx.CHOHEN_HANCHI_SEI_METER = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵長メートル</summary>
            /// <remarks>桁数：２１、小数桁数：１</remarks>
            public decimal CHOHEN_HANCHI_LEN_METER
            {
                // This length slot is separate from SEI_METER above; each has its own null test
                // and keeps its own first value.
                get
                {
                    return (_ylidx.CHOHEN_HANCHI_LEN_METER == null ? 0 : (decimal)_ylidx.CHOHEN_HANCHI_LEN_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Trace: set 30.0 and then 25.5, and the slot keeps 30.0.
                    if (_ylidx.CHOHEN_HANCHI_LEN_METER == null)
                    {
                        _ylidx.CHOHEN_HANCHI_LEN_METER = value;
                    }
                }
            }
            /// <summary> 長スパン用テーパー柵音響支柱材料1</summary>
            /// <remarks>「Z_000002_材料マスタ.材料コード」を参照する</remarks>
            public string CHOHEN_HANCHI_SHAKIN_ZAI_CD_1
            {
                // Returns the first long-span SHAKIN material code unchanged, null included.
                get
                {
                    return _ylidx.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Code 1 and code 2 of the SHAKIN pair are filled independently; writing code
                    // 1 never fills code 2.
                    if (string.IsNullOrWhiteSpace(_ylidx.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1))
                    {
                        _ylidx.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵音響支柱計1</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int CHOHEN_HANCHI_SHAKIN_KEI_1
            {
                // Count for SHAKIN slot 1, with null read as 0.
                get
                {
                    return (_ylidx.CHOHEN_HANCHI_SHAKIN_KEI_1 == null ? 0 : (int)_ylidx.CHOHEN_HANCHI_SHAKIN_KEI_1);
                }
                set
                {
                    if (_ylidx == null) return;
                    // A count already present, including 0, blocks this and every later write.
                    if (_ylidx.CHOHEN_HANCHI_SHAKIN_KEI_1 == null)
                    {
                        _ylidx.CHOHEN_HANCHI_SHAKIN_KEI_1 = value;
                    }
                }
            }
            /// <summary> 長スパン用テーパー柵音響支柱材料2</summary>
            /// <remarks>「Z_000002_材料マスタ.材料コード」を参照する</remarks>
            public string CHOHEN_HANCHI_SHAKIN_ZAI_CD_2
            {
                get
                {
                    // Returns code 2 as stored; a blank result means nothing non-blank has been
                    // written yet.
                    return _ylidx.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Whitespace-only content counts as unset, so "  " is replaced by the first
                    // code written.
                    if (string.IsNullOrWhiteSpace(_ylidx.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2))
                    {
                        _ylidx.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵音響支柱計2</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int CHOHEN_HANCHI_SHAKIN_KEI_2
            {
                // Null maps to 0 for SHAKIN slot 2's count.
                get
                {
                    return (_ylidx.CHOHEN_HANCHI_SHAKIN_KEI_2 == null ? 0 : (int)_ylidx.CHOHEN_HANCHI_SHAKIN_KEI_2);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.CHOHEN_HANCHI_SHAKIN_KEI_2 == null)
                    {
                        _ylidx.CHOHEN_HANCHI_SHAKIN_KEI_2 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵音響支柱ピッチ</summary>
            /// <remarks>桁数：１５、小数桁数：１</remarks>
            public decimal CHOHEN_HANCHI_SHAKIN_PITCH_METER
            {
                // The long-span pitch has its own slot, distinct from
                // TANPEN_HANCHI_SHAKIN_PITCH_METER; null reads as 0m.
                get
                {
                    return (_ylidx.CHOHEN_HANCHI_SHAKIN_PITCH_METER == null ? 0 : (decimal)_ylidx.CHOHEN_HANCHI_SHAKIN_PITCH_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Example: a record already holding 2.0 keeps it when 3.0 is written.
                    if (_ylidx.CHOHEN_HANCHI_SHAKIN_PITCH_METER == null)
                    {
                        _ylidx.CHOHEN_HANCHI_SHAKIN_PITCH_METER = value;
                    }
                }
            }
            /// <summary> 長スパン用テーパー柵繋ぎ材材料1</summary>
            /// <remarks>「Z_000002_材料マスタ.材料コード」を参照</remarks>
            public string CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1
            {
                // Returns the first long-span TSUNAGI material code unchanged.
                get
                {
                    return _ylidx.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Uses the same blank test as the other code setters: null, "" or spaces count
                    // as unset.
                    if (string.IsNullOrWhiteSpace(_ylidx.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1))
                    {
                        _ylidx.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵繋ぎ材計1</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int CHOHEN_HANCHI_TSUNAGI_KEI_1
            {
                get
                {
                    // Null reads as 0 for long-span TSUNAGI slot 1's count.
                    return (_ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_1 == null ? 0 : (int)_ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_1);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_1 == null)
                    {
                        _ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_1 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵繋ぎ材本数1</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int CHOHEN_HANCHI_TSUNAGI_HON_1
            {
                // Piece count for long-span TSUNAGI slot 1, with null read as 0.
                get
                {
                    return (_ylidx.CHOHEN_HANCHI_TSUNAGI_HON_1 == null ? 0 : (int)_ylidx.CHOHEN_HANCHI_TSUNAGI_HON_1);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Trace: a null slot takes 10; a later write of 12 leaves 10.
                    if (_ylidx.CHOHEN_HANCHI_TSUNAGI_HON_1 == null)
                    {
                        _ylidx.CHOHEN_HANCHI_TSUNAGI_HON_1 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵繋ぎ材材料2</summary>
            /// <remarks>「Z_000002_材料マスタ.材料コード」を参照する</remarks>
            public string CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2
            {
                get
                {
                    return _ylidx.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Slot 2's code is independent of slot 1's; a blank slot 2 can be filled after
                    // slot 1 is already fixed.
                    if (string.IsNullOrWhiteSpace(_ylidx.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2))
                    {
                        _ylidx.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵繋ぎ材計2</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int CHOHEN_HANCHI_TSUNAGI_KEI_2
            {
                get
                {
                    // Slot 2 count, null read as 0.
                    return (_ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_2 == null ? 0 : (int)_ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_2);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_2 == null)
                    {
                        _ylidx.CHOHEN_HANCHI_TSUNAGI_KEI_2 = value;
                    }
                }
            }
            /// <summary>長スパン用テーパー柵繋ぎ材本数2</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int CHOHEN_HANCHI_TSUNAGI_HON_2
            {
                get
                {
                    // Slot 2 piece count, null read as 0; it is not derived from any other
                    // property here.
                    return (_ylidx.CHOHEN_HANCHI_TSUNAGI_HON_2 == null ? 0 : (int)_ylidx.CHOHEN_HANCHI_TSUNAGI_HON_2);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.CHOHEN_HANCHI_TSUNAGI_HON_2 == null)
                    {
                        _ylidx.CHOHEN_HANCHI_TSUNAGI_HON_2 = value;
                    }
                }
            }
            /// <summary>構造土間打設フラグ</summary>
            public bool? KOZO_DOMA_FLG
            {
                // Returns the nullable flag unchanged: null means no value has been stored yet,
                // which is distinct from false.
                get
                {
                    return _ylidx.KOZO_DOMA_FLG;
                }
                set
                {
                    if (_ylidx == null) return;
                    // false counts as set: after writing false, a later true is ignored. Writing
                    // null leaves the slot open for the next write.
                    if (_ylidx.KOZO_DOMA_FLG == null)
                    {
                        _ylidx.KOZO_DOMA_FLG = value;
                    }
                }
            }
            /// <summary>拡幅範囲フラグ</summary>
            public bool? E_HANI_FLG
            {
                get
                {
                    // Returned without defaulting, so callers must handle null themselves.
                    return _ylidx.E_HANI_FLG;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Trace: on a null slot, set true stores true; a later set false fails this
                    // test and true stays.
                    if (_ylidx.E_HANI_FLG == null)
                    {
                        _ylidx.E_HANI_FLG = value;
                    }
                }
            }
            /// <summary>単スパン</summary>
            public string TAN_SUNPO
            {
                // Text slot returned unchanged and possibly null, unlike the decimal SHIN_SUNPO
                // values further down.
                get
                {
                    return _ylidx.TAN_SUNPO;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Blank or whitespace text is replaced; any other stored text is kept.
                    if (string.IsNullOrWhiteSpace(_ylidx.TAN_SUNPO))
                    {
                        _ylidx.TAN_SUNPO = value;
                    }
                }
            }
            /// <summary>その他１・名称</summary>
            public string HOKA_1_NM
            {
                // HOKA groups 1 to 4 each expose the same nine slots: six text slots, two int
                // counts and one decimal pitch, all following the write-once rule.
                get
                {
                    return _ylidx.HOKA_1_NM;
                }
                set
                {
                    if (_ylidx == null) return;
                    // A blank name in the record is overwritten by the first non-blank name
                    // written here.
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_1_NM))
                    {
                        _ylidx.HOKA_1_NM = value;
                    }
                }
            }
            /// <summary>その他１・材質</summary>
            public string HOKA_1_ZAI_CD
            {
                get
                {
                    // Returns group 1's material code unchanged.
                    return _ylidx.HOKA_1_ZAI_CD;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_1_ZAI_CD))
                    {
                        _ylidx.HOKA_1_ZAI_CD = value;
                    }
                }
            }
            /// <summary> その他１・計</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_1_KEI
            {
                get
                {
                    // Null reads as 0 for group 1's count.
                    return (_ylidx.HOKA_1_KEI == null ? 0 : (int)_ylidx.HOKA_1_KEI);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Example: HOKA_1_KEI = 2 stores 2 on a null slot; a later 5 is ignored.
                    if (_ylidx.HOKA_1_KEI == null)
                    {
                        _ylidx.HOKA_1_KEI = value;
                    }
                }
            }
            /// <summary>その他１・長式</summary>
            public string HOKA_1_LEN_SHIKI
            {
                get
                {
                    // Text slots are returned raw with no trimming, so a stored " x " reads back
                    // with its spaces.
                    return _ylidx.HOKA_1_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_1_LEN_SHIKI))
                    {
                        _ylidx.HOKA_1_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他１・定尺長式</summary>
            public string HOKA_1_TEI_LEN_SHIKI
            {
                get
                {
                    // The LEN, TEI_LEN and TGT_LEN texts are three separate slots; setting one
                    // never fills the others.
                    return _ylidx.HOKA_1_TEI_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_1_TEI_LEN_SHIKI))
                    {
                        _ylidx.HOKA_1_TEI_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他１・対象長さ式</summary>
            public string HOKA_1_TGT_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_1_TGT_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_1_TGT_LEN_SHIKI))
                    {
                        _ylidx.HOKA_1_TGT_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他１・本数</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_1_HON
            {
                get
                {
                    // Piece count for group 1, with null read as 0.
                    return (_ylidx.HOKA_1_HON == null ? 0 : (int)_ylidx.HOKA_1_HON);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_1_HON == null)
                    {
                        _ylidx.HOKA_1_HON = value;
                    }
                }
            }
            /// <summary>その他１・ピッチ長式</summary>
            public string HOKA_1_PITCH_LEN_SHIKI
            {
                get
                {
                    // The text pitch and the numeric HOKA_1_PITCH_METER are separate slots;
                    // neither setter checks or fills the other.
                    return _ylidx.HOKA_1_PITCH_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_1_PITCH_LEN_SHIKI))
                    {
                        _ylidx.HOKA_1_PITCH_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他１・ピッチメートル</summary>
            /// <remarks>桁数：１５、小数桁数：１</remarks>
            public decimal HOKA_1_PITCH_METER
            {
                get
                {
                    // Null reads as 0m; the stored value is returned at whatever scale it holds.
                    return (_ylidx.HOKA_1_PITCH_METER == null ? 0 : (decimal)_ylidx.HOKA_1_PITCH_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_1_PITCH_METER == null)
                    {
                        _ylidx.HOKA_1_PITCH_METER = value;
                    }
                }
            }
            /// <summary>その他２・名称</summary>
            public string HOKA_2_NM
            {
                get
                {
                    // Group 2 mirrors group 1 slot for slot, using its own record fields; writes
                    // to one group never affect another.
                    return _ylidx.HOKA_2_NM;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_2_NM))
                    {
                        _ylidx.HOKA_2_NM = value;
                    }
                }
            }
            /// <summary>その他２・材質</summary>
            public string HOKA_2_ZAI_CD
            {
                get
                {
                    return _ylidx.HOKA_2_ZAI_CD;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_2_ZAI_CD))
                    {
                        _ylidx.HOKA_2_ZAI_CD = value;
                    }
                }
            }
            /// <summary> その他２・計</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_2_KEI
            {
                get
                {
                    // Count for group 2, with null read as 0; a stored 0 still blocks a later
                    // write.
                    return (_ylidx.HOKA_2_KEI == null ? 0 : (int)_ylidx.HOKA_2_KEI);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_2_KEI == null)
                    {
                        _ylidx.HOKA_2_KEI = value;
                    }
                }
            }
            /// <summary>その他２・長式</summary>
            public string HOKA_2_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_2_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_2_LEN_SHIKI))
                    {
                        _ylidx.HOKA_2_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他２・定尺長式</summary>
            public string HOKA_2_TEI_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_2_TEI_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_2_TEI_LEN_SHIKI))
                    {
                        _ylidx.HOKA_2_TEI_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他２・対象長さ式</summary>
            public string HOKA_2_TGT_LEN_SHIKI
            {
                get
                {
                    // Returns group 2's TGT_LEN text unchanged.
                    return _ylidx.HOKA_2_TGT_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_2_TGT_LEN_SHIKI))
                    {
                        _ylidx.HOKA_2_TGT_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他２・本数</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_2_HON
            {
                get
                {
                    // Group 2 piece count, null read as 0.
                    return (_ylidx.HOKA_2_HON == null ? 0 : (int)_ylidx.HOKA_2_HON);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_2_HON == null)
                    {
                        _ylidx.HOKA_2_HON = value;
                    }
                }
            }
            /// <summary>その他２・ピッチ長式</summary>
            public string HOKA_2_PITCH_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_2_PITCH_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_2_PITCH_LEN_SHIKI))
                    {
                        _ylidx.HOKA_2_PITCH_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他２・ピッチメートル</summary>
            /// <remarks>桁数：１５、小数桁数：１</remarks>
            public decimal HOKA_2_PITCH_METER
            {
                get
                {
                    // Group 2 numeric pitch, with null read as 0m and no rounding.
                    return (_ylidx.HOKA_2_PITCH_METER == null ? 0 : (decimal)_ylidx.HOKA_2_PITCH_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_2_PITCH_METER == null)
                    {
                        _ylidx.HOKA_2_PITCH_METER = value;
                    }
                }
            }
            /// <summary>その他３・名称</summary>
            public string HOKA_3_NM
            {
                get
                {
                    // Group 3 name, returned unchanged.
                    return _ylidx.HOKA_3_NM;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_3_NM))
                    {
                        _ylidx.HOKA_3_NM = value;
                    }
                }
            }
            /// <summary>その他３・材質</summary>
            public string HOKA_3_ZAI_CD
            {
                get
                {
                    return _ylidx.HOKA_3_ZAI_CD;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_3_ZAI_CD))
                    {
                        _ylidx.HOKA_3_ZAI_CD = value;
                    }
                }
            }
            /// <summary>その他３・計</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_3_KEI
            {
                get
                {
                    // Group 3 count, null read as 0.
                    return (_ylidx.HOKA_3_KEI == null ? 0 : (int)_ylidx.HOKA_3_KEI);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_3_KEI == null)
                    {
                        _ylidx.HOKA_3_KEI = value;
                    }
                }
            }
            /// <summary>その他３・長式</summary>
            public string HOKA_3_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_3_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_3_LEN_SHIKI))
                    {
                        _ylidx.HOKA_3_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他３・定尺長式</summary>
            public string HOKA_3_TEI_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_3_TEI_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_3_TEI_LEN_SHIKI))
                    {
                        _ylidx.HOKA_3_TEI_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他３・対象長さ式</summary>
            public string HOKA_3_TGT_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_3_TGT_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_3_TGT_LEN_SHIKI))
                    {
                        _ylidx.HOKA_3_TGT_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他３・本数</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_3_HON
            {
                get
                {
                    // Group 3 piece count, null read as 0.
                    return (_ylidx.HOKA_3_HON == null ? 0 : (int)_ylidx.HOKA_3_HON);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_3_HON == null)
                    {
                        _ylidx.HOKA_3_HON = value;
                    }
                }
            }
            /// <summary>その他３・ピッチ長式</summary>
            public string HOKA_3_PITCH_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_3_PITCH_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_3_PITCH_LEN_SHIKI))
                    {
                        _ylidx.HOKA_3_PITCH_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他３・ピッチメートル</summary>
            /// <remarks>桁数：１５、小数桁数：１</remarks>
            public decimal HOKA_3_PITCH_METER
            {
                get
                {
                    // Group 3 numeric pitch, null read as 0m.
                    return (_ylidx.HOKA_3_PITCH_METER == null ? 0 : (decimal)_ylidx.HOKA_3_PITCH_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_3_PITCH_METER == null)
                    {
                        _ylidx.HOKA_3_PITCH_METER = value;
                    }
                }
            }
            /// <summary>その他４・名称</summary>
            public string HOKA_4_NM
            {
                get
                {
                    // Group 4 name, returned unchanged.
                    return _ylidx.HOKA_4_NM;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_4_NM))
                    {
                        _ylidx.HOKA_4_NM = value;
                    }
                }
            }
            /// <summary>その他４・材質</summary>
            public string HOKA_4_ZAI_CD
            {
                get
                {
                    return _ylidx.HOKA_4_ZAI_CD;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_4_ZAI_CD))
                    {
                        _ylidx.HOKA_4_ZAI_CD = value;
                    }
                }
            }
            /// <summary>その他４・計</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_4_KEI
            {
                get
                {
                    // Group 4 count, null read as 0.
                    return (_ylidx.HOKA_4_KEI == null ? 0 : (int)_ylidx.HOKA_4_KEI);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_4_KEI == null)
                    {
                        _ylidx.HOKA_4_KEI = value;
                    }
                }
            }
            /// <summary>その他４・長式</summary>
            public string HOKA_4_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_4_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_4_LEN_SHIKI))
                    {
                        _ylidx.HOKA_4_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他４・定尺長式</summary>
            public string HOKA_4_TEI_LEN_SHIKI
            {
                get
                {
                    // Returns group 4's TEI_LEN text unchanged.
                    return _ylidx.HOKA_4_TEI_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    // Unlike its siblings, this condition also compares the new value with the
                    // stored one. The comparison only skips a write when a blank slot would
                    // receive the same string, for example "" over "" or null over null, so the
                    // stored result matches what the plain blank test gives.
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_4_TEI_LEN_SHIKI) && value != _ylidx.HOKA_4_TEI_LEN_SHIKI)
                    {
                        _ylidx.HOKA_4_TEI_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他４・対象長さ式</summary>
            public string HOKA_4_TGT_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_4_TGT_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_4_TGT_LEN_SHIKI))
                    {
                        _ylidx.HOKA_4_TGT_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他４・本数</summary>
            /// <remarks>桁数：１０、小数桁数：０</remarks>
            public int HOKA_4_HON
            {
                get
                {
                    // Group 4 piece count, null read as 0.
                    return (_ylidx.HOKA_4_HON == null ? 0 : (int)_ylidx.HOKA_4_HON);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_4_HON == null)
                    {
                        _ylidx.HOKA_4_HON = value;
                    }
                }
            }
            /// <summary>その他４・ピッチ長式</summary>
            public string HOKA_4_PITCH_LEN_SHIKI
            {
                get
                {
                    return _ylidx.HOKA_4_PITCH_LEN_SHIKI;
                }
                set
                {
                    if (_ylidx == null) return;
                    if (string.IsNullOrWhiteSpace(_ylidx.HOKA_4_PITCH_LEN_SHIKI))
                    {
                        _ylidx.HOKA_4_PITCH_LEN_SHIKI = value;
                    }
                }
            }
            /// <summary>その他４・ピッチメートル</summary>
            /// <remarks>桁数：１５、小数桁数：１</remarks>
            public decimal HOKA_4_PITCH_METER
            {
                get
                {
                    // Group 4 numeric pitch, null read as 0m.
                    return (_ylidx.HOKA_4_PITCH_METER == null ? 0 : (decimal)_ylidx.HOKA_4_PITCH_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    if (_ylidx.HOKA_4_PITCH_METER == null)
                    {
                        _ylidx.HOKA_4_PITCH_METER = value;
                    }
                }
            }
            /// <summary>平均厚メートル</summary>
            /// <remarks>桁数：１３、小数桁数：３</remarks>
            public decimal HEIKIN_ATSU_METER
            {
                get
                {
                    // Average thickness; null reads as 0m, and no rounding to the three decimals
                    // in the remark is applied.
                    return (_ylidx.HEIKIN_ATSU_METER == null ? 0 : (decimal)_ylidx.HEIKIN_ATSU_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Example: writing 0.125 on a null slot stores 0.125; a later 0.2 is dropped.
                    if (_ylidx.HEIKIN_ATSU_METER == null)
                    {
                        _ylidx.HEIKIN_ATSU_METER = value;
                    }
                }
            }
            /// <summary>単スパン新スパンメートル</summary>
            /// <remarks>桁数：１５、小数桁数：３</remarks>
            public decimal TANPEN_SHIN_SUNPO_METER
            {
                get
                {
                    // A null slot reads as 0, so a caller that sees 0 cannot tell whether the next
                    // write of 0 will store 0 (slot null) or 1 (slot already 0).
                    return (_ylidx.TANPEN_SHIN_SUNPO_METER == null ? 0 : (decimal)_ylidx.TANPEN_SHIN_SUNPO_METER);
                }
                // Extends the write-once rule with one more case for a repeated zero.
                set
                {
                    if (_ylidx == null) return;
                    // The first write into a null slot stores the value as given, including 0.
                    if (_ylidx.TANPEN_SHIN_SUNPO_METER == null)
                    {
                        _ylidx.TANPEN_SHIN_SUNPO_METER = value;
                    }
                    else if (value == 0 && _ylidx.TANPEN_SHIN_SUNPO_METER == 0)
                    {
                        // Reached only when the slot already holds 0 and 0 is written again, which
                        // makes the slot 1. Trace: set 0 stores 0; set 0 again stores 1; a third
                        // set 0 leaves 1 because the slot is no longer 0; set 2.5 while the slot
                        // holds 0 is ignored.
                        _ylidx.TANPEN_SHIN_SUNPO_METER = 1;
                    }
                }
            }
            /// <summary>長スパン単スパン新スパンメートル</summary>
            /// <remarks>桁数：１５、小数桁数：３</remarks>
            public decimal CHOHEN_SHIN_SUNPO_METER
            {
                get
                {
                    // Behaves like the TANPEN_SHIN_SUNPO_METER getter: null reads as 0.
                    return (_ylidx.CHOHEN_SHIN_SUNPO_METER == null ? 0 : (decimal)_ylidx.CHOHEN_SHIN_SUNPO_METER);
                }
                set
                {
                    if (_ylidx == null) return;
                    // Same rules as TANPEN_SHIN_SUNPO_METER: a null slot takes any value, a stored
                    // 0 becomes 1 only when 0 is written again, and any other write after the
                    // first is dropped.
                    if (_ylidx.CHOHEN_SHIN_SUNPO_METER == null)
                    {
                        _ylidx.CHOHEN_SHIN_SUNPO_METER = value;
                    }
                    else if (value == 0 && _ylidx.CHOHEN_SHIN_SUNPO_METER == 0)
                    {
                        // Trace: with 0 stored, writing 0 gives 1; with 0 stored, writing 4.2
                        // keeps 0; with 3.5 stored, writing 0 keeps 3.5.
                        _ylidx.CHOHEN_SHIN_SUNPO_METER = 1;
                    }
                }
            }
            #endregion
        }
    }
}
