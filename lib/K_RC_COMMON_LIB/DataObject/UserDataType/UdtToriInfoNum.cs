using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A numbering row of the takeoff line rows, sent with a takeoff save: the new display order (HYOJI_JUN) of a line.
    /// </summary>
    public class UdtToriInfoNum : KUserDataTypeBase
    {
        public string INPUT_KBN { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
