/*
 * Groups five master-file collections whose element type names come through the UserDataType
 * import, and each is null until set.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The international standard's masters of a saved master file.
    /// </summary>
    public class WsKokusaiMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtBuiKeiTgtConf> BuiKeiTgtConfFileInf { get; set; }

        public IEnumerable<UdtTaniJuryo> TaniJuryoFileInf { get; set; }

        public IEnumerable<UdtFook> FookFileInf { get; set; }

        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishuFileInf { get; set; }

        /// <summary>
        /// Uses the same name and UdtLossRt element type as WsLossRtMasterFileInf, so that object's
        /// rows can be assigned here directly.
        /// </summary>
        public IEnumerable<UdtLossRt> LossRtFileInf { get; set; }
    }
}
