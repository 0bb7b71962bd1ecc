/*
 * Checks whether any of the first six DicSuteConAtsuCnt values in dojReadDokojiFusezuXMLData lies
 * between 1 and 26.
 */
using K_RC_SERVER.Base;
using System.IO.Compression;

using K_RC_COMMON_LIB.DataObject.DObject;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : K_RC_SERVER.Base.KRcServiceBase
    {
        #region　ワーク内にあるSUTE_CONSD_ATSU_???が1〜26の範囲内かどうか
        /// <summary>
        /// ワーク内にあるSUTE_CONSD_ATSU_???が1〜26の範囲内かどうか
        /// </summary>
        /// <returns>true:範囲内のものがある/false:1つもない</returns>
        private bool checkSuteConAtsu()
        {
            bool bln = false;
            // Only indexes 0 through 5 are examined.
            for (int i = 0; i < 6; i++)
            {
                // Both bounds are inclusive, so 1 and 26 qualify while 0 and 27 do not.
                if (this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[i] >= 1 &&
                    this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[i] <= 26)
                {
                    bln = true;
                    // One in-range value settles the answer, so the loop stops at the first match.
                    break;
                }
            }
            return bln;
        }
        #endregion
    }
}
