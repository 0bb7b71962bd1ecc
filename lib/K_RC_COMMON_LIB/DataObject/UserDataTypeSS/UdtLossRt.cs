using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the loss rate.
    /// </summary>
    public class UdtLossRt : KUserDataTypeBase
    {
        public bool KOKUSAI_FLG { get; set; }

        public string ZAI_CD { get; set; }

        public int? KEI { get; set; }

        public decimal LOSS_RT { get; set; }
    }
}
