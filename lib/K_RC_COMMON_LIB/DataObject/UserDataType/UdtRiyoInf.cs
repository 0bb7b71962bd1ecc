using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the work table of users in use: UPDATE_CD "I" adds the row, "D" deletes the user's rows.
    /// </summary>
    public class UdtRiyoInf : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public string USER_NM { get; set; }

        /// <summary>The string that identifies the terminal.</summary>
        public string SHIKIBETSU_MOJIRETSU { get; set; }
    }
}
