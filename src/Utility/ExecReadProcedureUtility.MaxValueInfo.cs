/*
 * Runs one stored procedure per method and hands back its rows as UdtMaxValueInfo records, or null
 * when the procedure's return code is not OK. Each of the twenty static methods follows the same
 * path. It asks the service base for a data-access object keyed by a procedure-constant type name
 * plus the instance, user, password and database name. It may bind a Char parameter named
 * INPUT_KBN, then executes, checks ReturnValue and lets the using block dispose the access object.
 * The eight ToriInfo methods take the extra INPUT_KBN argument and the other twelve take none. The
 * methods keep no fields, so each call works only with its own access object.
 */
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// ストアドプロシージャ「READ」を実行するメソッド集
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        #region　ストアドプロシージャ「Read」

        /// <summary>
        ///　梁リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadHariListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Starts as null, so a non-OK return code leaves the caller a null rather than a
            // partial result.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // typeof(...).Name yields only the nested type's simple name, here
            // "ReadHariListMaxValueInfo", without the enclosing ProcedureConstant, and that string
            // selects the procedure. The using block disposes the access object whenever control
            // leaves it, including when ExecProcedure throws.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadHariListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // No parameter is bound before this call, so the procedure runs with none supplied
                // from this side, and its rows come back typed as UdtMaxValueInfo.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // ReturnValue is read after ExecProcedure, so it describes this execution rather
                // than the state before it.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // An OK code passes the sequence through as returned, so an empty result with
                    // OK reaches the caller as an empty sequence, not as null.
                    toReturn = result;
                }
                else
                {
                    // Any other code discards the rows. Callers therefore have to test for null
                    // and cannot tell one failure code from another through this return.
                    toReturn = null;
                }
            }

            // The return sits outside the using block, so the access object is already disposed
            // when the caller receives toReturn.
            return toReturn;
        }

        /// <summary>
        ///　壁取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadKabeToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Null unless the OK branch below replaces it.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // dbCon supplies instance, user and password, while dbNm alone picks the database, so
            // one connection info can reach different databases per call. A null dbCon or
            // rcServiceBase throws NullReferenceException while these arguments are evaluated,
            // before any access object exists.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKabeToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Bound before ExecProcedure so the value travels with this execution.
                // SqlDbType.Char sends it as fixed-length non-Unicode character data, and
                // INPUT_KBN is passed through here without any check.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Runs ReadKabeToriInfoMaxValueInfo with the INPUT_KBN value bound just above.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Same gate as the other methods: only the OK constant lets the rows out.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // A failing code yields null even if rows were read.
                    toReturn = null;
                }
            }

            // Either the procedure's rows or null, never an exception for a non-OK code.
            return toReturn;
        }

        /// <summary>
        ///　壁式取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadKbshikiToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Default result for every path except the OK one.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // The procedure name comes from the nested type, "ReadKbshikiToriInfoMaxValueInfo".
            // Renaming that constant type changes which procedure runs.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKbshikiToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Must precede ExecProcedure, because a parameter set after execution would not
                // reach this run. The name string "INPUT_KBN" is the one handed to SetParam.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Executes with the single Char parameter and maps the rows to UdtMaxValueInfo.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // The outcome is decided by ReturnValue alone, not by how many rows came back.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Non-OK codes map to null here.
                    toReturn = null;
                }
            }

            // Returned after disposal of the access object.
            return toReturn;
        }

        /// <summary>
        ///　壁リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadKabeListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null is the failure signal this method returns.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Like the list variants, this one takes no INPUT_KBN. Only the procedure type,
            // "ReadKabeListMaxValueInfo", distinguishes it from the other parameterless methods.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKabeListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Called with no parameters set on the access object.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // OK keeps the rows. Every other value of ReturnValue falls to the else branch.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // For example, any return code other than OK makes this method return null.
                    toReturn = null;
                }
            }

            // The caller gets the rows or null.
            return toReturn;
        }

        /// <summary>
        ///　独立基礎リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadDokuritsuKisoListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Kept outside the using block so it survives disposal of the access object.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Selects "ReadDokuritsuKisoListMaxValueInfo". The password from dbCon goes straight
            // to getDataBaseAccess together with the user name.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadDokuritsuKisoListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameterless execution of the list procedure.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // A non-OK code discards whatever ExecProcedure returned.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Null here tells the caller the procedure did not report OK.
                    toReturn = null;
                }
            }

            // No retry or logging happens in this method, so the null result is all a caller
            // learns of a failure.
            return toReturn;
        }

        /// <summary>
        ///　柱取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadHashiraToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Remains null for any non-OK code.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Procedure "ReadHashiraToriInfoMaxValueInfo", one of the eight that accept INPUT_KBN.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadHashiraToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The caller's INPUT_KBN string is forwarded unchanged as a Char parameter before
                // the run.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Executes after the parameter is in place.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Only OK publishes the rows.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Failure path: null.
                    toReturn = null;
                }
            }

            // Returned once the using block has ended.
            return toReturn;
        }

        /// <summary>
        ///　地下壁リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadChikakabeListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Default null covers every non-OK path.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Uses the nested type name "ReadChikakabeListMaxValueInfo". The access object lives
            // only for this block.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadChikakabeListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // No parameters are bound, matching the other list methods.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Checked after the run, never before it.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Rows are dropped on a non-OK code.
                    toReturn = null;
                }
            }

            // Null or the rows.
            return toReturn;
        }

        /// <summary>
        ///　床取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadYukaToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Null until the procedure reports OK.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Targets "ReadYukaToriInfoMaxValueInfo" on the database named by dbNm.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // INPUT_KBN goes in as Char ahead of execution, so the same method can be called
                // with different values to get different result sets.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Runs the procedure with that parameter.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Success is judged only by ReturnValue.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Non-OK yields null.
                    toReturn = null;
                }
            }

            // Exits with the result after disposal.
            return toReturn;
        }

        /// <summary>
        ///　床リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadYukaListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Starts null, so only the OK branch can hand out rows.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // "ReadYukaListMaxValueInfo" is taken from the type name. Instance, user and password
            // come from dbCon.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameterless run.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // OK check on the code this run returned.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Any other code: null.
                    toReturn = null;
                }
            }

            // Rows or null reach the caller.
            return toReturn;
        }

        /// <summary>
        ///　ボイドリスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadVoidListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null marks failure for the caller.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Selects "ReadVoidListMaxValueInfo".
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadVoidListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // No parameters; executes the procedure as named.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Rows pass only on OK.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Otherwise null, whatever the row count.
                    toReturn = null;
                }
            }

            // Returned after the access object is disposed.
            return toReturn;
        }

        /// <summary>
        ///　雑取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadZatsuToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Null default for non-OK codes.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Targets "ReadZatsuToriInfoMaxValueInfo", another ToriInfo variant taking INPUT_KBN.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadZatsuToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Set before ExecProcedure so the procedure sees the caller's INPUT_KBN.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Runs with the bound parameter.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // The ReturnValue gate decides whether rows leave the method.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Null on failure.
                    toReturn = null;
                }
            }

            // Result after disposal.
            return toReturn;
        }

        /// <summary>
        ///　建具リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadTateguListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null until an OK code.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Uses "ReadTateguListMaxValueInfo" from the nested constant type.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadTateguListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameterless execution.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Checked after execution.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Non-OK becomes null.
                    toReturn = null;
                }
            }

            // Returns rows or null.
            return toReturn;
        }

        /// <summary>
        ///　基礎取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadKisoToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Stays null unless the run reports OK.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Targets "ReadKisoToriInfoMaxValueInfo" with the connection values from dbCon.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKisoToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The caller's INPUT_KBN is bound as Char before the run.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Executes with that parameter.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Only OK lets rows out.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Null for any other code.
                    toReturn = null;
                }
            }

            // Returned after disposal.
            return toReturn;
        }

        /// <summary>
        ///　階段取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadKaidanToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Null default.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Procedure "ReadKaidanToriInfoMaxValueInfo".
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKaidanToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameter set ahead of ExecProcedure so it applies to this execution.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Runs with INPUT_KBN bound.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // The gate is ReturnValue equal to OK.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Failure yields null.
                    toReturn = null;
                }
            }

            // Rows or null.
            return toReturn;
        }

        /// <summary>
        ///　階段リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadKaidanListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null unless OK.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Selects "ReadKaidanListMaxValueInfo".
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKaidanListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // No parameters bound.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Checked once the procedure has run.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Null on a non-OK code.
                    toReturn = null;
                }
            }

            // Returns after disposal.
            return toReturn;
        }

        /// <summary>
        ///　パラペット取合情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadParapetToriInfoMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm, string INPUT_KBN)
        {
            // Null default for failure.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Targets "ReadParapetToriInfoMaxValueInfo".
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadParapetToriInfoMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // INPUT_KBN is forwarded as Char before execution.
                da.SetParam("INPUT_KBN"
                        , System.Data.SqlDbType.Char, INPUT_KBN);
                // Runs with the parameter.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // OK passes the rows through.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Otherwise null.
                    toReturn = null;
                }
            }

            // Result after the using block.
            return toReturn;
        }

        /// <summary>
        ///　ﾊﾟﾗﾍﾟｯﾄリスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadParapetListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null until OK.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Uses "ReadParapetListMaxValueInfo", the list counterpart of the method above,
            // without INPUT_KBN.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadParapetListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameterless run.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // ReturnValue decides the result.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Null for non-OK.
                    toReturn = null;
                }
            }

            // Returned after disposal.
            return toReturn;
        }

        /// <summary>
        ///　スリーブリスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadSleeveListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null default.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Selects "ReadSleeveListMaxValueInfo".
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadSleeveListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // No parameters set.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // OK check after the run.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Failure maps to null.
                    toReturn = null;
                }
            }

            // Rows or null.
            return toReturn;
        }

        /// <summary>
        ///　雑資料リスト登録情報の最大値情報を取得する
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadZatsuShiryoListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Null unless the procedure reports OK.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Targets "ReadZatsuShiryoListMaxValueInfo".
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadZatsuShiryoListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Executes without parameters.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // Only OK keeps the rows.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Null otherwise.
                    toReturn = null;
                }
            }

            // Returned after disposal.
            return toReturn;
        }

        /// <summary>
        ///　床汎用リスト登録情報の最大値情報を取得する 
        /// </summary>
        /// <param name="rcServiceBase">K-RCサービス基底クラス</param>
        /// <param name="dbCon">接続情報</param>
        /// <param name="dbNm">接続先DB名称</param>
        /// <returns>取得結果データ</returns>
        public static IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> ExecReadYukaHanyoListMaxValueInfo(
            K_RC_SERVER.Base.KRcServiceBase rcServiceBase
            , K_RC_COMMON_LIB.DataObject.DObject.DObjDBConnectionInfo dbCon
            , string dbNm)
        {
            // Starts null like every method here.
            IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo> toReturn = null;

            // Selects "ReadYukaHanyoListMaxValueInfo" on the database named by dbNm.
            using (var da = rcServiceBase.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaHanyoListMaxValueInfo).Name
                    , dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameterless execution.
                var result = da.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtMaxValueInfo>();

                // The result depends on ReturnValue, not on the row count.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    toReturn = result;
                }
                else
                {
                    // Non-OK gives null.
                    toReturn = null;
                }
            }

            // Rows or null reach the caller, with the access object already disposed.
            return toReturn;
        }
#endregion
    }
}
