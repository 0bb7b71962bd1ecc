using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the calculation Sho Tekin Nm.
    /// </summary>
    public class UdtKeisanShoTekinNm : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }

        public string HENKO_NM { get; set; }

        public int? TEKIN_CD { get; set; }

        public string NM { get; set; }

        public string HYOJUN_NM { get; set; }

        public string KYU_NM { get; set; }
    }
}
