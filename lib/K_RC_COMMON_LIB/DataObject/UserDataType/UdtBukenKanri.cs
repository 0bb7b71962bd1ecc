using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the property management table: a property's database, its folder and its history (UPDATE_CD "I" adds, "U" updates, "D" deletes the row).
    /// </summary>
    public class UdtBukenKanri : KUserDataTypeBase
    {
        public int BUKEN_NO { get; set; }

        public string BUKEN_NM { get; set; }

        public string BUKEN_FOLDER { get; set; }

        public string UPDATE_CD { get; set; }

        public System.DateTime? UPDATE_DT { get; set; }

        public bool IS_SELECTED { get; set; }

        public string BUKEN_KANRI_NO { get; set; }

        public string BIKO { get; set; }

        public string BUKEN_COLOR { get; set; }

        public string USER_NM { get; set; }
    }
}
