using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to create, copy, move, rename, delete, back up or restore property databases.
    /// </summary>
    public class WsBukenOperation : RcWsBase
    {
        /// <summary>The properties the operation works on (the second one, where used, is the one replaced).</summary>
        public List<UdtBukenKanri> TargetBukenList { get; set; }

        /// <summary>The new name, or the folder to move or restore to.</summary>
        public string PathOrBukenName { get; set; }

        public bool? FunctionFlag { get; set; }

        public string FunctionCd { get; set; }

        /// <summary>The backed-up property (a zip).</summary>
        public byte[] ReadAllBytes { get; set; }

        /// <summary>The drawing folder backed up with the property.</summary>
        public string FusezuNm { get; set; }

        public byte[] FusezuReadAllBytes { get; set; }

        public bool VersionConvertRCSStoRC20 { get; set; }
    }
}
