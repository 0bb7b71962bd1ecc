/*
 * Each public method docks one member list by giving WriteListDocking several delegates: the
 * incoming rows, a reader of the stored rows, a rule for when two rows are the same, a reader of
 * the stored maxima, and a setter that marks a row for insert. It also passes the names of the
 * write procedure and of its table type. WriteListDocking drops rows already stored when the
 * request asks for that, and numbers the rest after the stored maxima. It then sends them in one
 * procedure call. The methods return nothing; the outcome travels only through setStatus and
 * returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;

namespace K_RC_SERVER
{
    /// <summary>
    /// The member lists that the other pieces do not write (the contract names them): each is
    /// docked as the foundation lists are (WriteDokuritsuKisoListKijun), and stored through the
    /// list's own write procedure, so that the list service reads them back.
    /// </summary>
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking
    {
        /// <summary>
        /// A column row matches a stored one only when the KIGO and both floor codes agree. The
        /// same mark with another floor range counts as a new row.
        /// </summary>
        public void WriteHashiraList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoHashiraList, () => ExecReadProcedureUtility.ExecReadHashiraList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadHashiraListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteHashiraList).Name, "UdtHashiraList");
        }

        /// <summary>
        /// Beam rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteHariList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoHariList, () => ExecReadProcedureUtility.ExecReadHariList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadHariListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteHariList).Name, "UdtHariList");
        }

        /// <summary>
        /// Slab rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteYukaList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoYukaList, () => ExecReadProcedureUtility.ExecReadYukaList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadYukaListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteYukaList).Name, "UdtYukaList");
        }

        /// <summary>
        /// Opening rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteVoidList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoVoidList, () => ExecReadProcedureUtility.ExecReadVoidList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadVoidListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteVoidList).Name, "UdtVoidList");
        }

        /// <summary>
        /// Wall rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteKabeList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoKabeList, () => ExecReadProcedureUtility.ExecReadKabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadKabeListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteKabeList).Name, "UdtKabeList");
        }

        /// <summary>
        /// Underground wall rows are matched on KIGO and both floor codes, with their own reads and
        /// write procedure.
        /// </summary>
        public void WriteChikakabeList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoChikakabeList, () => ExecReadProcedureUtility.ExecReadChikakabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadChikakabeListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteChikakabeList).Name, "UdtChikakabeList");
        }

        public void WriteTateguKaikoList(VmRcDocking prm)
        {
            // The fittings have no floors: a row is already stored when its KIGO is.
            WriteListDocking(prm, () => prm.motoTateguList, () => ExecReadProcedureUtility.ExecReadTateguList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO,
                () => ExecReadProcedureUtility.ExecReadTateguListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteTateguList).Name, "UdtTateguList");
        }

        /// <summary>
        /// Stair rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteKaidanList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoKaidanList, () => ExecReadProcedureUtility.ExecReadKaidanList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadKaidanListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteKaidanList).Name, "UdtKaidanList");
        }

        /// <summary>
        /// Parapet rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteParapetList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoParapetList, () => ExecReadProcedureUtility.ExecReadParapetList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadParapetListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteParapetList).Name, "UdtParapetList");
        }

        public void WriteSleeveList(VmRcDocking prm)
        {
            // The sleeves have no floors: a row is already stored when its SLEEVE_KIGO is.
            WriteListDocking(prm, () => prm.motoSleeveList, () => ExecReadProcedureUtility.ExecReadSleeveList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.SLEEVE_KIGO == y.SLEEVE_KIGO,
                () => ExecReadProcedureUtility.ExecReadSleeveListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteSleeveList).Name, "UdtSleeveList");
        }

        /// <summary>
        /// Miscellaneous rows are matched on KIGO and both floor codes, with their own reads and
        /// write procedure.
        /// </summary>
        public void WriteZatsuShiryoList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoZatsuShiryoList, () => ExecReadProcedureUtility.ExecReadZatsuShiryoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadZatsuShiryoListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteZatsuShiryoList).Name, "UdtZatsuShiryoList");
        }

        /// <summary>
        /// These rows are matched on KIGO and both floor codes, with their own reads and write
        /// procedure.
        /// </summary>
        public void WriteYukaHanyoList(VmRcDocking prm)
        {
            WriteListDocking(prm, () => prm.motoYukaHanyoList, () => ExecReadProcedureUtility.ExecReadYukaHanyoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, y) => x.KIGO == y.KIGO && x.KAI_CD_S == y.KAI_CD_S && x.KAI_CD_E == y.KAI_CD_E,
                () => ExecReadProcedureUtility.ExecReadYukaHanyoListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM),
                (x, key, jun) => { x.UPDATE_CD = "I"; x.KEY = key; x.HYOJI_JUN = jun; }, typeof(ProcedureConstant.WriteYukaHanyoList).Name, "UdtYukaHanyoList");
        }

        /// <summary>
        /// Docks the rows of one list: in reference mode OK without writing; NG when the rows are
        /// missing or a read fails; with NotImportListChofuku, the rows that match a stored row are
        /// left out; the others are added ("I") with the keys and display orders after the stored
        /// ones, through the list's write procedure (no display numbers).
        /// </summary>
        private void WriteListDocking<T>(VmRcDocking prm, Func<IEnumerable<T>> motoList, Func<IEnumerable<T>> readStored, Func<T, T, bool> isSame,
            Func<IEnumerable<UdtMaxValueInfo>> readMaxValueInfo, Action<T, int?, int?> setInsert, string procedureName, string tableName)
        {
            // This check comes first, so in reference mode no delegate runs and nothing is read or
            // written.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            try
            {
                IEnumerable<T> list = motoList();
                // Only a null list is NG. An empty list goes on and calls the procedure with no
                // rows.
                if (list == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // The rows are copied into one list, so the filter and the numbering work on the
                // same items. setInsert changes these row objects themselves.
                List<T> exportData = list.ToList();
                if (prm.NotImportListChofuku)
                {
                    // The stored rows are read only when duplicates are to be skipped; otherwise
                    // every incoming row is inserted.
                    IEnumerable<T> stored = readStored();
                    if (stored == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    // An incoming row is kept only if no stored row matches it. For example, with
                    // a stored column C1 on floors 1–3, an incoming C1 1–3 is dropped and C1 4–5
                    // is kept. Duplicates among the incoming rows themselves are not removed.
                    exportData = exportData.Where(x => !stored.Any(y => isSame(x, y))).ToList();
                }
                IEnumerable<UdtMaxValueInfo> maxValueInfo = readMaxValueInfo();
                if (maxValueInfo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // First throws on an empty sequence, and the catch then turns that into NG.
                UdtMaxValueInfo max = maxValueInfo.First();
                // An empty list gives null maxima: both start again from 0.
                bool empty = max.KEY == null || max.HYOJI_JUN == null;
                // Numbering continues after the stored maxima. With KEY 12 and HYOJI_JUN 10
                // stored, three rows get keys 13–15 and orders 11–13. If either maximum is null,
                // both restart, and the rows get 1–3 for both.
                int key = empty ? 0 : max.KEY.Value;
                int hyojiJun = empty ? 0 : max.HYOJI_JUN.Value;
                foreach (T row in exportData)
                {
                    // The prefix increments give the first row max+1, never the maximum itself.
                    setInsert(row, ++key, ++hyojiJun);
                }
                using (DataBaseAccess dba = getDataBaseAccess(procedureName, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    dba.SetParam(tableName, SqlDbType.Structured, DataObjectUtility.List2DataTable(exportData));
                    // The display-number parameter is sent as an empty table, so the procedure
                    // gets no display numbers.
                    dba.SetParam("UdtListDispNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum>()));
                    dba.ExecProcedure();
                    // Success here means ReturnValue equals RETURN_VALUE.OK.
                    setStatus(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK ? ServiceStatusConstant.STATUS_OK_NG.OK : ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // Any failure in the delegates, the conversion or the procedure becomes NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // The early returns above call returnResponse themselves; this call covers the normal
            // path and the exception path.
            returnResponse();
        }
    }
}
