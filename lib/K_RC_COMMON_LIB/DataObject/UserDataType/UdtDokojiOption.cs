using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork option.
    /// </summary>
    public class UdtDokojiOption : KUserDataTypeBase
    {
        public bool? JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG { get; set; }

        public bool? KENSETSU_HASEIDO_ZENRYO_JOGAI_SHOBUN_FLG { get; set; }

        public int? KEY { get; set; }

        public bool? KISO_KAI_G_B_CALC_FLG { get; set; }

        public bool? KUTAI_KBN_BETSU_FLG { get; set; }

        public bool? NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG { get; set; }

        public bool? NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG { get; set; }

        public bool? NEKIRI_MARUME_FLG { get; set; }

        public bool? NEKIRI_SHOSAI_SHIKI_CREATE_FLG { get; set; }

        public bool? RUBBLE_BETSU_SHUKEI_FLG { get; set; }

        public bool? SUTE_CON_TOME_CALC_FLG { get; set; }

        public bool? UMEMODOSHI_GL_FLG { get; set; }

        /// <summary>The height (mm) of the slab above ground level, for the fill above GL.</summary>
        public int? UMEMODOSHI_GL_HEIGHT { get; set; }

        public bool? ZATSU_HIROI_KISO_CALC_FLG { get; set; }
    }
}
