/*
 * Exposes two service operations for a selected buken, and both report their outcome through
 * setStatus and hand the result back through returnResponse. ReadDokojiOption runs four reads in
 * parallel and stores them on the view model, building the DOMA kigo selection list from the floor
 * index and the slab rows. WhiteDokojiFusezuInput reads the member list indexes and combines them
 * with the DokojiOption and JigyoDomaKigoSel carried on the same view model. It has
 * P070_DokojiFusezuTorikomi produce the result, then writes the option and selection back through
 * one stored procedure. The write step expects prm to carry those two values, and ReadDokojiOption
 * is what fills them.
 */
using SYMETEC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Claims;
using System.ServiceModel;
using System.Threading.Tasks;
using K_RC_SERVER.Calc;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER
{
    public class P070_DokojiFusezuInput : KRcServiceBase, IP070_DokojiFusezuInput
    {
        /// <summary>
        /// Fills prm only when all four reads return non-null. A null read or any exception leaves
        /// prm unfilled with status NG, and prm is returned in every case.
        /// </summary>
        public VmDokojiFusezu ReadDokojiOption(VmDokojiFusezu prm)
        {
            try
            {
                UdtDokojiOption retDokojiOption = null;
                IEnumerable<UdtJigyoBuiSlab> retJigyoBuiSlab = null;
                IEnumerable<UdtFusezuKanri> retFusezuKanri = null;
                IEnumerable<UdtYukaListIndex> retYukalistIndex = null;

                // Each task assigns its own local, and WaitAll guarantees all four are set before
                // they are read. If a task throws, WaitAll raises an AggregateException, which the
                // catch below turns into NG.
                Task[] tasks = new Task[4];
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    retDokojiOption = ExecReadProcedureUtility.ExecReadDokojiOption(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                tasks[1] = Task.Factory.StartNew(() =>
                {
                    retJigyoBuiSlab = ExecReadProcedureUtility.ExecReadJigyoBuiSlab(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                tasks[2] = Task.Factory.StartNew(() =>
                {
                    retFusezuKanri = ExecReadProcedureUtility.ExecReadFusezuKanri(this, prm.DBConnection, null);
                });

                tasks[3] = Task.Factory.StartNew(() =>
                {
                    retYukalistIndex = ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                Task.WaitAll(tasks);

                if (retDokojiOption != null && retJigyoBuiSlab != null && retFusezuKanri != null && retYukalistIndex != null)
                {
                    prm.DokojiOption = retDokojiOption;

                    //DOMA　記号配置
                    Dictionary<string, UdtJigyoBuiSlab> tempjigyoBuiSlabDic = new Dictionary<string, UdtJigyoBuiSlab>();
                    // Keeps the first slab row for each KIGO, and later rows with the same KIGO
                    // are ignored.
                    foreach (var jigyo in retJigyoBuiSlab)
                    {
                        if (!tempjigyoBuiSlabDic.ContainsKey(jigyo.KIGO))
                            tempjigyoBuiSlabDic.Add(jigyo.KIGO, jigyo);
                    }
                    List<UdtJigyoBuiSlab> jigyoBuiSlabSel = new List<UdtJigyoBuiSlab>();

                    // Walks the floor index rows whose BUI_CD is not 2, sorted by KIGO, and adds
                    // each KIGO at most once. For example, index rows A, A, B, where only A has a
                    // slab row, give [slab A, new default B]. Slab rows whose KIGO never appears
                    // in the index are left out.
                    foreach (var item in (from x in retYukalistIndex
                                          where x.BUI_CD != 2
                                          orderby x.KIGO
                                          select x))
                    {
                        if (tempjigyoBuiSlabDic.ContainsKey(item.KIGO))
                        {
                            // A null entry means this KIGO was already added, so repeated index
                            // rows are skipped.
                            if (tempjigyoBuiSlabDic[item.KIGO] != null)
                            {
                                jigyoBuiSlabSel.Add(tempjigyoBuiSlabDic[item.KIGO]);
                                tempjigyoBuiSlabDic[item.KIGO] = null;
                            }
                        }
                        else
                        {
                            UdtJigyoBuiSlab temp = new UdtJigyoBuiSlab();
                            temp.KIGO = item.KIGO;
                            // A KIGO with no slab row gets a default row that is preselected only
                            // when its SHUKEI_BUI_CD is 13, and both FUYO flags start false.
                            temp.SENTAKU_FLG = item.SHUKEI_BUI_CD == 13 ? true : false;
                            temp.BOUSHITSU_FUYO_FLG = false;
                            temp.DANNETSU_FUYO_FLG = false;
                            jigyoBuiSlabSel.Add(temp);
                            // The null entry records that this KIGO is already in the list, so
                            // later rows with the same KIGO add nothing.
                            tempjigyoBuiSlabDic.Add(item.KIGO, null);
                        }
                    }
                    prm.JigyoDomaKigoSel = jigyoBuiSlabSel;
                    //DOMA　記号配置　ここまで

                    prm.FusezuIchiran = retFusezuKanri;

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// Returns the produced result after the option and selection are stored. It returns null
        /// with an NG status when production or the write fails.
        /// </summary>
        public UdtDokojiIchiran WhiteDokojiFusezuInput(VmDokojiFusezu prm)
        {
            UdtDokojiIchiran retDokojiInput = null;

            // In reference mode, nothing is read or written, and the call reports OK with a null
            // result.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.OK);
                return returnResponse(retDokojiInput);
            }

            try
            {
                #region 部位ごとのデータ取得
                // These reads run one after another and none is checked for null here, so how they
                // are used is left to P070_DokojiFusezuTorikomi.
                DObjDokojiFusezuDBData dokojiFusezuDBData = new DObjDokojiFusezuDBData();
                dokojiFusezuDBData.JigyoKijun = ExecReadProcedureUtility.ExecReadJigyoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.KaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.DokuritsuKisoListIndex = ExecReadProcedureUtility.ExecReadDokuritsuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.RenzokuKisoListIndex = ExecReadProcedureUtility.ExecReadRenzokuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.HashiraListIndex = ExecReadProcedureUtility.ExecReadHashiraListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.HariListIndex = ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.YukaListIndex = ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.KabeListIndex = ExecReadProcedureUtility.ExecReadKabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.ChikakabeListIndex = ExecReadProcedureUtility.ExecReadChikakabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.KeisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                dokojiFusezuDBData.DokojiTsuikaMeisai = ExecReadProcedureUtility.ExecReadDokojiTsuikaMeisai(this, prm.DBConnection);

                // These two values come from the client, as set up by ReadDokojiOption, rather
                // than from the database.
                dokojiFusezuDBData.DokojiOption = prm.DokojiOption;
                dokojiFusezuDBData.JigyoBuiSlab = prm.JigyoDomaKigoSel;
                #endregion

                #region XML作成処理
                P070_DokojiFusezuTorikomi fusezuTorikomi = new P070_DokojiFusezuTorikomi(prm, dokojiFusezuDBData);
                int errFlg = 0;
                // Reading Value throws if the flag is null, and the catch then reports NG with a
                // null result.
                bool kakikuchiSoudaka = dokojiFusezuDBData.DokojiOption.KUTAI_KBN_BETSU_FLG.Value;
                var kakikuchiKutai = new HashSet<string>();

                // The set is empty before this call and is only enumerated afterwards, so its
                // entries come from GetXMLData.
                bool xmlOutFlg = fusezuTorikomi.GetXMLData(kakikuchiSoudaka, kakikuchiKutai);
                if (!xmlOutFlg)
                {
                    // With errFlg left at 0 and a null result, the check below reports NG.
                    retDokojiInput = null; errFlg = 0;
                }
                else
                {
                    #region 諸条件個別分割チェック
                    // Keys are sorted numerically, and any key that does not parse is sorted as
                    // 100. For example, {"10", "x", "3"} becomes 3, 10, x. If the set is empty,
                    // Last() throws and the catch reports NG.
                    if (kakikuchiSoudaka)
                    {
                        //書き口数検討_構造符号ごとに書き口数を変える場合の処理

                        //書き口数の昇順でソート
                        var orderingKutais = kakikuchiKutai.OrderBy(x => !Int32.TryParse(x, out var num) ? 100 : num).ToList();
                        //Lastかどうかの判定用に最後を記憶
                        var last = orderingKutais.Last();

                        // Each call overwrites retDokojiInput and errFlg, so only the values from
                        // the final call, the one flagged as last, decide what happens next.
                        foreach (var retStateKigo in orderingKutais)
                        {
                            //XMLファイル取得処理を呼び出す
                            retDokojiInput = fusezuTorikomi.Main_CalkFusezuTorikomi(out errFlg, prm, retStateKigo.ToString(), (retStateKigo == last));
                        }
                    }
                    else
                    {
                        //XMLファイル取得処理を呼び出す
                        retDokojiInput = fusezuTorikomi.Main_CalkFusezuTorikomi(out errFlg, prm, string.Empty, true);
                    }
                    #endregion
                }

                //errFlgが１の場合は処理終了
                if (errFlg == 1)
                {
                    // An errFlg of 1 reports an exception status without a message and returns
                    // null.
                    setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NG_EXCEPTION_NOT_MESSAGE);
                    return returnResponse<UdtDokojiIchiran>(null);
                }
                //XMLファイル出力失敗したら処理終了
                else if (retDokojiInput == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NG);
                    return returnResponse<UdtDokojiIchiran>(null);
                }
                #endregion

                if (retDokojiInput != null)
                {
                    #region DB更新

                    // The connection is opened for the WriteDokojiOption procedure using the
                    // client's credentials and buken, and it is disposed when the block ends.
                    using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiOption).Name,
                                                                 prm.DBConnection.InstanceName,
                                                                 prm.DBConnection.UserName,
                                                                 prm.DBConnection.Password,
                                                                 prm.SelectedBuken.BUKEN_NM,
                                                                 null))
                    {
                        List<UdtDokojiOption> updDokojiOptionList = new List<UdtDokojiOption>();
                        // The single option row is wrapped in a list so it can be sent as a
                        // table-valued parameter.
                        updDokojiOptionList.Add(prm.DokojiOption);

                        db.SetParam("UdtJigyoKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtJigyoKijun>(null));
                        db.SetParam("UdtJigyoBuiSlab", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.JigyoDomaKigoSel));
                        db.SetParam("UdtDokojiOption", SqlDbType.Structured, DataObjectUtility.List2DataTable(updDokojiOptionList));

                        // Any rows returned are not used, and success is judged only by the
                        // procedure's return value.
                        db.ExecProcedure<UdtDokojiIchiran>();

                        // A non-OK return discards the produced result, so the caller receives
                        // null with NG even though the result was produced.
                        if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                        {
                            retDokojiInput = null;
                            setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NG);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.OK);
                        }
                    }
                    #endregion
                }
            }
            catch
            {
                // Any exception reports NG, and whatever retDokojiInput held at that moment is
                // returned.
                setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NG);
            }

            return returnResponse(retDokojiInput);
        }

        public void CheckFusezuInput()
        {
        }
    }
}
