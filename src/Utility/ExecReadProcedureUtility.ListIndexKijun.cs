/*
 * Runs named stored procedures through DataBaseAccess and returns their rows as typed Udt records.
 * Every method is static and self-contained, and no state is shared between them. Each one opens
 * its own access object from the supplied service base, sets any procedure parameters, calls
 * ExecProcedure<T>, and reads ReturnValue only after that call. A NORMAL status yields the rows;
 * any other status yields null. Most methods target the database named by the caller.
 * ExecReadSystemLoginData and ExecReadBukenKanri instead use the configured DB_BASIC database.
 * ExecReadHariUeMashiuchiSakuseiKijunchi reduces the rows to the first record.
 */
using K_RC_SERVER_LIB.Constant.Procedure;//ProcedureConstant
using System.Data;//SqlDbType
using K_RC_COMMON_LIB.DataObject.DObject;//DObjDBConnectionInfo
using K_RC_COMMON_LIB.DataObject.UserDataType;//UdtHashiraListIndex
using System.Collections.Generic;//IEnumerable
using SYMETEC_SERVER_LIB.DataBase;//DataBaseAccess
using SYMETEC_SERVER_LIB.Constant;//RETURN_VALUE
using K_RC_SERVER.Base;//KRcServiceBase
using System.Linq;//Firstメソッド

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// ストアドプロシージャ実行ユーティリティクラス
    /// </summary>
    /// <br>Note       : ストアドプロシージャ実行ユーティリティのクラスです。</br>
    /// <br>Date       : 2021.01.29</br>
    public partial class ExecReadProcedureUtility
    {
#region 条件テーブル

        /// <summary>
        /// 柱一覧配置取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 柱一覧配置取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtHashiraListIndex> ExecReadHashiraListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // spResult is declared without a value; both branches of the status check below assign
            // it, which C# definite assignment requires before the return can compile.
            IEnumerable<UdtHashiraListIndex> spResult;
            // The procedure is identified by the simple Name of the nested type
            // ProcedureConstant.ReadHashiraListIndex, so renaming that type changes which
            // procedure is requested. dbCon supplies instance, user and password, dbNm picks the
            // database, and the sixth argument is null here.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHashiraListIndex).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtHashiraListIndex> sqlResult = dataBase.ExecProcedure<UdtHashiraListIndex>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // The caller receives either the sequence from ExecProcedure or null; a non-NORMAL
            // ReturnValue is reported here only by that null, with no status code kept, so callers
            // must null-check before enumerating.
            return spResult;
        }

        /// <summary>
        /// 梁一覧フォルダ取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 梁一覧フォルダ取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtHariListIndex> ExecReadHariListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Same shape as ExecReadHashiraListIndex, but rows are mapped to UdtHariListIndex;
            // spResult is again assigned on both branches below.
            IEnumerable<UdtHariListIndex> spResult;
            // No SetParam call follows for this procedure, so ReadHariListIndex is executed with
            // no parameters added by this method; only the connection details and dbNm decide what
            // it reads.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariListIndex).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtHariListIndex> sqlResult = dataBase.ExecProcedure<UdtHariListIndex>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // The value is returned after the using block has disposed dataBase; the sequence is
            // passed on as ExecProcedure produced it, without copying, filtering or counting here.
            return spResult;
        }

        /// <summary>
        /// 床一覧フォルダ取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 床一覧フォルダ取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtYukaListIndex> ExecReadYukaListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result variable for the ReadYukaListIndex call, typed as a sequence of
            // UdtYukaListIndex records.
            IEnumerable<UdtYukaListIndex> spResult;
            // The procedure name is taken from ProcedureConstant.ReadYukaListIndex; as with the
            // other list reads, the database comes from the caller's dbNm rather than the
            // configured basic database.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaListIndex).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtYukaListIndex> sqlResult = dataBase.ExecProcedure<UdtYukaListIndex>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns null when ReturnValue differs from NORMAL, otherwise the sequence; an empty
            // sequence and null therefore mean different things to the caller.
            return spResult;
        }

        /// <summary>
        /// 壁一覧フォルダ取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 壁一覧フォルダ取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtVoidListIndex> ExecReadVoidListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result variable for the ReadVoidListIndex call, mapped to UdtVoidListIndex.
            IEnumerable<UdtVoidListIndex> spResult;
            // The access object is created inside a using statement, so it is disposed when the
            // block ends, whether the status check completes or ExecProcedure throws.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadVoidListIndex).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtVoidListIndex> sqlResult = dataBase.ExecProcedure<UdtVoidListIndex>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // The only possible outcomes are the procedure's rows or null; no exception is raised
            // by this method for a non-NORMAL status.
            return spResult;
        }

        /// <summary>
        /// 軸組一覧フォルダ取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 軸組一覧フォルダ取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtKabeListIndex> ExecReadKabeListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result variable for the ReadKabeListIndex call, mapped to UdtKabeListIndex.
            IEnumerable<UdtKabeListIndex> spResult;
            // The continuation lines are indented differently here, but the arguments are the same
            // six as in the other list reads: procedure name, instance, user, password, dbNm and
            // null.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeListIndex).Name,
                                                                dbCon.InstanceName,
                                                                dbCon.UserName,
                                                                dbCon.Password,
                                                                dbNm,
                                                                null))
            {
                //SP実行
                IEnumerable<UdtKabeListIndex> sqlResult = dataBase.ExecProcedure<UdtKabeListIndex>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtKabeListIndex sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 地下壁一覧フォルダ取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 地下壁一覧フォルダ取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtChikakabeListIndex> ExecReadChikakabeListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result variable for the chikakabe list read, mapped to UdtChikakabeListIndex.
            IEnumerable<UdtChikakabeListIndex> spResult;
            // The procedure name string is exactly the type name ReadChikaKabeListIndex, with a
            // capital K. Its casing differs from the method and record names, so searches for the
            // procedure should use this form.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadChikaKabeListIndex).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtChikakabeListIndex> sqlResult = dataBase.ExecProcedure<UdtChikakabeListIndex>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtChikakabeListIndex sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 梁上墨程作成基準値取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 梁上墨程作成基準値取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static UdtHariUeMashiuchiSakuseiKijunchi ExecReadHariUeMashiuchiSakuseiKijunchi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Unlike the list reads above, this method yields one
            // UdtHariUeMashiuchiSakuseiKijunchi record rather than a sequence, so spResult is a
            // single reference that may end up null.
            UdtHariUeMashiuchiSakuseiKijunchi spResult;
            // The procedure is identified by ProcedureConstant.ReadHariUeMashiuchiSakuseiKijunchi
            // and is run without parameters against the caller's dbNm.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariUeMashiuchiSakuseiKijunchi).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtHariUeMashiuchiSakuseiKijunchi> sqlResult = dataBase.ExecProcedure<UdtHariUeMashiuchiSakuseiKijunchi>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult.First();
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // On NORMAL status only the first row is kept; if the procedure returned three rows,
            // rows two and three are dropped. If it returned none, First throws
            // InvalidOperationException, which leaves this method after dataBase is disposed
            // rather than yielding null.
            return spResult;
        }

#endregion
#region 基準テーブル

        /// <summary>
        /// 歩掛_基準読み取り
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="KIJUN_CD">基準コード</param>
        /// <br>Note       : 歩掛_基準読み取りします。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtFook> ExecReadFook(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD = null)
        {
            // Result variable for the ReadFook call, mapped to UdtFook records.
            IEnumerable<UdtFook> spResult;
            // One parameter, KIJUN_CD, is attached as SqlDbType.Char after the access object is
            // created and before ExecProcedure runs; it must be set in that order to take part in
            // the call. When the caller omits the argument, the default null is handed to SetParam
            // as the value.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadFook).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("KIJUN_CD", SqlDbType.Char, KIJUN_CD);

                //SP実行
                IEnumerable<UdtFook> sqlResult = dataBase.ExecProcedure<UdtFook>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtFook sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// ロス率取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="KOKUSAI_FLG">国際フラグ</param>
        /// <br>Note       : ロス率取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtLossRt> ExecReadLossRt(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool? KOKUSAI_FLG)
        {
            // Result variable for the ReadLossRt call, mapped to UdtLossRt.
            IEnumerable<UdtLossRt> spResult;
            // KOKUSAI_FLG is a bool? with no default, so every caller must pass it explicitly,
            // possibly as null. It is sent to SetParam under the name KOKUSAI_FLG as
            // SqlDbType.Bit, while the other parameterised reads here send Char or NVarChar codes.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadLossRt).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("KOKUSAI_FLG", SqlDbType.Bit, KOKUSAI_FLG);

                //SP実行
                IEnumerable<UdtLossRt> sqlResult = dataBase.ExecProcedure<UdtLossRt>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtLossRt sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 基礎基準取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">算定基準コード</param>
        /// <br>Note       : 基礎基準取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtKisoKijun> ExecReadKisoKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // Result variable for the ReadKisoKijun call, mapped to UdtKisoKijun.
            IEnumerable<UdtKisoKijun> spResult;
            // CALC_KIJUN_CD is sent as a Char parameter of the same name. Its default is null, so
            // ExecReadKisoKijun(service, con, db) passes a null value and leaves any filtering to
            // the procedure.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKisoKijun).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                //SP実行
                IEnumerable<UdtKisoKijun> sqlResult = dataBase.ExecProcedure<UdtKisoKijun>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtKisoKijun sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 柱基準取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">算定基準コード</param>
        /// <br>Note       : 柱基準取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtHashiraKijun> ExecReadHashiraKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // Result variable for the ReadHashiraKijun call, mapped to UdtHashiraKijun.
            IEnumerable<UdtHashiraKijun> spResult;
            // Same parameter handling as ExecReadKisoKijun: one Char parameter, CALC_KIJUN_CD, set
            // before execution and defaulting to null.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHashiraKijun).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                //SP実行
                IEnumerable<UdtHashiraKijun> sqlResult = dataBase.ExecProcedure<UdtHashiraKijun>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtHashiraKijun sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 梁_符号条件取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="KIJUN_CD">基準コード</param>
        /// <br>Note       : 梁_符号条件取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtBuiKeiTgtConf> ExecReadBuiKeiTgtConf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD = null)
        {
            // Result variable for the ReadBuiKeiTgtConf call, mapped to UdtBuiKeiTgtConf.
            IEnumerable<UdtBuiKeiTgtConf> spResult;
            // This read sends KIJUN_CD, not CALC_KIJUN_CD, like ExecReadFook, so the two code
            // parameters are not interchangeable across methods. The value is sent as Char and is
            // null when omitted.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadBuiKeiTgtConf).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("KIJUN_CD", SqlDbType.Char, KIJUN_CD);

                //SP実行
                IEnumerable<UdtBuiKeiTgtConf> sqlResult = dataBase.ExecProcedure<UdtBuiKeiTgtConf>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtBuiKeiTgtConf sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 床基準取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">算定基準コード</param>
        /// <br>Note       : 床基準取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtYukaKijun> ExecReadYukaKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // Result variable for the ReadYukaKijun call, mapped to UdtYukaKijun.
            IEnumerable<UdtYukaKijun> spResult;
            // The procedure comes from ProcedureConstant.ReadYukaKijun and receives CALC_KIJUN_CD
            // as a Char parameter, null if the caller omits it.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaKijun).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                //SP実行
                IEnumerable<UdtYukaKijun> sqlResult = dataBase.ExecProcedure<UdtYukaKijun>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtYukaKijun sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 壁基準取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">算定基準コード</param>
        /// <br>Note       : 壁基準取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtVoidKijun> ExecReadVoidKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // Result variable for the ReadVoidKijun call, mapped to UdtVoidKijun.
            IEnumerable<UdtVoidKijun> spResult;
            // The procedure comes from ProcedureConstant.ReadVoidKijun and receives CALC_KIJUN_CD
            // as a Char parameter, null if the caller omits it.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadVoidKijun).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                //SP実行
                IEnumerable<UdtVoidKijun> sqlResult = dataBase.ExecProcedure<UdtVoidKijun>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtVoidKijun sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 軸組基準取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">算定基準コード</param>
        /// <br>Note       : 軸組基準取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtKabeKijun> ExecReadKabeKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // Result variable for the ReadKabeKijun call, mapped to UdtKabeKijun.
            IEnumerable<UdtKabeKijun> spResult;
            // The procedure comes from ProcedureConstant.ReadKabeKijun; the argument list differs
            // only in indentation from the other code-parameter reads, with CALC_KIJUN_CD set as
            // Char before execution.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeKijun).Name,
                                                                dbCon.InstanceName,
                                                                dbCon.UserName,
                                                                dbCon.Password,
                                                                dbNm,
                                                                null))
            {
                //実行SP引数の設定
                dataBase.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                //SP実行
                IEnumerable<UdtKabeKijun> sqlResult = dataBase.ExecProcedure<UdtKabeKijun>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtKabeKijun sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 雑費基準取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="CALC_KIJUN_CD">算定基準コード</param>
        /// <br>Note       : 雑費基準取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtZatsuKijun> ExecReadZatsuKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            // Result variable for the ReadZatsuKijun call, mapped to UdtZatsuKijun.
            IEnumerable<UdtZatsuKijun> spResult;
            // The procedure comes from ProcedureConstant.ReadZatsuKijun and receives CALC_KIJUN_CD
            // as a Char parameter, null if the caller omits it.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuKijun).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //実行SP引数の設定
                dataBase.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                //SP実行
                IEnumerable<UdtZatsuKijun> sqlResult = dataBase.ExecProcedure<UdtZatsuKijun>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtZatsuKijun sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 雑費低減名称取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 雑費低減名称取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtKeisanShoZatsuTekinNm> ExecReadKeisanShoZatsuTekinNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result variable for the zatsu tekin name read, mapped to UdtKeisanShoZatsuTekinNm.
            IEnumerable<UdtKeisanShoZatsuTekinNm> spResult;
            // The procedure name string is the type name ReadKeisanshoZatsuTekinNm, with a
            // lowercase s after Keisan, which differs from the method and record names. No
            // parameters are set, and the caller's dbNm selects the database.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKeisanshoZatsuTekinNm).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtKeisanShoZatsuTekinNm> sqlResult = dataBase.ExecProcedure<UdtKeisanShoZatsuTekinNm>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtKeisanShoZatsuTekinNm sequence on NORMAL status, otherwise null.
            return spResult;
        }

#endregion
#region 個別テーブル

        /// <summary>
        /// システムログイン情報読み込み
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <br>Note       : システムログイン情報読み込みします。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtSystemLoginData> ExecReadSystemLoginData(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            // This method has no dbNm parameter; the database is fixed by configuration, so
            // callers cannot point it at another database.
            IEnumerable<UdtSystemLoginData> spResult;
            // Properties.Settings.Default.DB_BASIC replaces the caller-supplied name used by most
            // methods here. Changing that setting therefore moves this read and ExecReadBukenKanri
            // together, while the dbNm-based reads are unaffected.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadSystemLoginData).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             Properties.Settings.Default.DB_BASIC,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtSystemLoginData> sqlResult = dataBase.ExecProcedure<UdtSystemLoginData>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtSystemLoginData sequence on NORMAL status, otherwise null; callers
            // must handle null before using any login row.
            return spResult;
        }

        /// <summary>
        /// 区一覧取得
        /// </summary>
        /// <param name="rcServiceBase">Read、E_Write、E_Deleteクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="dbNm">DB名</param>
        /// <br>Note       : 区一覧取得します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtKuiList> ExecReadKuiList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Result variable for the ReadKuiList call, mapped to UdtKuiList.
            IEnumerable<UdtKuiList> spResult;
            // Although this method is grouped with the DB_BASIC reads, it still takes the database
            // from the caller's dbNm, and no parameters are set.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKuiList).Name,
                                                                             dbCon.InstanceName,
                                                                             dbCon.UserName,
                                                                             dbCon.Password,
                                                                             dbNm,
                                                                             null))
            {
                //SP実行
                IEnumerable<UdtKuiList> sqlResult = dataBase.ExecProcedure<UdtKuiList>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the UdtKuiList sequence on NORMAL status, otherwise null.
            return spResult;
        }

        /// <summary>
        /// 物件管理検索
        /// </summary>
        /// <param name="rcServiceBase">RCサービスクラス</param>
        /// <param name="dbCon">DB接続情報設定DTO</param>
        /// <param name="BUKENNM">物件名</param>
        /// <param name="BUKENFOLDER">ファイル区分</param>
        /// <param name="tabukenDbPrefix">他物件DB名のプレフィックス</param>
        /// <br>Note       : 物件管理検索します。</br>
        /// <br>Date       : 2021.01.29</br>
        public static IEnumerable<UdtBukenKanri> ExecReadBukenKanri(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string BUKENNM, string BUKENFOLDER, string tabukenDbPrefix = null)
        {
            // Result variable for the ReadBukenKanri search, mapped to UdtBukenKanri.
            IEnumerable<UdtBukenKanri> spResult;
            // This is the only method here that passes a non-null sixth argument: tabukenDbPrefix
            // goes to getDataBaseAccess alongside the configured DB_BASIC database. When omitted,
            // it defaults to null, the same value the other methods pass.
            using (DataBaseAccess dataBase = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadBukenKanri).Name,
                                                                dbCon.InstanceName,
                                                                dbCon.UserName,
                                                                dbCon.Password,
                                                                Properties.Settings.Default.DB_BASIC,
                                                                tabukenDbPrefix))
            {
                //実行SP引数の設定
                dataBase.SetParam("BUKEN_NM", SqlDbType.NVarChar, BUKENNM);
                // Both search values are sent as NVarChar, unlike the Char code parameters above.
                // The procedure-side names BUKEN_NM and BUKEN_FOLDER differ from the C# names
                // BUKENNM and BUKENFOLDER, and both must be set before ExecProcedure runs.
                dataBase.SetParam("BUKEN_FOLDER", SqlDbType.NVarChar, BUKENFOLDER);

                //SP実行
                IEnumerable<UdtBukenKanri> sqlResult = dataBase.ExecProcedure<UdtBukenKanri>();

                //エラーが存在するかのチェック
                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //エラー無し
                    spResult = sqlResult;
                }
                else
                {
                    //エラー有り
                    spResult = null;
                }
            }
            // Returns the matching UdtBukenKanri rows on NORMAL status, otherwise null; as
            // elsewhere, null signals a non-NORMAL return value rather than an empty match.
            return spResult;
        }
#endregion
    }
}
