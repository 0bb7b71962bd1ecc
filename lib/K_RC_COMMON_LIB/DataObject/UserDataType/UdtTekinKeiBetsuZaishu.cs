using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The rebar grade of each diameter range per concrete strength.
    /// </summary>
    public class UdtTekinKeiBetsuZaishu : KUserDataTypeBase
    {
        public bool? KOKUSAI_FLG { get; set; }

        public string CON_KYODO_CD { get; set; }

        public int? KEI { get; set; }

        public string ZAI_CD { get; set; }
    }
}
