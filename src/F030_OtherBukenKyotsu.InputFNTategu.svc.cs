/*
 * Copies a tategu list into the selected buken's database, adding the rows after those already
 * stored. Both methods return OK without writing when the connection is in reference mode.
 * Otherwise they read the current maximum KEY and HYOJI_JUN and renumber the incoming rows to
 * follow those maxima. Each row is marked "I", its KIGO is trimmed, and the rows are sent to the
 * write procedure as a table-valued parameter. InputFNTategu takes its rows either from the
 * request or from another buken's database. InputFNSSTategu always uses the rows in the request.
 * The outcome becomes an OK or NG status, and the response is sent once at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;

namespace K_RC_SERVER
{
    public partial class F030_OtherBukenKyotsu : K_RC_SERVER.Base.KRcServiceBase, IF030_OtherBukenKyotsu
    {
        /// <summary>
        /// 他物件の建具リストの登録
        /// </summary>
        /// <param name="prm">プロシージャ引数情報</param>
        public void InputFNTategu(WsFNInputInf prm)
        {
            // 参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // In reference mode nothing is written, but the caller still gets OK.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            // Both counters start at 0, so when the target has no rows the first inserted row gets
            // KEY 1 and HYOJI_JUN 1.
            Int32? keyDispJun = 0;
            Int32? dispJun = 0;
            IEnumerable<UdtTateguList> list;

            try
            {
                // 表示用の情報の最大値を取得
                IEnumerable<UdtMaxValueInfo> udtReadTateguListInf
                    = ExecReadProcedureUtility.ExecReadTateguListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // 取得できて、そのレコードに値がある場合
                if (udtReadTateguListInf.Count() > 0)
                {
                    // Null maxima fall back to 0; for example, a stored maximum KEY of 12 makes
                    // the first copied row KEY 13.
                    keyDispJun = udtReadTateguListInf.First().KEY ?? 0;
                    dispJun = udtReadTateguListInf.First().HYOJI_JUN ?? 0;
                }

                // 7文字情報がなく、建具リストが渡された場合
                if (string.IsNullOrWhiteSpace(prm.DbPrefixFn) && prm.TateguList != null)
                {
                    // Rows from the request are used only when DbPrefixFn is blank and a list was
                    // sent; otherwise the rows are read through the FN connection info with the
                    // "F100_" prefix.
                    list = prm.TateguList;
                }
                // それ以外の場合
                else
                {
                    // 他物件から建具リストを取得する
                    using (DataBaseAccess dbAccess
                        = this.getDataBaseAccess(typeof(ProcedureConstant.ReadTateguList).Name
                                                , prm.FNDBConnectionInfo.InstanceName
                                                , prm.FNDBConnectionInfo.UserName
                                                , prm.FNDBConnectionInfo.Password
                                                , prm.FNBuken.BUKEN_NM
                                                , "F100_")
                        )
                    {
                        // プロシージャを実行
                        IEnumerable<UdtTateguList> udtTateguList = dbAccess.ExecProcedure<UdtTateguList>();

                        // If the read does not succeed, the method returns before anything is
                        // written, so the target is left unchanged.
                        if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                        {
                            // 返却
                            list = udtTateguList;
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                            this.returnResponse();
                            return;
                        }
                    }
                }

                // Rows are numbered in sequence order; for example, maxima KEY 5 and HYOJI_JUN 8
                // with three rows give KEYs 6, 7, 8 and HYOJI_JUN 9, 10, 11.
                foreach (var buff in list)
                {
                    // Every row is sent with update code "I", whatever value it carried before.
                    buff.UPDATE_CD = "I";

                    buff.KEY = ++keyDispJun;
                    buff.HYOJI_JUN = ++dispJun;

                    // A null KIGO throws here, and the catch turns that into an NG status.
                    buff.KIGO = buff.KIGO.Trim();
                }

                // 登録
                using (DataBaseAccess dbAccess
                   = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTateguList).Name
                                           , prm.DBConnection.InstanceName
                                           , prm.DBConnection.UserName
                                           , prm.DBConnection.Password
                                           , prm.SelectedBuken.BUKEN_NM
                                           , null))
                {
                    // プロシージャ引数パラメータ
                    dbAccess.SetParam("UdtTateguList", SqlDbType.Structured
                                        , DataObjectUtility.List2DataTable<UdtTateguList>(list));
                    // The second table parameter is always sent with no rows.
                    dbAccess.SetParam("UdtListDispNum", SqlDbType.Structured
                                        , DataObjectUtility.List2DataTable<UdtListDispNum>(new List<UdtListDispNum>()));

                    // プロシージャを実行する
                    dbAccess.ExecProcedure();

                    // 処理結果によりステータスを設定する
                    if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the read, the renumbering or the write gives NG, and
                // execution then falls through to the single response below.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Both the normal path and the exception path reach this call, so the response is sent
            // exactly once.
            this.returnResponse();
        }

        /// <summary>
        /// SS鉄部の他物件の建具リストの登録
        /// </summary>
        /// <param name="prm">プロシージャ引数情報</param>
        public void InputFNSSTategu(WsFNInputInf prm)
        {
            // 参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            Int32? keyDispJun = 0;
            Int32? dispJun = 0;

            // This method has no branch for reading from another buken, so the request's list is
            // the only source; a null list throws in the loop below and ends as NG.
            IEnumerable<UdtTateguList> list = prm.TateguList;

            try
            {
                // 表示用の情報の最大値を取得
                IEnumerable<UdtMaxValueInfo> udtReadTateguListInf
                    = ExecReadProcedureUtility.ExecReadTateguListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // 取得できて、そのレコードに値がある場合
                if (udtReadTateguListInf.Count() > 0)
                {
                    // Same fallback as the other method: a missing maximum counts as 0, so
                    // numbering starts at 1.
                    keyDispJun = udtReadTateguListInf.First().KEY ?? 0;
                    dispJun = udtReadTateguListInf.First().HYOJI_JUN ?? 0;
                }

                // Numbering continues after the stored maxima in list order, exactly as in
                // InputFNTategu.
                foreach (var buff in list)
                {
                    buff.UPDATE_CD = "I";

                    buff.KEY = ++keyDispJun;
                    buff.HYOJI_JUN = ++dispJun;

                    // A null KIGO throws here and is reported as NG by the catch.
                    buff.KIGO = buff.KIGO.Trim();
                }

                // 登録
                using (DataBaseAccess dbAccess
                   = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTateguList).Name
                                           , prm.DBConnection.InstanceName
                                           , prm.DBConnection.UserName
                                           , prm.DBConnection.Password
                                           , prm.SelectedBuken.BUKEN_NM
                                           , null))
                {
                    // プロシージャ引数パラメータ
                    dbAccess.SetParam("UdtTateguList", SqlDbType.Structured
                                        , DataObjectUtility.List2DataTable<UdtTateguList>(list));
                    // As above, the display-number table parameter is always sent empty.
                    dbAccess.SetParam("UdtListDispNum", SqlDbType.Structured
                                        , DataObjectUtility.List2DataTable<UdtListDispNum>(new List<UdtListDispNum>()));

                    // プロシージャを実行する
                    dbAccess.ExecProcedure();

                    // 処理結果によりステータスを設定する
                    if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // A failure at any step, including the maximum-value read, is reported only as NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // The single response for the success, NG and exception paths.
            this.returnResponse();
        }
    }
}
