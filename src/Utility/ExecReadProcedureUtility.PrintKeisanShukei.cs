/*
 * Fetches the rows behind a set of print reports from SQL Server stored procedures, with one
 * static method per report and the same sequence in each. A method opens a database access object
 * from the service base, naming the procedure with nameof on a ProcedureConstant member. It then
 * binds print conditions from UdtPrintConf, flags as Bit and codes as Int, runs the procedure
 * typed to the report's row class, and inspects the procedure's return value. A value equal to
 * SqlServerConstant.RETURN_VALUE.NORMAL returns the typed sequence; any other value returns null.
 * Nothing is shared between calls: each call opens and disposes its own access object.
 */
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;


namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// ストアド実行ユーティリティクラス
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// 壁スリット計算書 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        /// <returns>メソッドの実行結果</returns>
        public static IEnumerable<UdtKabeSlitKeisanshoChohyoData> ExecReadPrintKabeSlitKeisan(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Starts as null so that any path that does not reach the success branch returns null.
            // Callers must read null as a non-normal procedure status, which is different from a
            // report that simply has no rows.
            IEnumerable<UdtKabeSlitKeisanshoChohyoData> retList = null;
            // nameof turns the constant's member name into the plain string
            // "ReadPrintKabeSlitKeisan" at compile time, so renaming that member changes which
            // procedure is requested. Instance, user and password come from dbCon, while dbNm is
            // passed separately. A null rcServiceBase or dbCon throws here, before any parameter
            // is bound. The using block disposes db however the block ends, including when
            // SetParam or ExecProcedure throws; the exception then propagates and nothing is
            // returned.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintKabeSlitKeisan), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // All parameters are bound before ExecProcedure runs. A null printConf throws a
                // NullReferenceException on this first property read.
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                // The KUTAI_KBN_CD_S and KUTAI_KBN_CD_E codes are passed exactly as held in
                // printConf. Nothing here checks their order or whether the range flag is set;
                // their handling is left to the procedure.
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // The type argument names the row class this report's rows are mapped to, and it
                // pairs with the procedure selected by name above.
                var procResult = db.ExecProcedure<UdtKabeSlitKeisanshoChohyoData>();

                // ReturnValue is read after execution and still inside the using block, while db
                // is alive. Any status other than NORMAL discards procResult entirely.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    // Resets to null on a non-normal status, so this branch yields null whatever
                    // retList held before.
                    retList = null;
                }
            }

            // Returned after the using block has disposed db, giving the caller either procResult
            // as ExecProcedure produced it or null.
            return retList;
        }

        /// <summary>
        /// 壁スリット集計表 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtKabeSlitShukeihyoChohyoData> ExecReadPrintKabeSlitShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // The summary-table counterpart of the calculation-sheet fetch above. Only the
            // procedure name and the row type differ.
            IEnumerable<UdtKabeSlitShukeihyoChohyoData> retList = null;
            // The string passed is "ReadPrintKabeSlitShukei", taken from the constant's member
            // name. dbNm travels alongside the dbCon credentials.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintKabeSlitShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The same four conditions are bound in the same order as for the calculation
                // sheet, so both reports receive identical condition values from one UdtPrintConf.
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                var procResult = db.ExecProcedure<UdtKabeSlitShukeihyoChohyoData>();

                // Only an exact match with NORMAL returns rows. A failed procedure returns null
                // rather than a partial result.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 定着プレート計算書 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtTeichakuPlateKeisanshoChohyoData> ExecReadPrintTeichakuPlateKeisan(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtTeichakuPlateKeisanshoChohyoData> retList = null;
            // Requests the procedure named by the ReadPrintTeichakuPlateKeisan member of
            // ProcedureConstant.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintTeichakuPlateKeisan), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Uses the same four-value condition set as the wall-slit reports. A caller can
                // reuse one UdtPrintConf for all of these reports.
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // The rows are typed as UdtTeichakuPlateKeisanshoChohyoData. The method returns
                // them unchanged and applies no filtering or sorting.
                var procResult = db.ExecProcedure<UdtTeichakuPlateKeisanshoChohyoData>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Success hands back the procedure's sequence as is.
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 定着プレート集計表ストアド実行
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtTeichakuPlateShukeiChohyoData> ExecReadPrintTeichakuPlateShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtTeichakuPlateShukeiChohyoData> retList = null;
            // The procedure string here is "ReadPrintTeichakuPlateShukei". It must name the
            // procedure whose rows fit UdtTeichakuPlateShukeiChohyoData.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintTeichakuPlateShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Execution uses the parameters bound just above. Adding a condition means adding
                // a SetParam call before this line.
                var procResult = db.ExecProcedure<UdtTeichakuPlateShukeiChohyoData>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    // A non-normal status yields null, the same failure signal the other methods
                    // use.
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// PC集計表ストアド実行
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtPcShukeiChohyoData> ExecReadPrintPCShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtPcShukeiChohyoData> retList = null;
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintPCShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // KUTAI_KBN_TOTAL_PRINT_FLG is bound first here, unlike the four methods above.
                // The values and SQL types are the same; only the sequence of SetParam calls
                // differs.
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Rows are mapped to UdtPcShukeiChohyoData for the procedure named
                // "ReadPrintPCShukei".
                var procResult = db.ExecProcedure<UdtPcShukeiChohyoData>();

                // The return status decides between the rows and null, exactly as in the other
                // fetches.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }
            // Returns null when the status is not NORMAL; callers null-check before enumerating.
            return retList;
        }

        /// <summary>
        /// 階記号別集計表ストアド実行
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtKaikigobetsuShukeihyoChohyoData> ExecReadPrintKaiKigobetsuShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKaikigobetsuShukeihyoChohyoData> retList = null;
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintKaiKigobetsuShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Starts with the same four common conditions, in the total-flag-first sequence
                // also used by the PC summary.
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                // This report binds eight more fields from printConf: the KAIKIGO_SUMMARY range
                // flag, two BUI_CD codes, an _S/_E pair of KAI_SEQ integers for each number
                // suffix, and KAIKIGO_DOUITSU_KIGO_SHUKEI_FLG.
                db.SetParam("KAIKIGO_SUMMARY_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KAIKIGO_SUMMARY_HANI_SHITEI_FLG);
                db.SetParam("KAIKIGO_SUMMARY_BUI_CD_1", SqlDbType.Int, printConf.KAIKIGO_SUMMARY_BUI_CD_1);
                db.SetParam("KAIKIGO_SUMMARY_BUI_CD_2", SqlDbType.Int, printConf.KAIKIGO_SUMMARY_BUI_CD_2);
                // Each _S/_E pair is bound as two independent Int values. Their ordering is not
                // compared before the call.
                db.SetParam("KAIKIGO_SUMMARY_KAI_SEQ_1_S", SqlDbType.Int, printConf.KAIKIGO_SUMMARY_KAI_SEQ_1_S);
                db.SetParam("KAIKIGO_SUMMARY_KAI_SEQ_1_E", SqlDbType.Int, printConf.KAIKIGO_SUMMARY_KAI_SEQ_1_E);
                db.SetParam("KAIKIGO_SUMMARY_KAI_SEQ_2_S", SqlDbType.Int, printConf.KAIKIGO_SUMMARY_KAI_SEQ_2_S);
                db.SetParam("KAIKIGO_SUMMARY_KAI_SEQ_2_E", SqlDbType.Int, printConf.KAIKIGO_SUMMARY_KAI_SEQ_2_E);
                // This is the final parameter set before execution, bound as Bit like every other
                // flag in this file.
                db.SetParam("KAIKIGO_DOUITSU_KIGO_SHUKEI_FLG", SqlDbType.Bit, printConf.KAIKIGO_DOUITSU_KIGO_SHUKEI_FLG);

                // Twelve parameters in total are bound for this procedure, the most of any method
                // here.
                var procResult = db.ExecProcedure<UdtKaikigobetsuShukeihyoChohyoData>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    // Any non-normal status drops the rows and yields null.
                    retList = null;
                }
            }
            return retList;
        }

        /// <summary>
        /// 記号階別集計表ストアド実行
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtKigobetsuKaibetsuShukeihyoChohyoData> ExecReadPrintKigobetsuKaibetsuShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKigobetsuKaibetsuShukeihyoChohyoData> retList = null;
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintKigobetsuKaibetsuShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Of the methods in this file, only this one binds KAI_BUI_RC_PC_KONZAI_FLG,
                // placed just after the total-print flag.
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                db.SetParam("KAI_BUI_RC_PC_KONZAI_FLG", SqlDbType.Bit, printConf.KAI_BUI_RC_PC_KONZAI_FLG);
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                // This report takes its own KIGOKAI_SUMMARY range flag and two BUI_CD codes.
                // Unlike the KAIKIGO report above, it binds no KAI_SEQ ranges.
                db.SetParam("KIGOKAI_SUMMARY_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KIGOKAI_SUMMARY_HANI_SHITEI_FLG);
                db.SetParam("KIGOKAI_SUMMARY_BUI_CD_1", SqlDbType.Int, printConf.KIGOKAI_SUMMARY_BUI_CD_1);
                db.SetParam("KIGOKAI_SUMMARY_BUI_CD_2", SqlDbType.Int, printConf.KIGOKAI_SUMMARY_BUI_CD_2);

                // Eight parameters are bound before this call, and the rows are mapped to
                // UdtKigobetsuKaibetsuShukeihyoChohyoData.
                var procResult = db.ExecProcedure<UdtKigobetsuKaibetsuShukeihyoChohyoData>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }
            // Null here again means the status differed from NORMAL.
            return retList;
        }

        /// <summary>
        /// SRCかんざし筋計算書 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtSRCKanzashikinKeisanshoChohyoData> ExecReadPrintSRCKanzashiKinKeisan(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtSRCKanzashikinKeisanshoChohyoData> retList = null;
            // The constant member is spelled ReadPrintSRCKanzashikinKeisan, with a lowercase
            // "kin", while the method name uses KanzashiKin. The string sent to the database
            // follows the constant's spelling.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintSRCKanzashikinKeisan), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Rows map to UdtSRCKanzashikinKeisanshoChohyoData. The four common conditions
                // above are the only inputs.
                var procResult = db.ExecProcedure<UdtSRCKanzashikinKeisanshoChohyoData>();

                // Success is tested only through ReturnValue. The content of procResult is not
                // inspected.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// SRCかんざし筋集計表 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtSRCKanzashikinShukeihyoChohyoData> ExecReadPrintSRCKanzashiKinShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtSRCKanzashikinShukeihyoChohyoData> retList = null;
            // Requests "ReadPrintSRCKanzashikinShukei", whose spelling also comes from the
            // constant member rather than from this method's name.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintSRCKanzashikinShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Typed to the SRC summary row class, the counterpart of the calculation-sheet
                // fetch above.
                var procResult = db.ExecProcedure<UdtSRCKanzashikinShukeihyoChohyoData>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    // A failed status returns null, not an empty sequence.
                    retList = null;
                }
            }

            return retList;
        }


        /// <summary>
        /// 鉄筋架台計算書 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtTekinKadaiKeisanshoChohyoData> ExecReadPrintTekinKadaiKeisan(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtTekinKadaiKeisanshoChohyoData> retList = null;
            // Requests the procedure named by ReadPrintTekinKadaiKeisan, with the same credentials
            // and database name as every other fetch.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintTekinKadaiKeisan), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // The same four conditions feed this procedure, and its rows map to
                // UdtTekinKadaiKeisanshoChohyoData.
                var procResult = db.ExecProcedure<UdtTekinKadaiKeisanshoChohyoData>();

                // Rows pass through only when the procedure reports NORMAL.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }


        /// <summary>
        /// 鉄筋架台集計表 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtTekinKadaiShukeihyoChohyoData> ExecReadPrintTekinKadaiShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtTekinKadaiShukeihyoChohyoData> retList = null;
            // The procedure string is "ReadPrintTekinKadaiShukei", taken from the constant member
            // name.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintTekinKadaiShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Produces UdtTekinKadaiShukeihyoChohyoData rows from the bound conditions.
                var procResult = db.ExecProcedure<UdtTekinKadaiShukeihyoChohyoData>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    // On a non-normal status the rows are discarded and null is returned.
                    retList = null;
                }
            }

            return retList;
        }


        /// <summary>
        /// 型枠集計表 帳票印刷データ取得
        /// </summary>
        /// <param name="rcServiceBase">サービス基底クラスオブジェクト</param>
        /// <param name="dbCon">DB接続情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">印刷条件情報</param>       
        public static IEnumerable<UdtKoshoKataWakuShukeihyoChohyoData> ExecReadPrintKoshoKatawakuShukei(K_RC_SERVER.Base.KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKoshoKataWakuShukeihyoChohyoData> retList = null;
            // The procedure is named by the ReadPrintKoshoKatawakuShukei member. The row type
            // below spells the report as KataWaku, so a search for one spelling will not find the
            // other.
            using (var db = rcServiceBase.getDataBaseAccess(nameof(ProcedureConstant.ReadPrintKoshoKatawakuShukei), dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                db.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                db.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                db.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                db.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Maps rows to UdtKoshoKataWakuShukeihyoChohyoData, using the same four common
                // conditions.
                var procResult = db.ExecProcedure<UdtKoshoKataWakuShukeihyoChohyoData>();

                // The same NORMAL check as elsewhere decides between the rows and null.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    retList = procResult;
                }
                else
                {
                    retList = null;
                }
            }

            // Hands back the rows, or null on failure. The db object is already disposed at this
            // point.
            return retList;
        }
    }
}
