/*
 * Runs a set of read-only stored procedures against a named database and returns their rows as
 * typed sequences, with one public static method for each procedure. Every method takes the same
 * path. It asks the service base for a database access object, keyed by the simple name of a
 * ProcedureConstant nested type plus the connection's instance, user, password and database name.
 * It then binds a Char parameter named INPUT_KBN where the method takes one, runs the procedure
 * and checks the procedure's return value. A success code passes the result through and any other
 * code yields null, so callers must treat null as failure and an empty sequence as a successful
 * read with no rows. The methods share no state and can be called in any order; the option reader
 * differs only in keeping just the first row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;

using ReadMaxInfo = K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadSobanShiryoHiroiMaxValueInfo;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// プロシージャ実行ーユーティリティ
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        #region "最大値情報の取得系統"

        /// <summary>
        /// 最大値情報の取得（ReadSobanShiryoHiroiMaxValueInfo）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">DBNM</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>最大値情報のリスト</returns>
        public static IEnumerable<UdtMaxValueInfo> ExecReadSobanShiryoHiroiMaxValueInfo(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null is the failure marker handed back to callers, so a non-null return from this
            // method always means the procedure reported success.
            IEnumerable<UdtMaxValueInfo> retVal = null;
            // typeof(ReadMaxInfo).Name yields only ReadSobanShiryoHiroiMaxValueInfo, because
            // Type.Name leaves out the declaring ProcedureConstant class. That bare name goes to
            // getDataBaseAccess with the connection details, and the using block disposes the
            // access object however the method exits, including by exception.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ReadMaxInfo).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtMaxValueInfo>();

                // The procedure's return value decides the outcome, not the row count. A success
                // code with zero rows still returns the empty sequence, while any other code
                // discards whatever rows were read.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // A caller that enumerates this result with foreach and no null check gets a
            // NullReferenceException whenever the procedure reported a non-success code.
            return retVal;
        }

        /// <summary>
        /// 最大値情報の取得（ReadYukaShiryoHiroiMaxValueInfo）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">DBNM</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>最大値情報のリスト</returns>
        public static IEnumerable<UdtMaxValueInfo> ExecReadYukaShiryoHiroiMaxValueInfo(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Same null-means-failure contract as the Soban reader, with the same row type.
            IEnumerable<UdtMaxValueInfo> retVal = null;
            // The procedure type is named here through the full ProcedureConstant path instead of
            // an alias, but Type.Name still reduces it to ReadYukaShiryoHiroiMaxValueInfo. Both
            // forms produce the same kind of bare key. INPUT_KBN is set on this same access object
            // before ExecProcedure, so it is in place when the procedure runs.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaShiryoHiroiMaxValueInfo).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtMaxValueInfo>();

                // Only the exact success constant counts as success. A warning-style or custom
                // code from the procedure is treated exactly like an error.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    // Every non-success code ends up here, and the code itself is not passed on.
                    // Callers therefore cannot tell one failure from another and would have to
                    // read db.ReturnValue inside this method to do so.
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 最大値情報の取得（ReadZatsuShiryoToriInfoMaxValueInfo）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">DBNM</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>最大値情報のリスト</returns>
        public static IEnumerable<UdtMaxValueInfo> ExecReadZatsuShiryoToriInfoMaxValueInfo(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtMaxValueInfo> retVal = null;
            // This is the third reader that returns UdtMaxValueInfo rows. Calling all three with
            // the same INPUT_KBN gives three sequences of the same row type that differ only in
            // which procedure filled them, so a caller can merge them without conversion.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoToriInfoMaxValueInfo).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtMaxValueInfo>();

                // A failure of this one read does not affect the other two max-value readers,
                // because each opens and disposes its own access object.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // The returned value is either the procedure's sequence or null; this method never
            // builds or filters rows itself.
            return retVal;
        }

        #endregion

        #region "Yuka 計算データの取得系統"

        /// <summary>
        /// 計算データの取得（ReadYukaKeisanToriData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtYukaKeisanToriData> ExecReadYukaKeisanToriData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // No parameter is bound before execution in this group, so the procedure receives
            // nothing from this method beyond the database it was opened against. Whatever it
            // returns is passed through whole on success.
            IEnumerable<UdtYukaKeisanToriData> retVal = null;
            // The only input besides the connection is dbNm, so the database name alone decides
            // which data set the Tori rows come from.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaKeisanToriData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtYukaKeisanToriData>();

                // Worked case: a success code with three rows returns that three-row sequence
                // unchanged, while the same three rows with any other code return null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // Callers should check for null before counting or enumerating, since an empty result
            // and a failed call look different here.
            return retVal;
        }

        /// <summary>
        /// 計算データの取得（ReadYukaKeisanHiroiData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtYukaKeisanHiroiData> ExecReadYukaKeisanHiroiData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // This Hiroi read is independent of the Tori read above. It uses its own procedure
            // name and row type, and neither call depends on the other having run first.
            IEnumerable<UdtYukaKeisanHiroiData> retVal = null;
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaKeisanHiroiData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtYukaKeisanHiroiData>();

                // Rows come back typed as UdtYukaKeisanHiroiData, so a column-to-property mismatch
                // would show up inside ExecProcedure, before this check is reached.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // Because the access object is disposed on leaving the using block, ProcedureResult is
            // the only thing carried out of it.
            return retVal;
        }
        #endregion

        #region "Kiso・Kbshiki 計算データの取得系統"

        /// <summary>
        /// 計算データの取得（ReadKisoKeisanData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtKisoKeisanData> ExecReadKisoKeisanData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKisoKeisanData> retVal = null;
            // ReadKisoKeisanData has a single reader in this region with no Tori/Hiroi split,
            // unlike the Kbshiki reads that follow.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKisoKeisanData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtKisoKeisanData>();

                // A non-success code is not logged or rethrown here. The only trace of it a caller
                // sees is the null return.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // This returns the sequence after the using block has already disposed the access
            // object.
            return retVal;
        }

        /// <summary>
        /// 計算データの取得（ReadKbshikiKeisanToriData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtKbshikiKeisanToriData> ExecReadKbshikiKeisanToriData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKbshikiKeisanToriData> retVal = null;
            // Each call opens its own access object from the connection fields, so reading Tori
            // and Hiroi for Kbshiki costs two separate opens.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKbshikiKeisanToriData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtKbshikiKeisanToriData>();

                // The same success comparison used throughout keeps the null-on-failure contract
                // identical for every reader in this file.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 計算データの取得（ReadKbshikiKeisanHiroiData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtKbshikiKeisanHiroiData> ExecReadKbshikiKeisanHiroiData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKbshikiKeisanHiroiData> retVal = null;
            // Pairs with the Tori reader above and returns UdtKbshikiKeisanHiroiData rows. Both
            // calls can be made in either order.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKbshikiKeisanHiroiData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtKbshikiKeisanHiroiData>();

                // If the procedure signals failure, any rows it produced before that point are
                // dropped along with the failure.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // Null here means the Kbshiki Hiroi procedure reported a non-success code, not that no
            // Hiroi rows exist.
            return retVal;
        }

        #endregion

        #region "柱 計算データの取得系統"

        /// <summary>
        /// 計算データの取得（ReadHashiraKeisanToriData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtHashiraKeisanToriData> ExecReadHashiraKeisanToriData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtHashiraKeisanToriData> retVal = null;
            // The procedure name comes from the ProcedureConstant.ReadHashiraKeisanToriData type,
            // so renaming that type changes the name passed to getDataBaseAccess.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHashiraKeisanToriData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtHashiraKeisanToriData>();

                // The success check runs after ExecProcedure has returned, so it sees the return
                // value of this execution.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // The caller receives the sequence as is, with no sorting or filtering applied in this
            // method.
            return retVal;
        }

        /// <summary>
        /// 計算データの取得（ReadHashiraKeisanHiroiData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtHashiraKeisanHiroiData> ExecReadHashiraKeisanHiroiData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtHashiraKeisanHiroiData> retVal = null;
            // The Hiroi counterpart of the Hashira Tori read differs only in the procedure type
            // and the row type it maps into.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHashiraKeisanHiroiData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtHashiraKeisanHiroiData>();

                // Zero rows with a success code return an empty sequence, so a column with no
                // Hiroi data is told apart from a failed read.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        #endregion

        #region "梁 計算データの取得系統"

        /// <summary>
        /// 計算データの取得（ReadHariKeisanToriData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtHariKeisanToriData> ExecReadHariKeisanToriData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtHariKeisanToriData> retVal = null;
            // The Hari reads open one access object per call, and nothing is cached between the
            // Tori, Hiroi and Sleeve calls.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariKeisanToriData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtHariKeisanToriData>();

                // Only the success constant lets the rows through, so a Hari Tori read that
                // returns rows with another code yields null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 計算データの取得（ReadHariKeisanHiroiData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtHariKeisanHiroiData> ExecReadHariKeisanHiroiData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtHariKeisanHiroiData> retVal = null;
            // Uses the same connection fields as every other reader; only the procedure type and
            // UdtHariKeisanHiroiData differ.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariKeisanHiroiData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtHariKeisanHiroiData>();

                // On failure the rows are dropped and null follows, matching the Hari Tori read
                // above.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// スリーブ計算データの取得（ReadHariKeisanSleeveData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>スリーブ計算データのリスト</returns>
        public static IEnumerable<UdtHariKeisanSleeveData> ExecReadHariKeisanSleeveData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Sleeve rows have their own procedure and row type, separate from the Tori and Hiroi
            // reads for Hari, and are fetched only through this method.
            IEnumerable<UdtHariKeisanSleeveData> retVal = null;
            // No parameter is bound, so the sleeve rows returned depend only on the procedure and
            // the database named by dbNm.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariKeisanSleeveData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtHariKeisanSleeveData>();

                // A success code with no sleeve rows gives an empty sequence, which callers can
                // iterate without extra checks.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // Null means the sleeve procedure did not report success.
            return retVal;
        }

        #endregion

        #region "雑 計算データの取得系統"

        /// <summary>
        /// 計算データの取得（ReadZatsuKeisanData）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>計算データのリスト</returns>
        public static IEnumerable<UdtZatsuKeisanData> ExecReadZatsuKeisanData(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtZatsuKeisanData> retVal = null;
            // ReadZatsuKeisanData is the only reader in the Zatsu region and follows the same
            // open, execute, check and return steps.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuKeisanData).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtZatsuKeisanData>();

                // As in every reader, the decision rests on db.ReturnValue alone.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        #endregion

        #region "共通 データ取得系統"

        /// <summary>
        /// オプションデータの取得（ReadDokojiOption）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>取得結果の先頭のオプションデータ</returns>
        public static UdtDokojiOption ExecReadDokojiOption(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // This reader returns a single object rather than a sequence, and null still marks a
            // non-success code.
            UdtDokojiOption retVal = null;
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokojiOption).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtDokojiOption>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    // First throws InvalidOperationException when a successful call returns no
                    // rows, so an empty option result surfaces as an exception rather than null.
                    // When several rows come back, all but the first are ignored, and the
                    // exception escapes after the using block disposes the access object.
                    retVal = ProcedureResult.First();
                }
                else
                {
                    // Failure returns null, so callers must tell null, meaning failure, apart from
                    // an exception from First, meaning success with no rows.
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// スラブデータの取得（ReadJigyoBuiSlab）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <returns>スラブデータのリスト</returns>
        public static IEnumerable<UdtJigyoBuiSlab> ExecReadJigyoBuiSlab(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtJigyoBuiSlab> retVal = null;
            // Unlike the option reader, the slab reader returns every row, so an empty result is a
            // valid empty sequence.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadJigyoBuiSlab).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtJigyoBuiSlab>();

                // Only a success code lets the slab rows through; any other code yields null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        #endregion

        #region "拾い全件データの取得系統"

        /// <summary>
        /// 拾い全件データの取得（ReadKisoHiroiAll）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>拾い全件データのリスト</returns>
        public static IEnumerable<UdtKisoHiroiAll> ExecReadKisoHiroiAll(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtKisoHiroiAll> retVal = null;
            // The four HiroiAll readers below each bind INPUT_KBN as Char before execution. They
            // differ only in procedure type and row type, so passing the same INPUT_KBN value to
            // each reads four element kinds under one input division.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKisoHiroiAll).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtKisoHiroiAll>();

                // The return value check comes after parameter binding and execution, so it
                // reflects the call made with this INPUT_KBN.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // Null here covers only the case where the procedure reported a non-success code for
            // the given INPUT_KBN.
            return retVal;
        }

        /// <summary>
        /// 拾い全件データの取得（ReadYukaHiroiAll）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>拾い全件データのリスト</returns>
        public static IEnumerable<UdtYukaHiroiAll> ExecReadYukaHiroiAll(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtYukaHiroiAll> retVal = null;
            // The Yuka HiroiAll read uses the same Char parameter name as the Kiso one, so a
            // caller can pass one value to both.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaHiroiAll).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtYukaHiroiAll>();

                // An empty but successful result for a given INPUT_KBN returns an empty sequence,
                // not null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 拾い全件データの取得（ReadKabeHiroiAll）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>拾い全件データのリスト</returns>
        public static IEnumerable<UdtKabeHiroiAll> ExecReadKabeHiroiAll(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtKabeHiroiAll> retVal = null;
            // The procedure type ReadKabeHiroiAll supplies the name, and the rows map into
            // UdtKabeHiroiAll.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeHiroiAll).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtKabeHiroiAll>();

                // The other HiroiAll readers use this same success test, so their null returns all
                // mean the same thing.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 拾い全件データの取得（ReadKbshikiHiroiAll）
        /// </summary>
        /// <param name="rcServiceBase">KRcServiceBase</param>
        /// <param name="dbCon">DObjDBConnectionInfo</param>
        /// <param name="dbNm">データベース名</param>
        /// <param name="INPUT_KBN">区分</param>
        /// <returns>拾い全件データのリスト</returns>
        public static IEnumerable<UdtKbshikiHiroiAll> ExecReadKbshikiHiroiAll(
                                    KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtKbshikiHiroiAll> retVal = null;
            // The last HiroiAll reader also binds INPUT_KBN before execution and maps its rows
            // into UdtKbshikiHiroiAll.
            using (var db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKbshikiHiroiAll).Name,
                                                        dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // パラメータ
                db.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);

                // プロシージャを実行
                var ProcedureResult = db.ExecProcedure<UdtKbshikiHiroiAll>();

                // A non-success code drops the Kbshiki HiroiAll rows just as the other readers
                // drop theirs.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.RETURN_VAL_success)
                {
                    retVal = ProcedureResult;
                }
                else
                {
                    retVal = null;
                }
            }

            // Returns the UdtKbshikiHiroiAll sequence, or null when the procedure did not report
            // success.
            return retVal;
        }

        #endregion
    }
}
