using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the loss rate maintenance.
    /// </summary>
    public class UdtLossRtMaintenance : KUserDataTypeBase
    {
        public bool KOKUSAI_FLG { get; set; }

        public string ZAI_CD { get; set; }

        public string ZAI_NM { get; set; }

        public int? KEI { get; set; }

        public decimal? LOSS_RT { get; set; }
    }
}
