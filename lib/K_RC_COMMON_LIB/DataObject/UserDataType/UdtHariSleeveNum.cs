using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A numbering row of the beam sleeves, sent with a beam takeoff save: the new display order (HYOJI_JUN) of a sleeve.
    /// </summary>
    public class UdtHariSleeveNum : KUserDataTypeBase
    {
        public string INPUT_KBN { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HARI_SLEEVE_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
