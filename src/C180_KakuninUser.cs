/*
 * Builds the list of users currently shown as logged in to a property for the C180 screen. It
 * reads the UdtBukenHaita rows named by prm.data. When prm.data2 holds a property number, it then
 * adds the users who have that property open in the edit screen (SHORI_NO 2) and are not already
 * among those rows.
 */
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using System.Data.SqlClient;
using System.Data;
using System.ServiceModel;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// このクラスは画面操作「C180_ログインユーザー確認」に対応したアンビエントです。
    /// </summary>
    public class C180_KakuninUser : KRcServiceBase, IC180_KakuninUser
    {

        /// <summary>
        /// ログインしているユーザーを取得する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtBukenHaita> GetUserList(WsStringData prm)
        {
            List<UdtBukenHaita> result = null;
            try
            {
                result = new List<UdtBukenHaita>();
                //検索実行
                IEnumerable<UdtBukenHaita> udtbaitas = null;
                udtbaitas = ExecReadProcedureUtility.ExecReadBukenHaita(this, prm.DBConnection, prm.data);
                if (udtbaitas != null)
                {
                    result = udtbaitas.ToList();

                    // 物件編集画面使用中の ユーザー一覧取得
                    IEnumerable<UdtSystemHaita> shaitas = null;
                    if (prm.data2 != null)
                    {
                        // int.Parse throws on a non-numeric data2, which lands in the catch and
                        // returns a null list with NG.
                        int mbukenno = int.Parse(prm.data2);
                        shaitas = ExecReadProcedureUtility.ExecReadBukenEditList(this, prm.DBConnection,
                            Properties.Settings.Default.DB_BASIC, mbukenno);
                    }
                    if (shaitas != null)
                    {
                        foreach (UdtSystemHaita item in shaitas.Where(x => x.SHORI_NO == 2)) // 物件編集
                        {
                            // The check looks only at the rows first read, not at result, so two
                            // edit rows with the same LOGIN_ID are both added.
                            if(!udtbaitas.Where(x => x.LOGIN_ID == item.LOGIN_ID).Any())
                            result.Add(new UdtBukenHaita()
                            {
                                LOGIN_ID = item.LOGIN_ID,
                                USER_NM = item.USER_NM,
                                FUNCTION_NM = "物件ログイン"
                            });
                        }
                    }

                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // A null read gives NG but still returns the empty list created above, unlike
                    // the catch, which returns null.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return this.returnResponse<IEnumerable<UdtBukenHaita>>(null);
            }
            return this.returnResponse<IEnumerable<UdtBukenHaita>>(result);
        }
    }
}
