/*
 * Reads rows for maintenance and calculation screens by running one database procedure per public
 * static method and returning the rows as typed objects. Every method takes the same path: it asks
 * the service base for a database access object, passing a procedure type's name and the instance,
 * user name and password from the connection info. It then attaches any parameters, executes, and
 * checks the access object's return value. Rows are handed back only when that value equals the
 * normal return code; otherwise the method returns null. The name-master lookups always open the
 * configured master database, while the other reads open the database name passed in. No state is
 * shared between calls, and each call disposes its own access object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER_LIB.Constant.Procedure;
using static K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.DObject;
using SYMETEC_SERVER_LIB.Constant;


namespace K_RC_SERVER.Utility
{
    public partial class ExecReadProcedureUtility
    {
        #region 区画比較のデータ取得
        /// <summary>
        /// サーバ変更
        /// 区画比較
        /// 区噸比較明細・計算状態
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKuiHiroi> ExecReadKuiHiroi(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )
        {
            // Stays null unless the procedure reports the normal return code, so callers must
            // treat null as failure and an empty sequence as a successful read that found no rows.
            IEnumerable<UdtKuiHiroi> retUdt = null;


            // The first argument is the string produced by typeof(ReadKuiHiroi).Name, so renaming
            // that type changes the name sent. The using block disposes the access object when the
            // method leaves, including when ExecProcedure throws.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadKuiHiroi).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                // No parameters are attached before execution; the access layer returns the rows
                // as UdtKuiHiroi objects.
                var result = dbAccess.ExecProcedure<UdtKuiHiroi>();
                // ReturnValue can only be read after ExecProcedure has run, so the result is
                // accepted or discarded afterwards. If the code is anything but Normal, the caller
                // gets null even when rows came back.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            // Exceptions from the access layer are not caught here, so they reach the caller
            // instead of turning into a null return.
            return retUdt;
        }

        /// <summary>
        /// サーバ変更
        /// 区画比較
        /// 区噸比較明細・格納部材・エラー項目
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKuiErrorList> ExecReadKuiErrorList(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )
        {
            IEnumerable<UdtKuiErrorList> retUdt = null;


            // This follows the same path as ExecReadKuiHiroi, but the access object is opened with
            // the ReadKuiErrorList type's name against the project database dbNm.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadKuiErrorList).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtKuiErrorList>();
                // A non-normal return code replaces the fetched UdtKuiErrorList rows with null, so
                // error rows are never partially delivered.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    // This assignment keeps the failure result explicit. The variable already
                    // starts as null, so removing this branch would not change what is returned.
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion 区画比較のデータ取得


        #region 名称取得
        /// <summary>
        /// サーバ変更
        /// 名称マスタ取得
        /// 単位
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public static IEnumerable<UdtTaniNm> ExecReadTaniNm(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon
            )
        {
            // The name-master reads take no database name parameter; only the connection
            // credentials come from the caller.
            IEnumerable<UdtTaniNm> retUdt = null;

            // Unlike the project reads, this opens Properties.Settings.Default.DB_MASTER, so the
            // unit names come from the configured master database whichever project database the
            // caller is working on.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadTaniNm).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , Properties.Settings.Default.DB_MASTER))
            {
                var result = dbAccess.ExecProcedure<UdtTaniNm>();
                // The same normal-code check applies to master data: a failed read gives null, not
                // an empty list.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 名称マスタ取得
        /// 国区分
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKuniKijunNm> ExecReadKuniKijunNm(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon
            )
        {
            IEnumerable<UdtKuniKijunNm> retUdt = null;

            // This uses the ReadKuniKijunNm type's name and the configured master database; only
            // the connection credentials come from dbCon.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadKuniKijunNm).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , Properties.Settings.Default.DB_MASTER))
            {
                var result = dbAccess.ExecProcedure<UdtKuniKijunNm>();
                // The UdtKuniKijunNm rows are returned only on the normal code; otherwise the
                // caller receives null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 名称マスタ取得
        /// 素地材料区分
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokojiZairyoNm> ExecReadDokojiZairyoNm(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon
            )
        {
            IEnumerable<UdtDokojiZairyoNm> retUdt = null;

            // This is the same master-database pattern as ExecReadTaniNm, but with the
            // ReadDokojiZairyoNm type's name.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadDokojiZairyoNm).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , Properties.Settings.Default.DB_MASTER))
            {
                var result = dbAccess.ExecProcedure<UdtDokojiZairyoNm>();
                // A normal return code passes the UdtDokojiZairyoNm rows through unchanged.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 名称マスタ取得
        /// 素地規格区分
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokojiKikakuNm> ExecReadDokojiKikakuNm(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon
            )
        {
            IEnumerable<UdtDokojiKikakuNm> retUdt = null;

            // This opens the master database set in Properties.Settings.Default.DB_MASTER for the
            // ReadDokojiKikakuNm name read.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadDokojiKikakuNm).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , Properties.Settings.Default.DB_MASTER))
            {
                var result = dbAccess.ExecProcedure<UdtDokojiKikakuNm>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    // The failure path yields null; there is no retry or fallback to another
                    // database.
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion 名称取得


        /// <summary>
        /// サーバ変更
        /// 図面取込条件
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static UdtFusezuTorikomiJoken ExecReadFusezuTorikomiJoken(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            // Unlike the other methods, this returns a single object rather than a sequence, and
            // null still signals a non-normal return code.
            UdtFusezuTorikomiJoken retUdt = null;

            // The access object is opened against the caller's dbNm with the
            // ReadFusezuTorikomiJoken type's name and no parameters.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadFusezuTorikomiJoken).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtFusezuTorikomiJoken>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    // First takes only the first row. If the procedure returns three rows, the
                    // other two are ignored; if it returns none, First throws
                    // InvalidOperationException instead of producing null.
                    retUdt = result.First();
                }
                else
                {
                    // On a non-normal code, First is not called, so an empty result in that case
                    // does not throw.
                    retUdt = null;
                }
            }

            return retUdt;
        }



        #region 単位重量
        /// <summary>
        /// サーバ変更
        /// 単位重量の変更に伴う、比重マスタ未登録一覧
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtTaniJuryoUnmatchList> ExecReadTaniJuryoUnmatchList(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )
        {
            IEnumerable<UdtTaniJuryoUnmatchList> retUdt = null;


            // This opens the project database dbNm with the ReadTaniJuryoUnmatchList type's name
            // and attaches no parameters.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadTaniJuryoUnmatchList).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtTaniJuryoUnmatchList>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    // The UdtTaniJuryoUnmatchList rows pass through only on the normal code; an
                    // empty sequence here means nothing was listed.
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion 単位重量


        #region 単重入力
        /// <summary>
        /// サーバ変更
        /// 単重入力
        /// 単重取得
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtTaniJuryoMaintenance> ExecReadTaniJuryoMaintenance(
          KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD
            , IEnumerable<UdtTekinZaishu> UdtTekinZaishu
          )
        {

            // Unlike the parameterless reads, this method forwards two inputs from its caller
            // before executing: KIJUN_CD and a UdtTekinZaishu sequence.
            IEnumerable<UdtTaniJuryoMaintenance> retUdt = null;

            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadTaniJuryoMaintenance).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                // KIJUN_CD goes out as a SQL Char parameter. SetParam is called on this access
                // object before ExecProcedure, so the value is sent with that execution.
                dbAccess.SetParam("KIJUN_CD", System.Data.SqlDbType.Char, KIJUN_CD);
                // The caller's UdtTekinZaishu objects are converted by List2DataTable into a
                // DataTable and sent as a Structured, or table-valued, parameter. The parameter
                // name string must match what the procedure expects.
                dbAccess.SetParam("UdtTekinZaishu", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(UdtTekinZaishu));

                // Execution comes after both SetParam calls. Moving it above them would run the
                // procedure without these inputs.
                var result = dbAccess.ExecProcedure<UdtTaniJuryoMaintenance>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            // The caller gets either the UdtTaniJuryoMaintenance rows or null on a non-normal
            // code.
            return retUdt;
        }
        #endregion 単重入力


        #region 付属金物削除処理
        /// <summary>
        /// サーバ変更
        /// 付属金物削除処理
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtFookMaintenance> ExecReadFookMaintenance(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD
            , IEnumerable<UdtTekinZaishu> UdtTekinZaishu
            )

        {
            IEnumerable<UdtFookMaintenance> retUdt = null;

            // This uses the same parameter pair as ExecReadTaniJuryoMaintenance, but with the
            // ReadFookMaintenance type's name against dbNm.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadFookMaintenance).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                // KIJUN_CD is passed as Char, exactly as in the unit-weight read.
                dbAccess.SetParam("KIJUN_CD", System.Data.SqlDbType.Char, KIJUN_CD);
                // UdtTekinZaishu again becomes a DataTable through List2DataTable and goes out as
                // a Structured parameter before execution.
                dbAccess.SetParam("UdtTekinZaishu", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(UdtTekinZaishu));

                var result = dbAccess.ExecProcedure<UdtFookMaintenance>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion 付属金物削除処理


        #region 歩留り率一覧
        /// <summary>
        /// サーバ変更
        /// 歩留り率一覧
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtLossRtMaintenance> ExecReadLossRtMaintenance(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool KOKUSAI_FLG
                        , IEnumerable<UdtTekinZaishu> UdtTekinZaishu
            )

        {
            IEnumerable<UdtLossRtMaintenance> retUdt = null;

            // This read takes a bool flag instead of KIJUN_CD, plus the same structured
            // UdtTekinZaishu table.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadLossRtMaintenance).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                // KOKUSAI_FLG is sent as SQL Bit, so true goes out as 1 and false as 0.
                dbAccess.SetParam("KOKUSAI_FLG", System.Data.SqlDbType.Bit, KOKUSAI_FLG);
                // The UdtTekinZaishu table parameter is attached in the same way as in the two
                // preceding methods, through List2DataTable and SqlDbType.Structured.
                dbAccess.SetParam("UdtTekinZaishu", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(UdtTekinZaishu));

                var result = dbAccess.ExecProcedure<UdtLossRtMaintenance>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion 歩留り率一覧


        #region 素地プログラム削除処理
        /// <summary>
        /// サーバ変更
        /// 素地プログラム削除処理
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokojiJigyoKisoHiroi> ExecReadDokojCalcKisoHiroi(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtDokojiJigyoKisoHiroi> retUdt = null;

            // This is a parameterless read of the project database dbNm with the
            // ReadDokojCalcKisoHiroi type's name.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadDokojCalcKisoHiroi).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtDokojiJigyoKisoHiroi>();
                // Only the normal return code lets the UdtDokojiJigyoKisoHiroi rows reach the
                // caller.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 素地プログラム削除処理
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokojiJigyoHariHiroi> ExecReadDokojCalcHariHiroi(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtDokojiJigyoHariHiroi> retUdt = null;

            // This follows the same path as ExecReadDokojCalcKisoHiroi, but with the
            // ReadDokojCalcHariHiroi type's name.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadDokojCalcHariHiroi).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtDokojiJigyoHariHiroi>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    // On failure, null is returned rather than the fetched UdtDokojiJigyoHariHiroi
                    // rows.
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 素地プログラム削除処理
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokojiJigyoYukaHiroi> ExecReadDokojCalcYukaHiroi(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtDokojiJigyoYukaHiroi> retUdt = null;

            // This opens dbNm with the ReadDokojCalcYukaHiroi type's name and attaches no
            // parameters.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadDokojCalcYukaHiroi).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtDokojiJigyoYukaHiroi>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    // The UdtDokojiJigyoYukaHiroi rows are passed through unchanged on the normal
                    // code.
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 素地プログラム削除処理
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokojiJigyoZatsuHiroi> ExecReadDokojCalcZatsuHiroi(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtDokojiJigyoZatsuHiroi> retUdt = null;

            // This is the same parameterless pattern, using the ReadDokojCalcZatsuHiroi type's
            // name.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadDokojCalcZatsuHiroi).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtDokojiJigyoZatsuHiroi>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            // The result is null when the return code is not Normal; otherwise it is the
            // UdtDokojiJigyoZatsuHiroi sequence.
            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 素地プログラム削除処理
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKatawakuShubetsu> ExecReadKatawakuShubetsu(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtKatawakuShubetsu> retUdt = null;

            // This reads UdtKatawakuShubetsu rows from dbNm with the ReadKatawakuShubetsu type's
            // name and no parameters.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadKatawakuShubetsu).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtKatawakuShubetsu>();
                // The same normal-code check as the other reads decides whether rows or null are
                // returned.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion 素地プログラム削除処理

        #region 材種一括変更
        /// <summary>
        /// サーバ変更
        /// 材種変更による単位重量、歩留一括変更処理機能
        /// ワイヤ材料
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtWireZaishu> ExecReadWireZaishu(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtWireZaishu> retUdt = null;

            // This is a parameterless read of the project database with the ReadWireZaishu type's
            // name, returning UdtWireZaishu rows.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadWireZaishu).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtWireZaishu>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    // The rows are returned as they came from the access layer; nothing is
                    // filtered or reordered here.
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            return retUdt;
        }


        /// <summary>
        /// サーバ変更
        /// 材種変更による単位重量、歩留一括変更処理機能
        /// 溶接材料
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtYosetsuZaishu> ExecReadYosetsuZaishu(
            KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm
            )

        {
            IEnumerable<UdtYosetsuZaishu> retUdt = null;

            // This follows the same path as ExecReadWireZaishu, but with the ReadYosetsuZaishu
            // type's name.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadYosetsuZaishu).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {
                var result = dbAccess.ExecProcedure<UdtYosetsuZaishu>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    // A non-normal return code yields null, so callers cannot tell a failed
                    // procedure from other null sources unless they check the code themselves.
                    retUdt = null;
                }
            }

            return retUdt;
        }
        #endregion
        #region
        /// <summary>
        /// This reads UdtParapetHiroi rows from dbNm, filtered by whatever the procedure does with
        /// INPUT_KBN.
        /// </summary>
        public static IEnumerable<UdtParapetHiroi> ExecReadParapetHiroi(
                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN
                    )
        {


            // Stays null unless execution ends with the normal return code.
            IEnumerable<UdtParapetHiroi> retUdt = null;

            // The access object is opened with the ReadParapetHiroi type's name and the caller's
            // database name.
            using (var dbAccess = rcServiceBase.getDataBaseAccess(typeof(ReadParapetHiroi).Name
                , dbCon.InstanceName
                , dbCon.UserName
                , dbCon.Password
                , dbNm))
            {

                // INPUT_KBN is sent as a SQL Char parameter. It is set before ExecProcedure, so it
                // applies to that execution.
                dbAccess.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);

                // Execution runs with the single INPUT_KBN parameter attached above.
                var result = dbAccess.ExecProcedure<UdtParapetHiroi>();
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.Normal)
                {
                    retUdt = result;
                }
                else
                {
                    retUdt = null;
                }
            }

            // The caller receives the UdtParapetHiroi sequence on success, or null on a non-normal
            // return code.
            return retUdt;
        }
        #endregion
    }
}
