using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A numbering row of the takeoff rows, sent with a takeoff save: the new display order (HYOJI_JUN) of a row.
    /// </summary>
    public class UdtHiroiNum : KUserDataTypeBase
    {
        public string INPUT_KBN { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
