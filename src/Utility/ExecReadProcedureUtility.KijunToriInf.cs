/*
 * Reads reference tables and pending import data from the database, running one stored procedure
 * per method and mapping the result rows to a typed record. Each method follows the same path. It
 * asks the service base for a DataBaseAccess built from a procedure name, the connection fields of
 * dbCon and the database name. It may bind one input parameter, then executes and checks the
 * procedure's return value. Single-record methods keep the first row, the others return the mapped
 * sequence, and a non-normal return value gives null. Each call creates its own accessor in a
 * using block and disposes it before returning; System.Linq is imported for First.
 */
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using System.Collections.Generic;
using System.Linq;
using K_RC_SERVER.Base;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// 共通の処理をまとめた処理クラス
    /// プロシージャの実行を行う
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// バージョン情報を取得する操作
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>バージョンUserDataType</returns>
        public static UdtVersion ExecReadVersion(KRcServiceBase rcServiceBase,DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds the single version row. It stays null unless the procedure ends normally, so
            // the failure branch and the final return agree.
            UdtVersion udtVersion = null;

            // The first argument is the simple name of the nested type
            // ProcedureConstant.ReadVersion, so renaming that type changes the string passed to
            // getDataBaseAccess. Instance, user and password come from dbCon and the database from
            // dbNm, so one connection profile can target different databases. The using block
            // disposes the accessor on every exit, including an exception from execution or from
            // First.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                         typeof(ProcedureConstant.ReadVersion).Name,
                                         dbCon.InstanceName,
                                         dbCon.UserName,
                                         dbCon.Password,
                                         dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtVersion> retDs = db.ExecProcedure<UdtVersion>();
                // ReturnValue is read only after ExecProcedure because it reports that run, and
                // any value other than NORMALEND counts as failure. On a normal end First keeps
                // only the first row: with rows A and B the caller gets A. With no rows First
                // throws InvalidOperationException, which is not caught here and leaves the method
                // after db is disposed.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    // 返却されたレコードの1行めにのみバージョン情報が設定される
                    udtVersion = retDs.First();
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    // バージョン無しで復帰させるため、何もしない
                    udtVersion = null;
                }
            }

            // A null result tells the caller the procedure did not end normally. An empty result
            // on a normal end never reaches this line, because First throws before it.
            return udtVersion;
        }

        /// <summary>
        /// 印刷設定情報を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>印刷設定UserDataType</returns>
        public static UdtPrintConf ExecReadPrintConf(KRcServiceBase rcServiceBase,DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds the single print-settings row and follows the same rule as the version read:
            // null until the normal-end branch assigns it.
            UdtPrintConf udtPrint = null;

            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadPrintConf).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtPrintConf> retDs = db.ExecProcedure<UdtPrintConf>();
                // Success is judged by the return value, not by row count. Rows produced alongside
                // a non-normal end are discarded and null is returned. A normal end with zero rows
                // makes First throw instead of returning null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    // 返却されたレコードの1行めにのみデータが設定される
                    udtPrint = retDs.First();
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    // 印刷設定無しで復帰させるため、何もしない
                    udtPrint = null;
                }
            }

            // Callers must null-check the result, since null is the only way a failed procedure is
            // reported here.
            return udtPrint;
        }

        /// <summary>
        /// 作用反力図関連区分取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>作用反力図関連区分UserDataType</returns>
        public static IEnumerable<UdtConKyodo> ExecReadConKyodo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
           // Unlike the single-row reads, this method returns the whole mapped sequence. It starts
           // as null and only the normal-end branch replaces it.
           IEnumerable<UdtConKyodo> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadConKyodo).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtConKyodo> retDs = db.ExecProcedure<UdtConKyodo>();
                // Example: three rows with NORMALEND give the caller all three, while the same
                // rows with any other return value give null. The rows themselves are not
                // inspected, filtered or counted in either branch.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // The sequence from ExecProcedure is passed on as is, with no ToList or other
            // materialisation in this method. This method adds null only on the failure branch.
            return retDt;
        }

        /// <summary>
        /// 物件概要情報を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>置換え物件概要情報</returns>
        public static UdtBukenGaiyo ExecReadBukenGaiyo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Single-row result for the property overview; it stays null unless the procedure ends
            // normally.
            UdtBukenGaiyo udtBukenGaiyo = null;
            // No parameter is bound before execution, so the procedure is selected only through
            // the name of ProcedureConstant.ReadBukenGaiyo and the database named by dbNm.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadBukenGaiyo).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtBukenGaiyo> retDs = db.ExecProcedure<UdtBukenGaiyo>();
                // As in the other single-row reads, only the first row is kept. A normal end with
                // no rows makes First throw rather than produce null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    // 返却されたレコードの1行めにのみデータが設定される
                    udtBukenGaiyo = retDs.First();
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    // 置換え物件概要情報無しで復帰させるため、何もしない
                    udtBukenGaiyo = null;
                }
            }

            // Null here means the procedure's return value was not NORMALEND.
            return udtBukenGaiyo;
        }

        /// <summary>
        /// 適材在庫情報を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>適材在庫UserDataType</returns>
        public static IEnumerable<UdtTekinZaishu> ExecReadTekinZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds the stock rows. It stays null when the procedure fails.
            IEnumerable<UdtTekinZaishu> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadTekinZaishu).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtTekinZaishu> retDs = db.ExecProcedure<UdtTekinZaishu>();
                // Only ReturnValue decides between the two branches. A normal end with no rows
                // still takes the success branch and returns the sequence ExecProcedure gave.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Returned as ExecProcedure produced it; no ordering or copying is applied here.
            return retDt;
        }


        /// <summary>
        /// 梯子繋ぎ材選定表を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>梯子繋ぎ材選定表UserDataType</returns>
        public static IEnumerable<UdtTeiChakuHyo> ExecReadTeiChakuHyo(
                      KRcServiceBase rcServiceBase,
                      DObjDBConnectionInfo dbCon,
                      string dbNm, System.String CALC_KIJUN_CD = null)
        {
            // CALC_KIJUN_CD is optional: calling ExecReadTeiChakuHyo(svc, con, db) without it
            // passes null to SetParam as the value of the Char parameter CALC_KIJUN_CD. The
            // parameter is bound before ExecProcedure because that call runs the procedure; a
            // value set afterwards would come too late for this execution.
            IEnumerable<UdtTeiChakuHyo> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadTeiChakuHyo).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // 演算基準コードを設定
                db.SetParam("CALC_KIJUN_CD", System.Data.SqlDbType.Char, CALC_KIJUN_CD);
                // プロシージャの実行
                IEnumerable<UdtTeiChakuHyo> retDs = db.ExecProcedure<UdtTeiChakuHyo>();
                // The return value is checked after execution, so a bad CALC_KIJUN_CD that makes
                // the procedure end abnormally reaches the caller as null, not as an exception
                // from this method.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // The caller receives either the full selection-table sequence or null; nothing in
            // between is produced here.
            return retDt;
        }

        /// <summary>
        /// 通測表を取得する操作
        /// </summary>
        public static UdtTsusoku ExecReadTsusoku(KRcServiceBase rcServiceBase,
                              DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Single-row read with no input parameter, built the same way as the version and
            // print-settings reads.
            UdtTsusoku outUdtTsusoku = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadTsuSoku).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtTsusoku> retDs = db.ExecProcedure<UdtTsusoku>();
                // Rows after the first are ignored. For example, two rows on a normal end yield
                // only the first, and zero rows make First throw InvalidOperationException out of
                // the method.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    // 返却されたレコードの1行めにのみデータが設定される
                    outUdtTsusoku = retDs.First();
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    outUdtTsusoku = null;
                }
            }

            // A failed procedure surfaces here as null, so callers must check before reading
            // fields.
            return outUdtTsusoku;
        }

        /// <summary>
        /// 解析基準を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>解析基準UserDataType</returns>
        public static IEnumerable<UdtKaiKijun> ExecReadKaiKijun(
              KRcServiceBase rcServiceBase,
              DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds the analysis-criteria rows. It stays null unless the procedure ends normally.
            IEnumerable<UdtKaiKijun> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadKaiKijun).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtKaiKijun> retDs = db.ExecProcedure<UdtKaiKijun>();
                // No parameter is bound, so every call asks for the same unfiltered result set of
                // ReadKaiKijun in the database named by dbNm.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Returns the mapped sequence on a normal end and null otherwise.
            return retDt;
        }


        /// <summary>
        /// 種別ごとの適材在庫情報を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">接続するDBの情報</param>
        /// <returns>取得結果のUserData</returns>
        public static IEnumerable<UdtTekinKeiBetsuZaishu> ExecReadTekinKeiBetsuZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool? KOKUSAI_FLG)
        {
            // Holds the per-type stock rows and stays null until the normal-end branch assigns
            // them.
            IEnumerable<UdtTekinKeiBetsuZaishu> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadTekinKeiBetsuZaishu).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // KOKUSAI_FLG is a nullable bool bound as SQL Bit, so true and false reach the
                // procedure as 1 and 0, and a null argument is passed to SetParam unchanged.
                // Unlike CALC_KIJUN_CD in the other reads, this parameter has no default, so every
                // caller must supply a value, null included.
                db.SetParam("KOKUSAI_FLG", System.Data.SqlDbType.Bit, KOKUSAI_FLG);
                // プロシージャの実行
                IEnumerable<UdtTekinKeiBetsuZaishu> retDs = db.ExecProcedure<UdtTekinKeiBetsuZaishu>();
                // The branch depends only on ReturnValue. For example, KOKUSAI_FLG = true with a
                // normal end returns the rows, and the same call with any other return value
                // returns null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // The sequence is returned without filtering on KOKUSAI_FLG in this method; any
            // filtering by that flag is left to the procedure.
            return retDt;
        }

        /// <summary>
        /// 階段算定基準を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">演算基準コード</param>
        /// <returns>階段算定基準UserDataType</returns>
        public static IEnumerable<UdtKaidanKijun> ExecReadKaidanKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // CALC_KIJUN_CD defaults to null, so a call with three arguments binds a null Char
            // parameter before execution.
            IEnumerable<UdtKaidanKijun> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadKaidanKijun).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // 演算基準コードを設定
                db.SetParam("CALC_KIJUN_CD", System.Data.SqlDbType.Char, CALC_KIJUN_CD);
                // プロシージャの実行
                IEnumerable<UdtKaidanKijun> retDs = db.ExecProcedure<UdtKaidanKijun>();
                // ReturnValue is compared only after ExecProcedure has run with the bound code.
                // Success returns the mapped rows and any other return value gives null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Callers get the stair criteria rows or null; an empty sequence is not substituted
            // for failure.
            return retDt;
        }

        /// <summary>
        /// 錆安全率検討計算書強度比算定基準を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">演算基準コード</param>
        /// <returns>錆安全率検討計算書強度比算定基準UserDataType</returns>
        public static IEnumerable<UdtHariKijun> ExecReadHariKijun(
                    KRcServiceBase rcServiceBase,
                    DObjDBConnectionInfo dbCon,
                    string dbNm,
                    string CALC_KIJUN_CD = null)
        {
            // Result holder for the strength-ratio criteria rows. It is null until the normal-end
            // branch assigns the sequence.
            IEnumerable<UdtHariKijun> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadHariKijun).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // 演算基準コードを設定
                db.SetParam("CALC_KIJUN_CD", System.Data.SqlDbType.Char, CALC_KIJUN_CD);

                // プロシージャの実行
                IEnumerable<UdtHariKijun> retDs = db.ExecProcedure<UdtHariKijun>();
                // The CALC_KIJUN_CD binding above must stay before this check's ExecProcedure
                // call. Success is decided solely by the return value, not by whether any row came
                // back.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Null means the procedure did not end with NORMALEND.
            return retDt;
        }

        /// <summary>
        /// 梁寸法リストを取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>梁寸法リスト</returns>
        public static IEnumerable<UdtHariList> ExecReadHariList(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds the beam dimension rows and stays null on failure.
            IEnumerable<UdtHariList> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadHariList).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtHariList> retDs = db.ExecProcedure<UdtHariList>();
                // No parameter is set, so this returns the procedure's full result set on a normal
                // end and null otherwise.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // The sequence is handed back as produced, without any copy made here.
            return retDt;
        }

        /// <summary>
        /// 算定基準を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>算定基準</returns>
        public static IEnumerable<UdtHariMashiuchiKijun> ExecReadHariMashiuchiKijun(
                     KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result holder named outUdtKijun; it follows the same null-until-success rule as
            // retDt in the other sequence reads.
            IEnumerable<UdtHariMashiuchiKijun> outUdtKijun = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadHariMashiuchiKijun).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // プロシージャの実行
                IEnumerable<UdtHariMashiuchiKijun> retDs = db.ExecProcedure<UdtHariMashiuchiKijun>();
                // Only ReturnValue is checked, so a normal end with zero rows still returns the
                // sequence from ExecProcedure rather than null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    outUdtKijun = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    outUdtKijun = null;
                }
            }

            // Returns the criteria sequence on success and null on failure.
            return outUdtKijun;
        }

        /// <summary>
        /// 保留中の取込情報(階段)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(階段)UserDataType</returns>
        public static IEnumerable<UdtKaidanToriInfo> ExecReadKaidanToriInf(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Holds the pending stair import rows. It stays null unless the procedure ends
            // normally.
            IEnumerable<UdtKaidanToriInfo> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadKaidanToriInf).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // INPUT_KBN has no default and is bound as Char before execution. The argument is
                // passed to SetParam as given, so a null INPUT_KBN reaches it unchanged.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);

                // プロシージャの実行
                IEnumerable<UdtKaidanToriInfo> retDs = db.ExecProcedure<UdtKaidanToriInfo>();
                // The outcome depends only on the return value, so rows matching INPUT_KBN are
                // returned on a normal end and discarded otherwise.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Callers must distinguish a null result (failure) from a sequence (success).
            return retDt;
        }

        /// <summary>
        /// 保留中の取込情報(階段)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(階段)UserDataType</returns>
        public static IEnumerable<UdtKaidanHiroi> ExecReadKaidanHiroi(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Holds the rows of ReadKaidanHiroi, a separate procedure from the stair import read
            // above, though both take the same INPUT_KBN argument.
            IEnumerable<UdtKaidanHiroi> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadKaidanHiroi).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // The input category is bound before ExecProcedure because that call runs the
                // procedure; setting it later would not affect this execution.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // プロシージャの実行
                IEnumerable<UdtKaidanHiroi> retDs = db.ExecProcedure<UdtKaidanHiroi>();
                // Example: a normal end with five rows returns all five, and any other return
                // value returns null whatever rows were produced.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // The mapped sequence or null goes back unchanged to the caller.
            return retDt;
        }

        /// <summary>
        /// 保留中の取込情報(基礎)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(基礎)UserDataType</returns>
        public static IEnumerable<UdtKisoToriInfo> ExecReadKisoToriInf(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm,string INPUT_KBN)
        {
            // Holds the pending foundation import rows; it is null unless the normal-end branch
            // runs.
            IEnumerable<UdtKisoToriInfo> retDt = null;

            // The accessor is built for ProcedureConstant.ReadKisoToriInf and disposed when the
            // using block ends, before the result is returned.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadKisoToriInf).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // INPUT_KBN is mandatory here and is sent as a Char parameter exactly as received.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // プロシージャの実行
                IEnumerable<UdtKisoToriInfo> retDs = db.ExecProcedure<UdtKisoToriInfo>();
                // Success is decided by ReturnValue alone; no row is examined.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                        retDt = null;
                }
            }

            // Null means failure; on success the sequence from ExecProcedure is returned as is.
            return retDt;
        }

        /// <summary>
        /// 保留中の取込情報(基礎)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(基礎)UserDataType</returns>
        public static IEnumerable<UdtKisoHiroi> ExecReadKisoHiroi(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Holds the rows of ReadKisoHiroi; stays null until a normal end.
            IEnumerable<UdtKisoHiroi> retDt = null;

            // Uses the same dbCon credentials and dbNm database as the other reads, with
            // ReadKisoHiroi chosen by its type name.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadKisoHiroi).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // The Char parameter INPUT_KBN must be set before the execution below so that it
                // takes part in this run.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // プロシージャの実行
                IEnumerable<UdtKisoHiroi> retDs = db.ExecProcedure<UdtKisoHiroi>();
                // Only a NORMALEND return value yields the rows; every other value yields null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

         // The result is either the mapped sequence or null, never both.
         return retDt;
    }

        /// <summary>
        /// 保留中の取込情報(柱脚)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(柱脚)UserDataType</returns>
        public static IEnumerable<UdtHashiraToriInfo> ExecReadHashiraToriInf(
                      KRcServiceBase rcServiceBase,
                      DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Holds the pending column-base import rows, null until the procedure ends normally.
            IEnumerable<UdtHashiraToriInfo> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadHashiraToriInf).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // INPUT_KBN is bound as Char before execution; the method takes no other input
                // parameter.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // プロシージャの実行
                IEnumerable<UdtHashiraToriInfo> retDs = db.ExecProcedure<UdtHashiraToriInfo>();
                // The return value alone selects the branch. A normal end with no rows returns the
                // sequence from ExecProcedure, and a failure returns null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Callers must null-check before enumerating.
            return retDt;
        }

        /// <summary>
        /// 保留中の取込情報(柱脚)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(柱脚)UserDataType</returns>
        public static IEnumerable<UdtHashiraHiroi> ExecReadHashiraHiroi(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Holds the rows of ReadHashiraHiroi, stays null on failure.
            IEnumerable<UdtHashiraHiroi> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadHashiraHiroi).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // INPUT_KBN is passed through as a Char parameter and must be set before
                // ExecProcedure runs.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // プロシージャの実行
                IEnumerable<UdtHashiraHiroi> retDs = db.ExecProcedure<UdtHashiraHiroi>();
                // Example: rows returned with a non-normal return value are dropped and the method
                // returns null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // Returns the sequence produced by ExecProcedure, or null when the procedure failed.
            return retDt;
        }
        /// <summary>
        /// 保留中の取込情報(梁)を取得する操作
        /// </summary>
        /// <param name="rcServiceBase">リモート用Utility</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">データ入力区分</param>
        /// <returns>保留中の取込情報(梁)UserDataType</returns>
        public static IEnumerable<UdtHariToriInfo> ExecReadHariToriInf(KRcServiceBase rcServiceBase,
                     DObjDBConnectionInfo dbCon, string dbNm,string INPUT_KBN)
        {
            // Holds the pending beam import rows and remains null unless the normal-end branch
            // assigns them.
            IEnumerable<UdtHariToriInfo> retDt = null;
            // プロシージャの実行処理
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(
                                        typeof(ProcedureConstant.ReadHariToriInf).Name,
                                        dbCon.InstanceName,
                                        dbCon.UserName,
                                        dbCon.Password,
                                        dbNm))
            {
                // The beam import read binds INPUT_KBN as Char before execution, the same way as
                // the stair, foundation and column reads.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // プロシージャの実行
                IEnumerable<UdtHariToriInfo> retDs = db.ExecProcedure<UdtHariToriInfo>();
                // ReturnValue is checked after execution; NORMALEND passes the rows through and
                // any other value gives null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                {
                    // プロシージャの実行が成功した場合
                    retDt = retDs;
                }
                else
                {
                    // プロシージャの実行が失敗した場合
                    retDt = null;
                }
            }

            // The caller receives the mapped beam rows, or null when the procedure did not end
            // normally.
            return retDt;
        }
    }
}
