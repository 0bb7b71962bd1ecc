using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the wall standard.
    /// </summary>
    public class UdtKabeKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public int? HABADOME_KEI { get; set; }

        public int? HABADOME_PITCH { get; set; }

        public int? TATE_KAIKO_KEI { get; set; }

        public int? TATE_KAIKO_HON { get; set; }

        public int? YOKO_KAIKO_KEI { get; set; }

        public int? YOKO_KAIKO_HON { get; set; }

        public int? NANA_KAIKO_KEI { get; set; }

        public int? NANA_KAIKO_HON { get; set; }

        public int? JOGE_CORNER_KEI { get; set; }

        public int? JOGE_CORNER_HON { get; set; }

        public int? TATE_CORNER_KEI { get; set; }

        public int? TATE_CORNER_HON { get; set; }
    }
}
