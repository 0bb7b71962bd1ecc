/*
 * Serves one list screen's data through three operations, each of which reports success or failure
 * with setStatus and returns the same parameter object through returnResponse. The read operation
 * runs five database reads at once, namely the list rows and four dictionaries for drop-down
 * lists, and keeps the rows only if all five reads succeed. The write operation sends the edited
 * rows and a display-number list to one stored procedure and then reads the rows back. The key
 * lookup finds the record whose code matches the selected row's start code. Reads use the Tabuken
 * connection and name whenever prm.Tabuken is set, and otherwise the main connection and the
 * selected project name.
 */
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Linq;
using static K_RC_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_RC_SERVER
{
    public class K011_RenzokuKisoList : KRcServiceBase, IK011_RenzokuKisoList
    {
        /// <summary>
        /// Each task writes a different prm property or the local ret, so no two tasks write the
        /// same field.
        /// </summary>
        public VmRenzokuKisoList ReadRenzokuKisoList(VmRenzokuKisoList prm)
        {
            try
            {
                // The first task sets ret, and ret is read only after WaitAll returns.
                IEnumerable<UdtRenzokuKisoList> ret = null;

                //--プロシージャ処理
                var tasks = new Task[5];

                //-- Readプロシージャ処理（連続基礎リスト取得)
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    //対象建のみ使用する場合
                    if (prm.Tabuken == null)
                    {
                        ret = ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }

                });

                //-- Readプロシージャ処理（工区略称取得）
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    //対象建のみ使用する場合
                    if (prm.Tabuken == null)
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });

                //-- Readプロシージャ処理（工種取得）
                tasks[2] = Task.Factory.StartNew(() =>
                {
                    //対象建のみ使用する場合
                    if (prm.Tabuken == null)
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }

                });

                //-- Readプロシージャ処理（部位取得）
                tasks[3] = Task.Factory.StartNew(() =>
                {
                    //対象建のみ使用する場合
                    if (prm.Tabuken == null)
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                //-- Readプロシージャ処理（出来形)
                tasks[4] = Task.Factory.StartNew(() =>
                {
                    //対象建のみ使用する場合
                    if (prm.Tabuken == null)
                    {
                        // The fourth argument "0" is passed unchanged to the helper, and no other
                        // list read here takes it.
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "0");
                    }
                    else
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "0");
                    }
                });

                // WaitAll blocks until all five tasks end. If any task throws, WaitAll throws
                // AggregateException, and the catch below turns that into NG.
                Task.WaitAll(tasks);

                // A null from any one of the five reads gives NG and leaves RenzokuKisoListEdit
                // untouched, even if the other four reads worked.
                if (ret != null && prm.DicConKyodoCmbItem != null && prm.DicKatawakuCmbItem != null && prm.DicBuiCmbItem != null && prm.DicKaiCmbItem != null)
                {
                    // The constructor copies the rows from ret, so the edit collection doesn't
                    // depend on the read result afterwards.
                    prm.RenzokuKisoListEdit = new System.Collections.ObjectModel.ObservableCollection<UdtRenzokuKisoList>(ret);
                    setStatus(STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// Unlike the reads, this method has no Tabuken branch: the write and the read-back both
        /// use the main connection and the selected project name.
        /// </summary>
        public WsRenzokuKisoListInf WriteRenzokuKisoList(WsRenzokuKisoListInf prm)
        {
            // 参照モード時所定整理の処理抜けし正常終了する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode the method returns OK without touching the database, and prm
                // comes back unchanged.
                setStatus(STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            var ret = false;
            IEnumerable<UdtRenzokuKisoList>  data = null;
            try
            {
                // The procedure name comes from the Name of the nested constant type. The using
                // block disposes the access object before the read-back opens its own access.
                using (var dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteRenzokuKisoList).Name, prm.DBConnection.InstanceName
                                                , prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    //-- パラメータ設定
                    dba.SetParam("UdtRenzokuKisoList", SqlDbType.Structured,DataObjectUtility.List2DataTable<UdtRenzokuKisoList>(prm.RenzokuKisoList));
                    // Both lists go to the procedure as table-valued parameters, each converted to
                    // a DataTable.
                    dba.SetParam("UdtListDispNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ListDispNum));

                    dba.ExecProcedure();

                    //-- プロシージャ戻り値取得
                    SqlServerConstant.RETURN_VALUE pReturn = dba.ReturnValue;
                    // Only NORMAL counts as success, and any other return value leaves ret false,
                    // which gives NG.
                    switch (pReturn)
                    {
                        case SqlServerConstant.RETURN_VALUE.NORMAL:
                            ret = true;
                            break;
                        default:
                            break;
                    }
                }

                if (ret)
                {
                    // The read-back makes sure the caller gets the rows as they are now stored, in
                    // place of the rows it sent.
                    data = ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    if (data !=null)
                    {
                        //--戻り値設定
                        prm.RenzokuKisoList = data;
                        setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    setStatus(STATUS_OK_NG.NG);
                }

            }
            catch (Exception)
            {
                // An exception from the write or the read-back gives NG. prm is still returned,
                // and RenzokuKisoList keeps whatever it held when the exception was raised.
                setStatus(STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 開始日が出来形日管理マスタに存在するか判定処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public VmRenzokuKisoList ReadRenzokuKisoListKijun(VmRenzokuKisoList prm)
        {
            // The method sets the status to NG only if the read returns null or throws. Finding no
            // matching record still gives OK.
            IEnumerable<UdtKaiKijun> ret = null;
            try
            {
                //連続基礎リスト出来形日管理キー情報取得
                if (prm.Tabuken == null)
                {
                    ret = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }
                else
                {
                    ret = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                }

                if (ret != null)
                {
                    // Where is lazy, so Count and First below each run the filter again over the
                    // read result.
                    ret = ret.Where(x => x.SUICHOKU_KAI_CD == prm.SelectRenzokuKisoList.KAI_CD_S);
                    // For example, if three records come back and one has SUICHOKU_KAI_CD equal to
                    // KAI_CD_S, CON_KYODO_CD takes that record's SUICHOKU_KAI_CON_KYODO_CD. If
                    // several match, the first one wins. If none match, CON_KYODO_CD keeps its old
                    // value.
                    if (ret.Count() > 0)
                    {
                        prm.KijunRenzokuKisoList.CON_KYODO_CD = ret.First().SUICHOKU_KAI_CON_KYODO_CD;
                    }

                    setStatus(STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }
    }
}
