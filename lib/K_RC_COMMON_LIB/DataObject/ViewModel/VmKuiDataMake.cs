using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Making an earthwork takeoff from the piles: its name, the losses, and the takeoff made.
    /// </summary>
    public class VmKuiDataMake : RcWsBase
    {
        /// <summary>The name of the takeoff to make.</summary>
        public string HiroiData { get; set; }

        public int? ConcreteLoss { get; set; }

        public int? TekinLoss { get; set; }

        public UdtDokojiIchiran IchiranData { get; set; }
    }
}
