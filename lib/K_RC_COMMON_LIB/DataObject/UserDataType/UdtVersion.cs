using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The version of a database: the version of the program that created it.
    /// </summary>
    public class UdtVersion : KUserDataTypeBase
    {
        public int? CREATE_MAJOR_NO { get; set; }

        public int? CREATE_MINOR_NO { get; set; }

        public int? CREATE_REVISION_NO { get; set; }

        public int? CHECK_KEISAN_KBN { get; set; }

        public int? UNYO_MAJOR_NO { get; set; }

        public int? UNYO_MINOR_NO { get; set; }

        public int? UNYO_REVISION_NO { get; set; }
    }
}
