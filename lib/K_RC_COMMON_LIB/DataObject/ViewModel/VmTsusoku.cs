using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The general rules (joints) screen.
    /// </summary>
    public class VmTsusoku
    {
        public UdtTsusoku Tsusoku { get; set; }

        public IEnumerable<VmComboBoxInfo> TekinKeiInf { get; set; }
    }
}
