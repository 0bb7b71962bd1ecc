using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork part slab.
    /// </summary>
    public class UdtJigyoBuiSlab : KUserDataTypeBase
    {
        public bool BOUSHITSU_FUYO_FLG { get; set; }

        public bool DANNETSU_FUYO_FLG { get; set; }

        public string KIGO { get; set; }

        public bool SENTAKU_FLG { get; set; }
    }
}
