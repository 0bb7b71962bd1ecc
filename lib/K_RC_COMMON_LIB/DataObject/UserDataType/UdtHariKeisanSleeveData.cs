using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam calculation sleeve data.
    /// </summary>
    public class UdtHariKeisanSleeveData : KUserDataTypeBase
    {
        public int? HIROI_KEY { get; set; }
        public string INPUT_KBN { get; set; }
        public int? TORI_KEY { get; set; }
        public string SLEEVE_KIGO { get; set; }
        public int? SLEEVE_KASHO { get; set; }
    }
}
