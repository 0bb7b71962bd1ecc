using System.Collections.Generic;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to create, copy, rename, delete, back up or restore drawings (folders of the CAD folder).
    /// </summary>
    public class WsFusezuOperation : RcWsBase
    {
        /// <summary>The drawings the operation works on.</summary>
        public List<UdtFusezuKanri> TargetFusezuList { get; set; }

        /// <summary>The new name of the drawing.</summary>
        public string FusezuName { get; set; }

        /// <summary>The backed-up drawing (a zip).</summary>
        public byte[] FusezuFileInf { get; set; }

        public RcCommonConstant.ConvertVersionType ConvertFusezu { get; set; }
    }
}
