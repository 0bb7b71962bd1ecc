using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A numbering row of the wall openings, sent with a wall takeoff save: the new display order (HYOJI_JUN) of an opening.
    /// </summary>
    public class UdtKabeTateguNum : KUserDataTypeBase
    {
        public string INPUT_KBN { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? KABE_TATEGU_KAIKO_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
