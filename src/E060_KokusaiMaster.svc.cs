/*
 * Serves the international-standard master screen: it reads the list of standard names, reads the
 * building settings for one calculation standard, and writes those settings back through a stored
 * procedure. The building-settings read keeps only rows with certain BUI_CD codes. Each method
 * records OK or NG with setStatus before handing its result to returnResponse. Exceptions are
 * caught and reported as NG rather than rethrown. Reads go through ExecReadProcedureUtility, while
 * the write opens its own database access from the caller's connection details and skips the
 * database entirely when that connection is in server reference mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;

using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;
using SYMETEC_COMMON_LIB.Utility;

using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;

using SYMETEC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    public class E060_KokusaiMaster : KRcServiceBase, IE060_KokusaiMaster
    {
        /// <summary>
        /// 国際基準名を取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtKuniKijunNm> ReadKuniKijunNm(RcWsBase prm)
        {

            IEnumerable<UdtKuniKijunNm> ret = null;

            try {
                // A null result, not an empty one, is what marks this read as NG; an empty list
                // still counts as OK.
                ret = ExecReadProcedureUtility.ExecReadKuniKijunNm(this, prm.DBConnection);

                if (ret != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception e) {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(ret);
        }

        /// <summary>
        /// 国際基準の建物名一覧を取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public VmKokusaiSknTgtTypeMaster ReadBuiKeiTgtConf(VmKokusaiSknTgtTypeMaster prm)
        {
            IEnumerable<UdtBuiKeiTgtConf> ret = null;
            
            try{
                // The third argument is passed as null, and CalcKijuncd selects which calculation
                // standard's rows come back.
                ret = ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, null, prm.CalcKijuncd);

                if (ret != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
                // Only rows whose BUI_CD is 3, 4, 6, 7 or 8 are kept, so a row with BUI_CD 5 is
                // dropped; Where is deferred, so the filter runs when the result is enumerated,
                // and the filtered rows replace BuiKeiTgtConf on the same prm object that is
                // returned.
                prm.BuiKeiTgtConf = ret.Where(x => x.BUI_CD == 6 ||
                                                   x.BUI_CD == 3 ||
                                                   x.BUI_CD == 4 ||
                                                   x.BUI_CD == 7 ||
                                                   x.BUI_CD == 8);
            }
            catch (Exception e) {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 国際基準の建物名一覧を登録する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public void WriteBuiKeiTgtConf(VmKokusaiSknTgtTypeMaster prm)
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
                try
                {
                    // The procedure name is the simple name of the nested type,
                    // WriteBuiKeiTgtConf, and null is passed in the last position, where the other
                    // write services pass a database name.
                    using (var dba =  getDataBaseAccess(typeof(ProcedureConstant.WriteBuiKeiTgtConf).Name,
                                                        prm.DBConnection.InstanceName,
                                                        prm.DBConnection.UserName,
                                                        prm.DBConnection.Password,
                                                        null))
                    {
                        // The whole list goes as one table-valued parameter, so every row is sent
                        // in a single procedure call.
                        dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, prm.BuiKeiTgtConf.List2DataTable());
                        dba.ExecProcedure();

                        // Only the procedure's OK return value marks success; any other return
                        // value gives NG without raising an exception.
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
                catch (Exception e) {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            // Both the success and failure paths of the write reach this single response call,
            // while the reference-mode branch returns earlier with its own.
            returnResponse();

        }


    }
}
