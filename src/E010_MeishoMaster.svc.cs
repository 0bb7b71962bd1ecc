/*
 * Loads and saves two sets of name-master data through stored procedures, exposed as operations of
 * the IE010_MeishoMaster service. The read operations fill the incoming view model one field at a
 * time through ExecReadProcedureUtility and stop at the first field that comes back null. The
 * write operations send each list as a table-valued parameter to its own Write procedure and stop
 * at the first procedure whose return value is not NORMAL. Every operation sets an OK or NG status
 * before calling returnResponse, and the write operations skip all database work when the
 * connection is in reference mode. Steps run in a fixed order, so a failure leaves the later
 * fields unread or the later procedures not executed.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System;
using System.Data;
using System.ServiceModel;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using System.Linq;

namespace K_RC_SERVER
{
    /// <summary>
    /// The class declares no fields, so nothing is shared between calls here: each method takes its
    /// connection details and the selected BUKEN_NM from the view model it receives, and the only
    /// thing carried between steps is the status set before each returnResponse call.
    /// </summary>
    public class E010_MeishoMaster : KRcServiceBase, IE010_MeishoMaster
    {
        /// <summary>
        /// 名称情報を読み込む
        /// </summary>
        /// <param name="prm">名称情報入力のViewModel</param>
        /// <returns>取得した名称情報入力のViewModel</returns>
        public VmZairyoSeteiInf ReadMeishoSetei(VmZairyoSeteiInf prm)
        {
            // ret starts as prm, so any field that is not read below keeps whatever value the
            // caller sent; on an early return, the fields read so far are set and the rest are
            // untouched.
            var ret = prm;

            // The five reads run in this order: TekinZaishu, ConKyodo, KatawakuShubetsu,
            // WireZaishu, YosetsuZaishu. Each is scoped to prm.SelectedBuken.BUKEN_NM, and a null
            // result is taken as the error signal. For example, if WireZaishu comes back null, the
            // first three fields are filled and YosetsuZaishu is never read.
            try
            {
                //【名称-材料施工條件設定】鉄筋材種情報取得
                ret.TekinZaishu = ExecReadProcedureUtility
                                            .ExecReadTekinZaishu(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.TekinZaishu == null)
                {
                    // NG is set before returnResponse is called, in the same order as on the
                    // success path, so the response is built after the status is known.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    // Returning here skips the four remaining reads, and their fields keep the
                    // values that arrived in prm.
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】コン協募集要項 CON工法情報取得
                ret.ConKyodo = ExecReadProcedureUtility
                                            .ExecReadConKyodo(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.ConKyodo == null)
                {
                    // At this point TekinZaishu is already filled in ret and is returned along
                    // with the NG status.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】型枠種別情報取得
                ret.KatawakuShubetsu = ExecReadProcedureUtility
                                            .ExecReadKatawakuShubetsu(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.KatawakuShubetsu == null)
                {
                    // TekinZaishu and ConKyodo stay filled in ret; WireZaishu and YosetsuZaishu
                    // are not read.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】WIRE抽出対象　材種情報取得
                ret.WireZaishu = ExecReadProcedureUtility
                                            .ExecReadWireZaishu(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.WireZaishu == null)
                {
                    // Only YosetsuZaishu is left unread when this branch is taken.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】溶接棒抽出対象　材種情報取得
                ret.YosetsuZaishu = ExecReadProcedureUtility
                                            .ExecReadYosetsuZaishu(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.YosetsuZaishu == null)
                {
                    // The last check; getting past it means all five reads returned non-null
                    // values.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                // OK is set only on this path, after every read succeeded.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception ex)
            {
                // An exception from any read lands here. The status becomes NG, but unlike the
                // null checks, control falls through to the shared return below, carrying whatever
                // fields were filled before the throw.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Reached both after a full success and after an exception; the result of
            // returnResponse for ret is what the caller receives.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 名称情報を読み込む
        /// </summary>
        /// <param name="prm">名称情報入力のViewModel</param>
        /// <returns>取得した名称情報入力のViewModel</returns>
        public VmMeishoTorokuInf ReadMeishoToroku(VmMeishoTorokuInf prm)
        {
            // As in ReadMeishoSetei, ret starts as prm, so fields not reached before an early
            // return keep the caller's values.
            var ret = prm;

            // Seven reads run in a fixed order. YoutoNm, KozoNm and KuniKijunNm are read with the
            // connection only, while GaikoNm, CalcKijunNm, KutaiKbnNm and BuiNm are also given
            // prm.SelectedBuken.BUKEN_NM.
            try
            {
                //【名称-材料施工條件設定】用途情報取得
                ret.YoutoNm = ExecReadProcedureUtility
                                            .ExecReadYoutoNm(
                                                this,
                                                prm.DBConnection
                                            );
                //エラーの場合は処理終了
                if (ret.YoutoNm == null)
                {
                    // A null YoutoNm ends the call before any other field is read, so the six
                    // fields after it keep their incoming values.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】構造情報取得
                ret.KozoNm = ExecReadProcedureUtility
                                            .ExecReadKozoNm(
                                                this,
                                                prm.DBConnection
                                            );
                //エラーの場合は処理終了
                if (ret.KozoNm == null)
                {
                    // YoutoNm stays filled; GaikoNm and everything after it are not read.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】外構情報情報取得
                ret.GaikoNm = ExecReadProcedureUtility
                                            .ExecReadGaikoNm(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.GaikoNm == null)
                {
                    // This is the first read in this method scoped by BUKEN_NM to fail; the two
                    // connection-only reads before it are already in ret.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】算定基準情報情報取得
                ret.CalcKijunNm = ExecReadProcedureUtility
                                            .ExecReadCalcKijunNm(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.CalcKijunNm == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】国基準情報情報取得
                ret.KuniKijunNm = ExecReadProcedureUtility
                                            .ExecReadKuniKijunNm(
                                                this,
                                                prm.DBConnection
                                            );
                //エラーの場合は処理終了
                if (ret.KuniKijunNm == null)
                {
                    // KuniKijunNm is read without BUKEN_NM even though it falls between two reads
                    // that use it.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】工対区分情報情報取得
                ret.KutaiKbnNm = ExecReadProcedureUtility
                                            .ExecReadKutaiKbnNm(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.KutaiKbnNm == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                //【名称-材料施工條件設定】部位情報情報取得
                ret.BuiNm = ExecReadProcedureUtility
                                            .ExecReadBuiNm(
                                                this,
                                                prm.DBConnection,
                                                prm.SelectedBuken.BUKEN_NM
                                            );
                //エラーの場合は処理終了
                if (ret.BuiNm == null)
                {
                    // If BuiNm is null, the sort below is skipped as well, because the method
                    // returns first.
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return this.returnResponse(ret);
                }

                // Sorting happens only after every read succeeded; on any early return, BuiNm
                // stays in the order the utility produced. OrderBy keeps items with equal SEQ in
                // their original relative order. For example, SEQ values 3, 1, 2 come out as 1, 2,
                // 3.
                ret.BuiNm = ret.BuiNm.OrderBy(item => item.SEQ);

                // OK is reached only when all seven reads returned non-null values and BuiNm has
                // been ordered.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception ex)
            {
                // The status becomes NG and control continues to the shared return, so fields
                // filled before the exception are still sent back.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // The single exit for both the success path and the exception path.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 【名称-材料施工條件設定】名称設定情報更新
        /// </summary>
        /// <param name="prm">名称設定情報</param>
        public void WriteMeishoSetei(VmZairyoSeteiInf prm)
        {
            // In reference mode the method reports OK without opening any database access, so a
            // caller sees success even though this method wrote nothing.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            // isNormal is the result flag for each step. It is reset to false before every step,
            // so a success from one procedure cannot be counted for the next.
            bool isNormal = false;

            try
            {
                // The loop body runs once: every step either returns on failure or reaches the
                // break at the end, so while(true) only serves as a block with a single normal
                // exit.
                while (true)
                {
                    //【名称-材料施工條件設定】鉄筋材種情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTekinZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtTekinZaishu), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TekinZaishu));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            // Only NORMAL sets isNormal; any other return value falls out of the
                            // switch with the flag still false.
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    // This check runs after the using block has disposed dac, so the access object
                    // is released before NG is returned.
                    if (!isNormal)
                    {
                        // If this first write fails, no other procedure has been called yet.
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // Without this reset, the TekinZaishu success would still be true during the
                    // ConKyodo check.
                    isNormal = false;
                    //【名称-材料施工條件設定】コン協募集要項 CON工法情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteConKyodo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtConKyodo), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ConKyodo));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    // Reaching this check means WriteTekinZaishu already ran; this method issues
                    // no undo, so a failure here leaves that write as it was.
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // The five writes follow the same order as the reads in ReadMeishoSetei, each
                    // in its own DataBaseAccess.
                    isNormal = false;
                    //【名称-材料施工條件設定】型枠種別情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteKatawakuShubetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtKatawakuShubetsu), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KatawakuShubetsu));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // The parameter name and the procedure name both come from type names:
                    // WireZaishu is converted by List2DataTable and passed as UdtWireZaishu to the
                    // procedure named after WriteWireZaishu.
                    isNormal = false;
                    //【名称-材料施工條件設定】WIRE抽出対象 材種情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteWireZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtWireZaishu), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.WireZaishu));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    // Three earlier procedures have already run when this branch is taken;
                    // YosetsuZaishu is not written.
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // The last write; its failure leaves all four earlier procedures executed.
                    isNormal = false;
                    //【名称-材料施工條件設定】溶接棒抽出対象 材種情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteYosetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtYosetsuZaishu), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YosetsuZaishu));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // Reached only after all five procedures returned NORMAL.
                    break; // while ループ終了
                }

                // OK is set only here, after the loop has been left through its break.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception ex)
            {
                // An exception from getDataBaseAccess, List2DataTable, SetParam or ExecProcedure
                // lands here. The status becomes NG, and control then reaches the single
                // returnResponse below.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Shared by the success path and the exception path; the failure branches inside the
            // loop make their own call and return before reaching this line.
            this.returnResponse();
            return;
        }

        /// <summary>
        /// 【名称-材料施工條件設定】名称登録情報更新
        /// </summary>
        /// <param name="prm">名称登録情報</param>
        public void WriteMeishoToroku(VmMeishoTorokuInf prm)
        {
            // The same reference-mode shortcut as WriteMeishoSetei: it reports OK without calling
            // any procedure.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            // This flag is reset to false before each of the seven steps, so every check only sees
            // the result of its own procedure.
            bool isNormal = false;

            try
            {
                // Seven writes run in the same order as the reads in ReadMeishoToroku. Unlike
                // those reads, every write, including YoutoNm, KozoNm and KuniKijunNm, passes
                // prm.SelectedBuken.BUKEN_NM to getDataBaseAccess.
                while (true)
                {
                    //【名称-材料施工條件設定】用途情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteYoutoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtYoutoNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YoutoNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            // Any return value other than NORMAL leaves isNormal false and ends
                            // the method at the check below.
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // If WriteKozoNm returns a value other than NORMAL, WriteYoutoNm has already
                    // run and the five procedures after it are never called.
                    isNormal = false;
                    //【名称-材料施工條件設定】構造情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteKozoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtKozoNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KozoNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // The list is converted with List2DataTable and sent under the name UdtGaikoNm
                    // as a structured parameter.
                    isNormal = false;
                    //【名称-材料施工條件設定】外構情報情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteGaikoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtGaikoNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.GaikoNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    isNormal = false;
                    //【名称-材料施工條件設定】算定基準情報情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteCalcKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtCalcKijunNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.CalcKijunNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // KuniKijunNm is written with BUKEN_NM passed in, although ReadMeishoToroku
                    // reads it without BUKEN_NM.
                    isNormal = false;
                    //【名称-材料施工條件設定】国基準情報情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteKuniKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtKuniKijunNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KuniKijunNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    isNormal = false;
                    //【名称-材料施工條件設定】工対区分情報情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteKutaiKbnNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtKutaiKbnNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KutaiKbnNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // BuiNm is sent in whatever order prm.BuiNm holds; the SEQ sort applied when
                    // reading is not repeated here.
                    isNormal = false;
                    //【名称-材料施工條件設定】部位情報情報更新
                    using (DataBaseAccess dac = this.getDataBaseAccess(typeof(ProcedureConstant.WriteBuiNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //パラメータ格納
                        dac.SetParam(nameof(UdtBuiNm), SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BuiNm));

                        //プロシージャ実行
                        dac.ExecProcedure();

                        //結果取得
                        switch (dac.ReturnValue)
                        {
                            case SqlServerConstant.RETURN_VALUE.NORMAL:
                                isNormal = true;
                                break;
                        }
                    }
                    // The last write; a failure here leaves the six earlier procedures already
                    // executed.
                    if (!isNormal)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }

                    // Reached only after all seven procedures returned NORMAL.
                    break; // while ループ終了
                }

                // OK is reached only through the break above.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception ex)
            {
                // The status becomes NG and control continues to the shared returnResponse below,
                // which is called once on this path.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // The failure branches inside the loop have already called returnResponse and
            // returned, so this call covers only the success path and the exception path.
            this.returnResponse();
            return;
        }
    }
}
