/*
 * Holds eleven independent boolean flags, one per group of data; each defaults to false, so a
 * group counts as selected only when its flag is set true.
 */
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Which masters to save into the master file.
    /// </summary>
    public class VmMasterHozonYomikomi : RcWsBase
    {
        public bool NmMaster { get; set; }

        public bool KeisanKijunBetsuMaster { get; set; }

        public bool TekinKeiBetsuZaishuMaster { get; set; }

        public bool LossRtMaster { get; set; }

        public bool DokojiMaster { get; set; }

        public bool DokojiKamokuMaster { get; set; }

        public bool DokojiNmMaster { get; set; }

        public bool KokusaiMaster { get; set; }

        public bool KeisanJokenSetei { get; set; }

        public bool FusezuTorikomiJoken { get; set; }

        /// <summary>
        /// TekotsuMaster is one of two flags absent from the SS variant.
        /// </summary>
        public bool TekotsuMaster { get; set; }
    }
}
