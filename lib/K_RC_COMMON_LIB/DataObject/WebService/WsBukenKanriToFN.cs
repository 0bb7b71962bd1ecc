/*
 * Flat, upper-case-named copy of a property row; unlike the request types it has no base class, so
 * it carries no connection or user.
 */
namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A property as another system receives it.
    /// </summary>
    public class WsBukenKanriToFN
    {
        public string UPDATE_CD { get; set; }

        public int BUKEN_NO { get; set; }

        public string BUKEN_NM { get; set; }

        /// <summary>
        /// Nullable: a row may have no update date.
        /// </summary>
        public System.DateTime? UPDATE_DT { get; set; }

        public string BUKEN_FOLDER { get; set; }

        public string BUKEN_KANRI_NO { get; set; }

        public string BIKO { get; set; }

        public string BUKEN_COLOR { get; set; }

        public string USER_NM { get; set; }

        public bool IS_SELECTED { get; set; }
    }
}
