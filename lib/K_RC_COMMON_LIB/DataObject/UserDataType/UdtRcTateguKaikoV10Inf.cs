using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A fitting opening of a property as the V10 layout gives it to other systems.
    /// </summary>
    public class UdtRcTateguKaikoV10Inf : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public int? SEQ { get; set; }

        public string TATEGU_KIGO_CD { get; set; }

        public int TATEGU_KEIJO_TYPE { get; set; }

        public int? HABA { get; set; }

        public int? TAKASA { get; set; }

        public int? ZOGEN_HABA { get; set; }

        public int? ZOGEN_TAKASA { get; set; }

        public int? SHITEI_COLOR { get; set; }

        public int? HYOJI_JUN { get; set; }
    }
}
