using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the pile error list: a pile takeoff row whose symbol the pile list lacks.
    /// </summary>
    public class UdtKuiErrorList : KUserDataTypeBase
    {
        /// <summary>The display order (HYOJI_JUN) of the pile takeoff row.</summary>
        public int? ROW_NO { get; set; }

        /// <summary>The symbol of the pile takeoff row.</summary>
        public string KIGO { get; set; }
    }
}
