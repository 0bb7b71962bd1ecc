/*
 * Reads the user list and writes one user record using the caller's connection. Reading delegates
 * to ExecReadProcedureUtility and maps a null result to NG. Writing wraps the single UserInf in a
 * one-row table-valued parameter and runs the WriteUserInf procedure, passing the DB_BASIC setting
 * as the database argument. In server reference mode the write is skipped and reported as OK, and
 * in every method exceptions are caught and reported as NG before returnResponse is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER
{
    // メモ: [リファクタリング] メニューの [名前の変更] コマンドを使用すると、コードと config ファイルの両方で同時にクラス名 "E070_LoginUserMaster" を変更できます。
    public class E070_LoginUserMaster : KRcServiceBase, IE070_LoginUserMaster
    {
        /// <summary>
        /// ユーザ情報リストを取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtUserInf> ReadUserInf(RcWsBase prm)
        {
            IEnumerable<UdtUserInf> ret = null;

            try
            {
                // As with the other reads, only a null result counts as NG, so an empty user list
                // is still reported as OK.
                ret =  ExecReadProcedureUtility.ExecReadUserList(this, prm.DBConnection);

                if (ret != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception e)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(ret);

        }


        /// <summary>
        /// ユーザ情報リストを登録する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public void WriteUserInf(WsUserInf prm)
        {
            // サーバ参照用モードのとき
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 正常終了で返す
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            else
            {
                bool isSuccess = false;
                IEnumerable<UdtUserInf> uui;
                // The procedure takes a table, so the one user is wrapped in a one-element array
                // before conversion, giving a table of exactly one row.
                uui = new[] { prm.UserInf };

                try
                {
                    // The procedure name is the nested type's simple name, WriteUserInf, and the
                    // last argument is the DB_BASIC setting rather than anything taken from the
                    // caller's request.
                    using (var dba = getDataBaseAccess(typeof(ProcedureConstant.WriteUserInf).Name,
                                                       prm.DBConnection.InstanceName,
                                                       prm.DBConnection.UserName,
                                                       prm.DBConnection.Password,
                                                       // マスターDB
                                                       Properties.Settings.Default.DB_BASIC))
                    {
                        dba.SetParam("UdtUserInf", SqlDbType.Structured, uui.List2DataTable());
                        dba.ExecProcedure();

                        // Any return value other than OK leaves isSuccess false, so NG is recorded
                        // even though no exception was raised.
                        if (dba.ReturnValue == (SqlServerConstant.RETURN_VALUE.OK))
                        {
                            isSuccess = true;
                        }
                        if (isSuccess)
                        {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }

                    }
                }
                catch (Exception e)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            // Reached after OK, after NG from the return value, and after a caught exception; only
            // the reference-mode branch responds earlier.
            returnResponse();
        }


    }
}
