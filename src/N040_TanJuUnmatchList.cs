/*
 * Serves the unmatch list screen by filling the view model's TaniJuryoUnmatchList from a read
 * procedure keyed on the selected BUKEN_NM. It sets OK for a non-null result and NG for null or
 * for any exception, then returns the view model through returnResponse.
 */
using System;

using K_RC_SERVER.Base;

using K_RC_COMMON_LIB.DataObject.ViewModel;

using K_RC_COMMON_LIB.Constant;

using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 単重アンマッチリスト関連画面用のWCFサービスクラスです。
    /// </summary>
    public class N040_TanJuUnmatchList : KRcServiceBase, IN040_TanJuUnmatchList
    {
        /// <summary>
        /// 単重アンマッチリスト情報を読み込みます。
        /// </summary>
        /// <param name="prm">単重アンマッチリスト用ビューモデル</param>
        /// <returns>単重アンマッチリスト情報を返却する。</returns>
        public VmTanJuUnmatchList ReadTaniJuryoUnmatchList(VmTanJuUnmatchList prm)
        {
            try
            {
                prm.TaniJuryoUnmatchList = ExecReadProcedureUtility.ExecReadTaniJuryoUnmatchList(this,
                                                                                                    prm.DBConnection,
                                                                                                    prm.SelectedBuken.BUKEN_NM);
                // Only null counts as failure, so an empty list still yields OK.
                if (prm.TaniJuryoUnmatchList != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // If the read throws, the assignment above never happens, so the caller gets NG
                // with its own TaniJuryoUnmatchList left in place.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }
    }
}
