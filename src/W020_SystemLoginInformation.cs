/*
 * Answers a system login query by reading login rows over the connection carried in the request,
 * then sets OK or NG status through the base class before wrapping the response. A null read
 * result gives NG with an empty response object, and any exception gives NG with a null payload.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using static K_RC_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_RC_SERVER
{
    /// <summary>
    /// システムログインの問い合わせ
    /// </summary>
    public class W020_SystemLoginInformation : KRcServiceBase, IW020_SystemLoginInformation
    {
        #region メインロジック
        /// <summary>
        /// システムログインの問いわせ
        /// </summary>
        /// <param name="prm">検索条件クラス</param>
        /// <returns></returns>
        public WsSystemLoginData ReadSystemLoginData(WsStringData prm)
        {
            // The bare catch turns any failure into NG status instead of letting it propagate,
            // including a null prm, since prm.DBConnection is dereferenced.
            try
            {
                // 戻り値用クラス
                IEnumerable<UdtSystemLoginData> result = null;
                // Created before the read, so the no-data path still returns an object rather than
                // null.
                WsSystemLoginData res = new WsSystemLoginData();

                // データ取得
                result = ExecReadProcedureUtility.ExecReadSystemLoginData(this, prm.DBConnection);

                // 処理終了の設定
                if (result != null)
                {
                    // データあり
                    res.SystemLoginData = result;

                    // An empty but non-null sequence still counts as OK; only null is treated as
                    // no data.
                    setStatus(STATUS_OK_NG.OK);
                }
                else
                {
                    // データなし
                    setStatus(STATUS_OK_NG.NG);
                }

                // 処理結果を返す
                return returnResponse(res);
            }
            catch
            {
                setStatus(STATUS_OK_NG.NG);
                // The cast gives the null argument a type, so returnResponse resolves for
                // WsSystemLoginData.
                return returnResponse((WsSystemLoginData)null);
            }
        }
        #endregion
    }
}
