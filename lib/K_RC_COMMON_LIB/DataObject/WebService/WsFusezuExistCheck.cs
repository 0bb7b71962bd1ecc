using K_RC_COMMON_LIB.Constant;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A drawing (or file) name and the folder that should hold it.
    /// </summary>
    public class WsFusezuExistCheck : RcWsBase
    {
        public string cadFolderPath { get; set; }

        public string BukenNM { get; set; }

        public RcCommonConstant.ConvertVersionType ConvertFusezu { get; set; }
    }
}
