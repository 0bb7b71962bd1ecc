/*
 * Serves the HashiraList screen with three operations: reading the list together with the
 * dictionaries that feed its combo boxes, writing an edited list, and reading the base values for
 * KijunHashiraList. The two reads choose their source the same way in every query. When
 * prm.Tabuken is null they use DBConnection with SelectedBuken.BUKEN_NM, and otherwise
 * TabukenDBConnection with Tabuken.BUKEN_NM. Each read runs its queries as parallel tasks that
 * fill the one shared prm object. The write always uses DBConnection and SelectedBuken, then reads
 * the list back from the same database. Inside their try blocks, every method reports failure
 * through setStatus NG instead of throwing, and returns prm through returnResponse.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    /// <summary>
    /// setStatus, returnResponse and getDataBaseAccess are not defined here, so they come from
    /// KRcServiceBase, and every method below depends on them.
    /// </summary>
    public class K020_HashiraList : KRcServiceBase, IK020_HashiraList
    {
        /// <summary>
        /// Fills prm with the HashiraList rows and seven combo-box dictionaries in one call; the
        /// status is OK only when all eight lookups return non-null.
        /// </summary>
        public VmHashiraList ReadHashiraList(VmHashiraList prm)
        {
            try
            {
                // Written only by the first task and read only after Task.WaitAll, which
                // guarantees the task's assignment is visible at that point.
                IEnumerable<UdtHashiraList> ret = null;
                // One task per lookup; each task assigns a different field of prm, or ret, so no
                // two tasks write the same state.
                Task[] Tasks = new Task[8];

                // Every task repeats the same Tabuken test, so all eight lookups in one call read
                // from the same connection and BUKEN_NM.
                Tasks[0] = Task.Factory.StartNew(() => 
                {
                    if (prm.Tabuken == null)
                    {
                        ret = ExecReadProcedureUtility.ExecReadHashiraList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadHashiraList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                Tasks[1] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });

                Tasks[2] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });

                Tasks[3] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                Tasks[4] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        // The last argument here is the string "0", passed as given, where the
                        // neighbouring combo calls pass the bool false or nothing.
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "0");
                    }
                    else
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "0");
                    }
                });

                Tasks[5] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicZaishuCmbItem = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicZaishuCmbItem = ComboBoxUtility.GetComboListTekinZaishu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });

                Tasks[6] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicTekotsuZaishitsuCmbItem = ComboBoxUtility.GetComboListTekotsuZaishitsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        prm.DicTekotsuZaishitsuCmbItem = ComboBoxUtility.GetComboListTekotsuZaishitsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                Tasks[7] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicTekotsuZaishuCmbItem = ComboBoxUtility.GetComboListTekotsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        prm.DicTekotsuZaishuCmbItem = ComboBoxUtility.GetComboListTekotsuZaishu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                // Blocks until all eight tasks end; if any lookup throws, WaitAll throws an
                // AggregateException, which the catch below turns into NG.
                Task.WaitAll(Tasks);

                // A null from any single lookup fails the whole read, and HashiraListEdit then
                // keeps whatever value prm arrived with, although combo dictionaries that did load
                // stay set on prm.
                if (ret != null && prm.DicConKyodoCmbItem != null && prm.DicKatawakuCmbItem != null && prm.DicBuiCmbItem != null && prm.DicKaiCmbItem != null && prm.DicZaishuCmbItem != null && prm.DicTekotsuZaishitsuCmbItem != null  && prm.DicTekotsuZaishuCmbItem != null)
                {
                    // The ObservableCollection constructor copies the elements of ret, so
                    // HashiraListEdit is a new collection that does not share the sequence the
                    // query returned.
                    prm.HashiraListEdit = new System.Collections.ObjectModel.ObservableCollection<UdtHashiraList>(ret);
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return (returnResponse(prm));   
        }

        /// <summary>
        /// Saves HashiraList and ListDispNum through the WriteHashiraList procedure and, on
        /// success, replaces prm.HashiraList with a fresh read of the same BUKEN_NM.
        /// </summary>
        public WsHashiraListInf WriteHashiraList(WsHashiraListInf prm)
        {
            // In reference mode nothing is written and OK is returned at once; this check runs
            // before the try block begins.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return (returnResponse(prm));
            }
            // レスポンス用
            bool IsRet = false;
            IEnumerable<UdtHashiraList> retHashiraList = null;

            try
            {
                // DB接続情報取得
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ格納
                    db.SetParam("UdtHashiraList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HashiraList));
                    // Both lists reach the procedure as structured, table-valued parameters after
                    // List2DataTable converts them; the parameter names must match what the
                    // procedure declares.
                    db.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ListDispNum));

                    db.ExecProcedure();

                    // Only NORMAL_END counts as success; any other return value leaves IsRet false
                    // and ends in NG without a read-back.
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;
                    if (ret == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        IsRet = true;
                    }
                }
                // The read-back runs after the using block has disposed db, and
                // ExecReadHashiraList opens its own access with the same DBConnection and
                // BUKEN_NM.
                if (IsRet == true)
                {
                    // 柱情報取得
                    retHashiraList = ExecReadProcedureUtility.ExecReadHashiraList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // If the write succeeded but the read-back returns null, the status is NG and
                    // prm.HashiraList still holds the list that was sent.
                    if (retHashiraList != null)
                    {
                        prm.HashiraList = retHashiraList;
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from opening the connection, converting parameters, running the
                // procedure or the read-back all end here as NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return (returnResponse(prm));
        }

        /// <summary>
        /// 柱リスト初期表示用基準値読み込み
        /// </summary>
        /// <param name="prm">view model object</param>
        /// <returns>view model object</returns>
        public VmHashiraList ReadsHashiraListKijun(VmHashiraList prm)
        {
            try
            {
                // レスポンス用
                IEnumerable<UdtKaiKijun> retKaiKijun = null;
                IEnumerable<UdtHashiraKijun> retHashiraKijun = null;

                // Three parallel reads: the Kai base rows, the Hashira base rows, and
                // TekinKeiBetsuZaishu, which the third task writes straight into prm.
                Task[] Tasks = new Task[3];

                Tasks[0] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                Tasks[1] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        retHashiraKijun = ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    }
                    else
                    {
                        retHashiraKijun = ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, null);
                    }
                });

                Tasks[2] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.TekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    }
                    else
                    {
                        prm.TekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, null);
                    }
                });

                // As in ReadHashiraList, a failing task makes WaitAll throw, and the catch below
                // reports NG.
                Task.WaitAll(Tasks);

                // A null from any of the three reads skips every assignment to KijunHashiraList,
                // although TekinKeiBetsuZaishu may already have been set by its task.
                if (retKaiKijun != null && retHashiraKijun != null && prm.TekinKeiBetsuZaishu != null)
                {
                    UdtHashiraKijun retHashiraKijunEntity = new UdtHashiraKijun();
                    // Only the first Hashira base row is used; an empty sequence makes First
                    // throw, which the catch turns into NG.
                    retHashiraKijunEntity = retHashiraKijun.First();
                    // Names differ between source and target: the IPAN_ and SHIGUCHI_ hoop fields
                    // of the base row fill HOOP_IPAN_GAISHU_ and HOOP_SHIGUCHI_GAISHU_ fields for
                    // type, size and pitch.
                    prm.KijunHashiraList.HOOP_IPAN_GAISHU_TYPE_KBN = retHashiraKijunEntity.IPAN_HOOP_TYPE_KBN;
                    prm.KijunHashiraList.HOOP_SHIGUCHI_GAISHU_TYPE_KBN = retHashiraKijunEntity.SHIGUCHI_HOOP_TYPE_KBN;
                    prm.KijunHashiraList.DAIYA_TYPE_KBN = retHashiraKijunEntity.DAIYA_TYPE_KBN;
                    prm.KijunHashiraList.HOOP_IPAN_GAISHU_KEI = retHashiraKijunEntity.IPAN_HOOP_KEI;
                    prm.KijunHashiraList.HOOP_SHIGUCHI_GAISHU_KEI = retHashiraKijunEntity.SHIGUCHI_HOOP_KEI;
                    prm.KijunHashiraList.HOOP_IPAN_GAISHU_PITCH = retHashiraKijunEntity.IPAN_HOOP_PITCH;
                    prm.KijunHashiraList.HOOP_SHIGUCHI_GAISHU_PITCH = retHashiraKijunEntity.SHIGUCHI_HOOP_PITCH;


                    // When DAIYA_TYPE_KBN is "X", DAIYA_KEI and DAIYA_PITCH are not copied and
                    // keep whatever KijunHashiraList already held, while DAIYA_TYPE_KBN itself was
                    // set to "X" above.
                    if (retHashiraKijunEntity.DAIYA_TYPE_KBN != "X")
                    {                        
                        prm.KijunHashiraList.DAIYA_KEI = retHashiraKijunEntity.DAIYA_KEI;
                        prm.KijunHashiraList.DAIYA_PITCH = retHashiraKijunEntity.DAIYA_PITCH;
                    }

                    // 階情報に該当する施行推進用工法工区共同企業体コードを格納
                    retKaiKijun = retKaiKijun.Where(x => x.SUICHOKU_KAI_CD == prm.SelectHashiraList.KAI_CD_S);
                    // Where is lazy, so the filter runs once for Count and again for First.
                    // Example: with rows whose SUICHOKU_KAI_CD are "A" and "B" and a KAI_CD_S of
                    // "B", the "B" row supplies the code, and with no match CON_KYODO_CD keeps its
                    // earlier value.
                    if (retKaiKijun.Count() > 0)
                    {
                        prm.KijunHashiraList.CON_KYODO_CD = retKaiKijun.First().SUICHOKU_KAI_CON_KYODO_CD;
                    }

                    // OK is set even when no Kai row matched, because the CON_KYODO_CD lookup is
                    // optional.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // OK and NG leave through the same returnResponse call with the same prm, whatever
            // fields were filled before a failure.
            return (returnResponse(prm));
        }
    }
}
