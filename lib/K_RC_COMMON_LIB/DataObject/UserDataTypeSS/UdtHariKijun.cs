using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the beam standard.
    /// </summary>
    public class UdtHariKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public string IBARI_GAI_ST_KEISHIKI_KBN { get; set; }

        public int? IBARI_GAI_ST_KEI { get; set; }

        public int? IBARI_GAI_ST_HON { get; set; }

        public int? IBARI_GAI_ST_PITCH { get; set; }

        public int? IBARI_GAI_ST_YOSETSU_KASHO { get; set; }

        public string IBARI_CHUO_ST_KEISHIKI_KBN { get; set; }

        public int? IBARI_CHUO_ST_KEI { get; set; }

        public int? IBARI_CHUO_ST_HON { get; set; }

        public int? IBARI_CHUO_ST_PITCH { get; set; }

        public int? IBARI_CHUO_ST_YOSETSU_KASHO { get; set; }

        public string IBARI_NAI_ST_KEISHIKI_KBN { get; set; }

        public int? IBARI_NAI_ST_KEI { get; set; }

        public int? IBARI_NAI_ST_HON { get; set; }

        public int? IBARI_NAI_ST_PITCH { get; set; }

        public int? IBARI_NAI_ST_YOSETSU_KASHO { get; set; }

        public string KBARI_GAI_ST_KEISHIKI_KBN { get; set; }

        public int? KBARI_GAI_ST_KEI { get; set; }

        public int? KBARI_GAI_ST_HON { get; set; }

        public int? KBARI_GAI_ST_PITCH { get; set; }

        public int? KBARI_GAI_ST_YOSETSU_KASHO { get; set; }

        public string KBARI_CHUO_ST_KEISHIKI_KBN { get; set; }

        public int? KBARI_CHUO_ST_KEI { get; set; }

        public int? KBARI_CHUO_ST_HON { get; set; }

        public int? KBARI_CHUO_ST_PITCH { get; set; }

        public int? KBARI_CHUO_ST_YOSETSU_KASHO { get; set; }

        public string KBARI_NAI_ST_KEISHIKI_KBN { get; set; }

        public int? KBARI_NAI_ST_KEI { get; set; }

        public int? KBARI_NAI_ST_HON { get; set; }

        public int? KBARI_NAI_ST_PITCH { get; set; }

        public int? KBARI_NAI_ST_YOSETSU_KASHO { get; set; }

        public int? IBARI_HABADOME_KEI { get; set; }

        public int? IBARI_HABADOME_PITCH { get; set; }

        public int? IBARI_NIDANUKE_KEI { get; set; }

        public int? IBARI_NIDANUKE_PITCH { get; set; }

        public int? KBARI_HABADOME_KEI { get; set; }

        public int? KBARI_HABADOME_PITCH { get; set; }

        public int? KBARI_NIDANUKE_KEI { get; set; }

        public int? KBARI_NIDANUKE_PITCH { get; set; }
    }
}
