/*
 * Each method wraps one read-only stored procedure and maps its result rows to a typed record.
 * Every method runs the same steps: open a DataBaseAccess from the service base inside a using
 * block, bind any inputs with SetParam, run ExecProcedure, then read ReturnValue. The rows are
 * handed back only when ReturnValue equals NORMAL_END; on any other code the method returns null.
 * The regions group the procedures into hardware drawings, PCA drawings and steel estimation.
 * Nothing is shared between calls, since each call creates and disposes its own access object.
 */
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// 分割子プロシージャ実行ユーティリティ
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        #region ハード図面

        #region 概断面配置図面情報【READ_KAIDAN_HIROI_ALL】 
        /// <summary>
        /// 概断面配置図面情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">製品区分</param>
        /// <returns>概断面配置図面一覧</returns>
        public static IEnumerable<UdtKaidanHiroiAll> ExecReadKaidanHiroiAll(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Starts as null, so every path that misses the success branch yields null. Callers
            // must read null as a failed procedure, which is not the same as a successful run that
            // produced no rows.
            IEnumerable<UdtKaidanHiroiAll> ret = null;
            // The first argument is Type.Name of the nested ProcedureConstant type: the bare class
            // name, with no namespace or outer-class prefix, so renaming that type changes the
            // string passed here. Server, user and password come from dbCon, and the database name
            // from dbNm. The using block disposes the access object when the method exits,
            // including when the procedure throws.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKaidanHiroiAll).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Parameters must be bound before ExecProcedure runs. INPUT_KBN is sent as
                // SqlDbType.Char, a fixed-length character type, under the parameter name
                // INPUT_KBN.
                dbAccess.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);
                // The rows are mapped to UdtKaidanHiroiAll. ReturnValue is read only after this
                // call, because the return code is produced by running the procedure.
                var tempList = dbAccess.ExecProcedure<UdtKaidanHiroiAll>();

                // Only NORMAL_END counts as success. Any other return code discards tempList, even
                // if rows were mapped before the procedure reported it.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    // Sets the same null as the initial value, so the failure result is written
                    // out at the branch itself.
                    ret = null;
                }
            }
            // Null here means the return code was not NORMAL_END.
            return ret;
        }
        #endregion

        #region パラペット配置図面情報【READ_PARAPET_HIROI_ALL】 
        /// <summary>
        /// パラペット配置図面情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">製品区分</param>
        /// <returns>パラペット配置図面一覧</returns>
        public static IEnumerable<UdtParapetHiroiAll> ExecReadParapetHiroiAll(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null stays the failure result, as in the other readers in this class.
            IEnumerable<UdtParapetHiroiAll> ret = null;
            // Same sequence as ExecReadKaidanHiroiAll, but the procedure is selected by the
            // ReadParapetHiroiAll constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadParapetHiroiAll).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Binds the INPUT_KBN filter as Char before the procedure runs, as the other
                // INPUT_KBN readers do.
                dbAccess.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);
                var tempList = dbAccess.ExecProcedure<UdtParapetHiroiAll>();

                // The return code decides whether the parapet rows reach the caller or are
                // replaced by null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 雑図面配置図面情報【READ_ZATSUSHIRYO_HIROI_ALL】
        /// <summary>
        /// 雑図面配置図面情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">製品区分</param>
        /// <returns>雑図面配置図面一覧</returns>
        public static IEnumerable<UdtZatsuShiryoHiroiAll> ExecReadZatsuShiryoHiroiAll(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null stays the failure result, as in the other readers.
            IEnumerable<UdtZatsuShiryoHiroiAll> ret = null;
            // The procedure is selected by the ReadZatsuShiryoHiroiAll constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoHiroiAll).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // INPUT_KBN is bound as Char before execution, in the same way as the two readers
                // above.
                dbAccess.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);
                var tempList = dbAccess.ExecProcedure<UdtZatsuShiryoHiroiAll>();

                // Any code other than NORMAL_END makes this method return null instead of the
                // mapped rows.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 雑一覧データ取得【READ_ZATSU_SHIRYO_LIST_DISP】
        /// <summary>
        /// 雑一覧データ参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>雑一覧データ一覧</returns>
        public static IEnumerable<UdtZatsuShiryoListDisp> ExecReadZatsuShiryoListDisp(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null on failure, as with the other list readers.
            IEnumerable<UdtZatsuShiryoListDisp> ret = null;
            // The procedure is selected by the ReadZatsuShiryoListDisp constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoListDisp).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // No SetParam call comes before execution, so the procedure runs with no
                // parameters bound by this method.
                var tempList = dbAccess.ExecProcedure<UdtZatsuShiryoListDisp>();

                // The success test is the same as elsewhere: NORMAL_END returns the rows, anything
                // else returns null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 制御情報【READ_FKS_PROPERTY】
        /// <summary>
        /// 制御情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>FKS制御一覧</returns>
        public static IEnumerable<UdtFksProperty> ExecReadFksProperty(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null on failure, as elsewhere.
            IEnumerable<UdtFksProperty> ret = null;
            // The procedure is selected by the ReadFksProperty constant type's name and opened
            // with the caller's credentials and database.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadFksProperty).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Runs with no bound parameters and maps the rows to UdtFksProperty.
                var tempList = dbAccess.ExecProcedure<UdtFksProperty>();

                // Only NORMAL_END passes the rows through.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #endregion

        #region PCA図面

        #region 床詳細配置図情報【READ_YUKA_SHIRYO_HIROI】
        /// <summary>
        /// 床詳細配置図情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">製品区分</param>
        /// <returns>床詳細配置図一覧</returns>
        public static IEnumerable<UdtYukaShiryoHiroi> ExecReadYukaShiryoHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null on failure, as with the hardware drawing readers above.
            IEnumerable<UdtYukaShiryoHiroi> ret = null;
            // The procedure is selected by the ReadYukaShiryoHiroi constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaShiryoHiroi).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // INPUT_KBN is bound as Char, which must happen before ExecProcedure.
                dbAccess.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);
                var tempList = dbAccess.ExecProcedure<UdtYukaShiryoHiroi>();

                // A non-normal return code turns the result into null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 壁詳細配置図情報【READ_SOBAN_SHIRYO_HIROI】
        /// <summary>
        /// 壁詳細配置図情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">製品区分</param>
        /// <returns>壁詳細配置図一覧</returns>
        public static IEnumerable<UdtSobanShiryoHiroi> ExecReadSobanShiryoHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null on failure.
            IEnumerable<UdtSobanShiryoHiroi> ret = null;
            // The procedure is selected by the ReadSobanShiryoHiroi constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadSobanShiryoHiroi).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // INPUT_KBN is bound as Char before execution, in the same way as the floor reader
                // above.
                dbAccess.SetParam("INPUT_KBN", SqlDbType.Char, INPUT_KBN);
                var tempList = dbAccess.ExecProcedure<UdtSobanShiryoHiroi>();

                // NORMAL_END returns the wall rows; any other code returns null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 床範囲詳細一覧【READ_YUKA_HANYO_LIST】
        /// <summary>
        /// 床範囲詳細一覧情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="INPUT_KBN">製品区分</param>
        /// <returns>床範囲詳細一覧</returns>
        public static IEnumerable<UdtYukaHanyoList> ExecReadYukaHanyoList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null on failure.
            IEnumerable<UdtYukaHanyoList> ret = null;
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaHanyoList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Maps the rows to UdtYukaHanyoList with no SetParam call before execution.
                var tempList = dbAccess.ExecProcedure<UdtYukaHanyoList>();

                // The same NORMAL_END test decides between the rows and null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #endregion 

        #region 鉄骨積算

        #region 鉄骨 罫線一覧データ物理テーブル名取得【READ_TEKOTSU_ZAISHITSU】
        /// <summary>
        /// 罫線一覧データ物理テーブル名参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>罫線一覧データ物理テーブル名一覧</returns>
        public static IEnumerable<UdtSZaishitsu> ExecReadTekotsuZaishitsu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null on failure, as in the other steel estimation readers.
            IEnumerable<UdtSZaishitsu> ret = null;
            // The procedure is selected by the ReadTekotsuZaishitsu constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekotsuZaishitsu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Runs with no bound parameters and maps the rows to UdtSZaishitsu.
                var tempList = dbAccess.ExecProcedure<UdtSZaishitsu>();

                // Rows are returned only on NORMAL_END.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 鉄骨 罫線情報取得【READ_TEKOTSU_ZAISHU】
        /// <summary>
        /// 罫線情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>罫線情報一覧</returns>
        public static IEnumerable<UdtSZaishu> ExecReadTekotsuZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null on failure.
            IEnumerable<UdtSZaishu> ret = null;
            // The procedure is selected by the ReadTekotsuZaishu constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekotsuZaishu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Runs with no bound parameters and maps the rows to UdtSZaishu.
                var tempList = dbAccess.ExecProcedure<UdtSZaishu>();

                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 鉄骨 自動転記情報取得【READ_TEKOTSU_JIDOTANJU】
        /// <summary>
        /// 自動転記情報参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>自動転記情報</returns>
        public static UdtSJidotanju ExecReadTekotsuJidotanju(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Unlike the other methods here, this one returns a single record rather than a
            // sequence, and null still marks a bad return code.
            UdtSJidotanju ret = null;
            // The procedure is selected by the ReadTekotsuJidoTanju constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekotsuJidoTanju).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Runs with no bound parameters. Only the first mapped row is used below.
                var tempList = dbAccess.ExecProcedure<UdtSJidotanju>();

                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    // First() keeps the first row and ignores any further ones. If the procedure
                    // ends normally but yields no rows, Enumerable.First throws
                    // InvalidOperationException rather than returning null. Callers can therefore
                    // see either null (a bad return code) or an exception (no rows).
                    ret = tempList.First();
                }
                else
                {
                    // A bad return code gives null without touching tempList, so First() is never
                    // reached in that case.
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 鉄骨 材料一覧データ取得【READ_TEKOTSU_ZAIRYO】
        /// <summary>
        /// 材料一覧データ参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>材料一覧データ取得一覧</returns>
        public static IEnumerable<UdtSZairyo> ExecReadTekotsuZairyo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null on failure.
            IEnumerable<UdtSZairyo> ret = null;
            // The procedure is selected by the ReadTekotsuZairyo constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekotsuZairyo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Runs with no bound parameters and maps the rows to UdtSZairyo.
                var tempList = dbAccess.ExecProcedure<UdtSZairyo>();

                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 概算見積集計表 印刷用データの取得【READ_PRINT_TEKOTSU_DAISHUKEI】
        /// <summary>
        /// 概算見積集計表 印刷用データ参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>概算見積集計表 印刷用データ取得一覧</returns>
        public static IEnumerable<UdtSDaiShukei> ExecReadPrintTekotsuDaiShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null on failure.
            IEnumerable<UdtSDaiShukei> ret = null;
            // The procedure is selected by the ReadPrintTekotsuDaiShukei constant type's name. The
            // print options come from printConf rather than from separate arguments.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintTekotsuDaiShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // All four values are read from printConf, so a null printConf throws
                // NullReferenceException here, before any procedure runs. The two flags are sent
                // as SqlDbType.Bit.
                dbAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dbAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                // KUTAI_KBN_CD_S and KUTAI_KBN_CD_E are sent as Int. No ordering or range check is
                // made on them in this method.
                dbAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dbAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Execution happens only after all four parameters are bound. The rows are mapped
                // to UdtSDaiShukei.
                var tempList = dbAccess.ExecProcedure<UdtSDaiShukei>();

                // Only NORMAL_END returns the print rows.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 概算見積集計表 部材別印刷用データの取得【READ_PRINT_TEKOTSU_BUIBETSU_SHUKEI】
        /// <summary>
        /// 概算見積集計表 部材別印刷用データ参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>概算見積集計表 部材別印刷用データ取得一覧</returns>
        public static IEnumerable<UdtSBuiShukei> ExecReadPrintTekotsuBuibetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null on failure.
            IEnumerable<UdtSBuiShukei> ret = null;
            // The procedure is selected by the ReadPrintTekotsuBuibetsuShukei constant type's
            // name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintTekotsuBuibetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Binds the same four printConf values, with the same types, as
                // ExecReadPrintTekotsuDaiShukei. A null printConf fails here as well.
                dbAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dbAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dbAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dbAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Runs after binding and maps the rows to UdtSBuiShukei.
                var tempList = dbAccess.ExecProcedure<UdtSBuiShukei>();

                // Any code other than NORMAL_END returns null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 概算見積集計表 編集情報印刷用データの取得【READ_PRINT_TEKOTSU_KEISAN】
        /// <summary>
        /// 概算見積集計表 編集情報印刷用データ参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>概算見積集計表 編集情報印刷用データ取得一覧</returns>
        public static IEnumerable<UdtTekotsuKeisanChohyoData> ExecReadPrintTekotsuKeisan(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null on failure.
            IEnumerable<UdtTekotsuKeisanChohyoData> ret = null;
            // The procedure is selected by the ReadPrintTekotsuKeisan constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintTekotsuKeisan).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Binds three values from printConf: the Bit flag KUTAI_KBN_HANI_SHITEI_FLG and
                // the two Int codes. A null printConf throws here.
                dbAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dbAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dbAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Maps the rows to UdtTekotsuKeisanChohyoData once the three parameters are bound.
                var tempList = dbAccess.ExecProcedure<UdtTekotsuKeisanChohyoData>();

                // Only NORMAL_END passes the rows through.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #region 鉄骨 部材別集計【READ_TEKOTSU_BUZAIBETSU_SHUKEI】
        /// <summary>
        /// 部材別集計参照
        /// </summary>
        /// <param name="rcServiceBase">サービスコールアスペクト</param>
        /// <param name="dbCon">DBコネクション情報</param>
        /// <param name="dbNm">DB名</param>
        /// <returns>部材別集計一覧</returns>
        public static IEnumerable<UdtSBuzaiShukei> ExecReadTekkotsuBuzaibetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null on failure.
            IEnumerable<UdtSBuzaiShukei> ret = null;
            // The procedure is selected by the ReadTekotsuBuzaibetsuShukei constant type's name.
            using (DataBaseAccess dbAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekotsuBuzaibetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Runs with no bound parameters and maps the rows to UdtSBuzaiShukei.
                var tempList = dbAccess.ExecProcedure<UdtSBuzaiShukei>();

                // The same NORMAL_END test decides between the rows and null.
                if (dbAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                {
                    ret = tempList;
                }
                else
                {
                    ret = null;
                }
            }
            return ret;
        }
        #endregion

        #endregion
    }
}
