using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the error list.
    /// </summary>
    public class UdtErrorList : KUserDataTypeBase
    {
        /// <summary>The number of the row in the list.</summary>
        public int? SEQ_NO { get; set; }

        /// <summary>The list that the row comes from (its table name, e.g. HashiraList).</summary>
        public string LIST_NM { get; set; }

        /// <summary>The KEY of the list row (or the TORI_KEY of the takeoff line) that the row is about.</summary>
        public int? LIST_KEY { get; set; }

        /// <summary>The part code of the member.</summary>
        public int? BUI_CD { get; set; }

        /// <summary>The floor of the member.</summary>
        public int? KAI_SEQ { get; set; }

        /// <summary>The symbol of the member.</summary>
        public string KIGO { get; set; }

        /// <summary>The degree: ERROR or WARNING (RcDBValueConstant.ERROR_LEVEL).</summary>
        public string ERROR_LEVEL { get; set; }

        /// <summary>What is wrong.</summary>
        public string ERROR_NAIYO { get; set; }

        /// <summary>Whether the row is shown on the error list.</summary>
        public bool? ERROR_LIST_TAISHO_FLG { get; set; }
    }
}
