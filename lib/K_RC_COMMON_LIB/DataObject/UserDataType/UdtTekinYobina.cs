using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the rebar designation.
    /// </summary>
    public class UdtTekinYobina : KUserDataTypeBase
    {
        public int? KEI { get; set; }

        public string YOBINA { get; set; }
    }
}
