/*
 * Adds static read helpers to the partial ExecReadProcedureUtility class, each running one stored
 * procedure and returning its rows as a typed sequence. Every method follows the same path: get a
 * database access object from the service base for the procedure named by a ProcedureConstant
 * type, set any parameters, call ExecProcedure<T>, and keep the rows only if the return value
 * equals 復帰値00. Any other return value gives null, so callers must tell a null failure apart from
 * an empty result. No state is shared between methods, since each opens and disposes its own
 * access object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_SERVER_LIB;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using static K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant;
using SYMETEC_SERVER_LIB.Constant;

namespace K_RC_SERVER.Utility
{
    public partial class ExecReadProcedureUtility
    {
        #region 壁情報取得用メソッド

        /// <summary>
        /// Reads the wall list. The procedure name is the simple name of the ReadKabeList type, so
        /// renaming that type changes which procedure is called.
        /// </summary>
        public static IEnumerable<UdtKabeList> ExecReadKabeList( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            // Starts as null, but both branches below assign it, so the value returned always
            // comes from the return-value check.
            IEnumerable<UdtKabeList> retUdt = null;
            // The connection settings come from dbCon and the database from dbNm. The using block
            // disposes the access object before the method returns, on success, failure or
            // exception.
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadKabeList ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            { 

                // ReturnValue is only meaningful after this call, so the check below must follow
                // the execution and not come before it.
                var udtList = dba.ExecProcedure<UdtKabeList>();
                // Only 復帰値00 counts as success. Every other return value throws away whatever rows
                // came back and yields null.
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 階段情報取得用メソッド

        /// <summary>
        /// Reads the stair list through ReadKaidanList, with the same null-on-failure rule as the
        /// wall read.
        /// </summary>
        public static IEnumerable<UdtKaidanList> ExecReadKaidanList( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            IEnumerable<UdtKaidanList> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadKaidanList ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {

                var udtList = dba.ExecProcedure<UdtKaidanList>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 地中壁情報取得用メソッド
        /// <summary>
        /// Reads the underground wall list through ReadChikakabeList. It takes no parameters, so
        /// the procedure alone decides which rows come back.
        /// </summary>
        public static IEnumerable<UdtChikakabeList> ExecReadChikakabeList( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            IEnumerable<UdtChikakabeList> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadChikakabeList ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {

                var udtList = dba.ExecProcedure<UdtChikakabeList>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 雑建具情報取得用メソッド

        /// <summary>
        /// Reads rows into UdtZatsuShiryoList through the ReadZatsuShiryoList procedure, with no
        /// parameters.
        /// </summary>
        public static IEnumerable<UdtZatsuShiryoList> ExecReadZatsuShiryoList( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            IEnumerable<UdtZatsuShiryoList> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadZatsuShiryoList ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {

                var udtList = dba.ExecProcedure<UdtZatsuShiryoList>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region パラペット情報取得用メソッド

        /// <summary>
        /// Reads the parapet list through ReadParapetList, with no parameters.
        /// </summary>
        public static IEnumerable<UdtParapetList> ExecReadParapetList( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            IEnumerable<UdtParapetList> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadParapetList ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {

                var udtList = dba.ExecProcedure<UdtParapetList>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 土工事科目取得用メソッド

        /// <summary>
        /// Reads earthwork account codes and is the only method here that reorders rows before
        /// returning them.
        /// </summary>
        public static IEnumerable<UdtDokojiKamoku> ExecReadDokojiKamoku( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            IEnumerable<UdtDokojiKamoku> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadDokojiKamoku ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {

                var udtList = dba.ExecProcedure<UdtDokojiKamoku>();
                // Trimming and then left-padding to four characters makes shorter codes sort ahead
                // of longer ones. For example, "3 " becomes "   3" and "12" becomes "  12", so 3
                // comes before 12. Codes of four or more characters are compared as they are. Each
                // row needs a non-null KAMOKU_CD because Trim is called on it. OrderBy is
                // deferred, so the sort runs when the caller enumerates the result, after the
                // access object has been disposed.
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList.OrderBy(x => x.KAMOKU_CD.Trim().PadLeft(4));
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 鉄筋呼び名情報取得用メソッド

        /// <summary>
        /// Reads rebar nominal-size rows through ReadTekinYobina, with no parameters.
        /// </summary>
        public static IEnumerable<UdtTekinYobina> ExecReadTekinYobina( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm )
        {
            IEnumerable<UdtTekinYobina> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadTekinYobina ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {

                var udtList = dba.ExecProcedure<UdtTekinYobina>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 物件情報エディタデータ取得メソッド

        /// <summary>
        /// Runs ReadBukenEditList for one BUKEN_NO and maps the rows to UdtSystemHaita.
        /// </summary>
        public static IEnumerable<UdtSystemHaita> ExecReadBukenEditList( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, int BUKEN_NO )
        {
            IEnumerable<UdtSystemHaita> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadBukenEditList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The parameter must be registered before ExecProcedure runs, because the call
                // reads the parameters set on this access object. The value is sent as a SQL int
                // under the name BUKEN_NO.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, BUKEN_NO);
                var udtList = dba.ExecProcedure<UdtSystemHaita>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region ボイドリスト情報


        /// <summary>
        /// Reads the void list through ReadVoidList, with no parameters.
        /// </summary>
        public static IEnumerable<UdtVoidList> ExecReadVoidList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtVoidList> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadVoidList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {

                var udtList = dba.ExecProcedure<UdtVoidList>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }
        #endregion

        #region 集計メソッド

        #region 躯体集計


        /// <summary>
        /// Runs ReadGaikoBuzaiShukei. Its row type, UdtGaikoBuzaiShukei, is shared with both
        /// methods that follow, so a change to that type affects all three.
        /// </summary>
        public static IEnumerable<UdtGaikoBuzaiShukei> ExecReadGaikoBuzaiShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtGaikoBuzaiShukei> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadGaikoBuzaiShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {

                var udtList = dba.ExecProcedure<UdtGaikoBuzaiShukei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region コンパス用躯体集計

        /// <summary>
        /// Identical in shape to the method above. Only the procedure name,
        /// ReadBuzaiShukeiCompassOut, differs, and it yields the same row type.
        /// </summary>
        public static IEnumerable<UdtGaikoBuzaiShukei> ExecReadBuzaiShukeiCompassOut(KRcServiceBase rcServiceBase,  DObjDBConnectionInfo dbCon, string dbNm)
    {
        IEnumerable<UdtGaikoBuzaiShukei> retUdt = null;
        using (var dba = rcServiceBase.getDataBaseAccess (typeof(ReadBuzaiShukeiCompassOut).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm)) {

            var udtList = dba.ExecProcedure<UdtGaikoBuzaiShukei> ();
            if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                retUdt = udtList;
            else
                retUdt = null;
        }
        return retUdt;
    }

        #endregion

        #region コンパス用躯体集計（定着）
        /// <summary>
        /// Uses the same row type again, this time filled by the ReadBuzaiShukeiTeijakuCompassOut
        /// procedure.
        /// </summary>
        public static IEnumerable<UdtGaikoBuzaiShukei> ExecReadBuzaiShukeiTeijakuCompassOut(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtGaikoBuzaiShukei> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadBuzaiShukeiTeijakuCompassOut).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {

                var udtList = dba.ExecProcedure<UdtGaikoBuzaiShukei>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }
        #endregion

        #endregion

        #region スリーブ
        /// <summary>
        /// Reads the sleeve list through ReadSleeveList, with no parameters.
        /// </summary>
        public static IEnumerable<UdtSleeveList> ExecReadSleeveList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtSleeveList> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadSleeveList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {

                var udtList = dba.ExecProcedure<UdtSleeveList>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }
        #endregion

        #region 単位重量情報

        /// <summary>
        /// KIJUN_CD is optional. When the caller leaves it out, null goes to SetParam unchanged,
        /// and SetParam decides how that reaches the procedure.
        /// </summary>
        public static IEnumerable<UdtTaniJuryo> ExecReadTaniJuryo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD = null)
        {
            IEnumerable<UdtTaniJuryo> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadTaniJuryo ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password,
                dbNm ) )
            {
                // Sent as a SQL char parameter. It is always set, even when null, so the procedure
                // receives the parameter on every call.
                dba.SetParam("KIJUN_CD" , System.Data.SqlDbType.Char,KIJUN_CD);
                var udtList = dba.ExecProcedure<UdtTaniJuryo>();
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 土工事項目情報

        /// <summary>
        /// DOKOJI_KEY is a nullable int that defaults to null. The same method therefore serves
        /// both calls with a key and calls without one, depending on how the procedure treats the
        /// parameter.
        /// </summary>
        public static IEnumerable<UdtDokojiIchiran> ExecReadDokojiIchiran(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, int? DOKOJI_KEY = null)
        {
            IEnumerable<UdtDokojiIchiran> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadDokojiIchiran).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The nullable value is passed as is with SqlDbType.Int, so a missing key is
                // handed on as null rather than as zero.
                dba.SetParam("DOKOJI_KEY", System.Data.SqlDbType.Int, DOKOJI_KEY);
                
                var udtList = dba.ExecProcedure<UdtDokojiIchiran>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 杭エラーリスト取得用

        /// <summary>
        /// Reads the pile error list through ReadKuiErrList, with no parameters.
        /// </summary>
        public static IEnumerable<UdtKuiErrorList> ExecReadKuiErrList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKuiErrorList> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadKuiErrList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {

                var udtList = dba.ExecProcedure<UdtKuiErrorList>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region プロジェクト一覧取得用メソッド

        /// <summary>
        /// Reads UdtBukenKanri rows through ReadDatabaseList from whatever database dbNm names.
        /// </summary>
        public static IEnumerable<UdtBukenKanri> ExecReadDatabaseList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtBukenKanri> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadDatabaseList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                var udtList = dba.ExecProcedure<UdtBukenKanri>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        

        #endregion

        #region 連続基礎連番作成処理

        /// <summary>
        /// Runs ReadRenzokuKisoListMaxValueInfo for continuous footings. Its UdtMaxValueInfo rows
        /// share a type with the column and HariToriInfo readers below, so the three differ only in
        /// the procedure they run.
        /// </summary>
        public static IEnumerable<UdtMaxValueInfo> ExecReadRenzokuKisoListMaxValueInfo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtMaxValueInfo> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadRenzokuKisoListMaxValueInfo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                var udtList = dba.ExecProcedure<UdtMaxValueInfo>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 柱連番作成処理

        /// <summary>
        /// Same as the footing version, but runs ReadHashiraListMaxValueInfo.
        /// </summary>
        public static IEnumerable<UdtMaxValueInfo> ExecReadHashiraListMaxValueInfo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtMaxValueInfo> retUdt = null;
            using (var dba = rcServiceBase.getDataBaseAccess(typeof(ReadHashiraListMaxValueInfo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                var udtList = dba.ExecProcedure<UdtMaxValueInfo>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00)
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion

        #region 払取り連番作成処理

        /// <summary>
        /// Unlike its two siblings, this method needs INPUT_KBN, which has no default. Every caller
        /// must therefore supply it.
        /// </summary>
        public static IEnumerable<UdtMaxValueInfo> ExecReadHariToriInfoMaxValueInfo( KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm ,string INPUT_KBN)
        {
            IEnumerable<UdtMaxValueInfo> retUdt = null;
            using ( var dba = rcServiceBase.getDataBaseAccess( typeof( ReadHariToriInfoMaxValueInfo ).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm ) )
            {
                // Sent as a SQL char parameter before execution, so the procedure runs with this
                // value for INPUT_KBN.
                dba.SetParam("INPUT_KBN" , System.Data.SqlDbType.Char, INPUT_KBN);
                var udtList = dba.ExecProcedure<UdtMaxValueInfo>();
                // As in every method here, a non-00 return value gives null instead of an empty
                // sequence.
                if ( dba.ReturnValue == SqlServerConstant.RETURN_VALUE.復帰値00 )
                    retUdt = udtList;
                else
                    retUdt = null;
            }
            return retUdt;
        }

        #endregion
    }
}
