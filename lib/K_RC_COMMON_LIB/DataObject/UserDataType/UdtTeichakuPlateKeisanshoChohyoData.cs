/*
 * Holds one report row as settable properties with no logic. Its twelve members match members of
 * UdtTeichakuPlateKeisan by name and type, so that class's values map across by name alone.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the anchor plate calculation sheet report.
    /// </summary>
    public class UdtTeichakuPlateKeisanshoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public string ZAI_CD { get; set; }

        public int? TEKIN_KEI { get; set; }

        public int? TEKIN_TYPE { get; set; }

        public int? KASHO { get; set; }

        public int? BAISU { get; set; }

        public int? TOTAL_KOSU { get; set; }
    }
}
