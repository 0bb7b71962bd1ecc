/*
 * Groups twelve master-file collections, each a sequence of a different type named through the
 * UserDataType import. None has an initializer, so each is null until assigned.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The name masters of a saved master file.
    /// </summary>
    public class WsNmMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtTekinZaishu> TekinZaishuFileInf { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodoFileInf { get; set; }

        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsuFileInf { get; set; }

        public IEnumerable<UdtWireZaishu> WireZaishuFileInf { get; set; }

        public IEnumerable<UdtYosetsuZaishu> YosetsuZaishuFileInf { get; set; }

        public IEnumerable<UdtYoutoNm> YoutoNmFileInf { get; set; }

        public IEnumerable<UdtKozoNm> KozoNmFileInf { get; set; }

        public IEnumerable<UdtGaikoNm> GaikoNmFileInf { get; set; }

        /// <summary>
        /// Uses the same UdtKutaiKbnNm element type and import as WsKutaiKbnNm.KutaiKbnNm, so this
        /// sequence can be assigned there directly.
        /// </summary>
        public IEnumerable<UdtKutaiKbnNm> KutaiKbnNmFileInf { get; set; }

        public IEnumerable<UdtCalcKijunNm> CalcKijunNmFileInf { get; set; }

        public IEnumerable<UdtKuniKijunNm> KuniKijunNmFileInf { get; set; }

        public IEnumerable<UdtBuiNm> BuiNmFileInf { get; set; }
    }
}
