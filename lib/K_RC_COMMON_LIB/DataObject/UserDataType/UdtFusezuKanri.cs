using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A drawing folder of the CAD folder, recorded in the basic database.
    /// </summary>
    public class UdtFusezuKanri : KUserDataTypeBase
    {
        public string FUSEZU_NM { get; set; }

        public System.DateTime? UPDATE_DATETIME { get; set; }
    }
}
