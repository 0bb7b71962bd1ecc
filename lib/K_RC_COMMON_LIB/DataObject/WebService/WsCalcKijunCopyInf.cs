namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Copies the settings of one calculation standard to another.
    /// </summary>
    public class WsCalcKijunCopyInf : RcWsBase
    {
        public string CopyFromCalcKijunCode { get; set; }

        public string CopyToCalcKijunCode { get; set; }

        /// <summary>Which groups of settings are copied.</summary>
        public int CopyTargetKbn { get; set; }
    }
}
