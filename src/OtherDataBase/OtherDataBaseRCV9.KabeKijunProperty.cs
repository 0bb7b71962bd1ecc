/*
 * Gives the partial OtherDataBaseRCV9 class a list property of UdtKabeKijun entries.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Only this class can replace the list, but callers can still change its contents.
        /// </summary>
        public List<UdtKabeKijun> KabeKijun { get; private set; }
    }
}
