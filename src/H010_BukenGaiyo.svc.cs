/*
 * Reads and writes the per-building design tables for one selected building through stored
 * procedures, and also looks up building lists and building summaries held for external systems.
 * The read operations call ExecReadProcedureUtility or ComboBoxUtility once per table, fill a view
 * model or list, record OK or NG with setStatus and pass the result to returnResponse. The write
 * operations first check DBConnection.IsReferenceModeServer. When it is set they report OK without
 * touching the database. Otherwise they open a DataBaseAccess named after a ProcedureConstant
 * nested type, pass the rows as a structured (table-valued) parameter, and count success only when
 * ReturnValue equals NORMAL. Per-building calls pick their target with SelectedBuken.BUKEN_NM,
 * while the two external lookups use the DB_BASIC setting and report through STATUS_OK_NG_FAIL
 * instead of STATUS_OK_NG.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Data;
using System.Collections.ObjectModel;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Properties;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using static K_RC_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_RC_SERVER
{
    /// <summary>
    /// 特記仕様書 建物概要
    /// 2015.1.8 検討事項一覧取得 引数修正
    /// 2015.2.5 国別基準名(系又は国内系)取得メソッド追加
    /// 2015.4.23 外装の更新、登録処理を追加
    /// </summary>
    public class H010_BukenGaiyo : KRcServiceBase ,IH010_BukenGaiyo
    {
        #region 建物概要
        /// <summary>建物概要情報を取得します</summary>
        /// <param name='prm'>建物概要ViewModel </param>
        /// <returns>建物概要ViewModel</returns>
        public VmBukenGaiyo ReadBukenGaiyo(VmBukenGaiyo prm)
        {
            // The request view model itself is filled and returned, so whatever the caller already
            // set on it comes back in the response. On an early NG return, the tables read before
            // the failing one stay assigned.
            VmBukenGaiyo retVm = prm;
            try
            {
                // A null summary means the read failed, so the method stops with NG before either
                // lookup table is read. The later reads depend on this one succeeding only through
                // that ordering.
                retVm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.BukenGaiyo == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                // The use names and, below, the structure names are read without the building name
                // argument the summary read takes. Their result does not vary with SelectedBuken
                // through this call.
                retVm.YoutoNm = ExecReadProcedureUtility.ExecReadYoutoNm(this, prm.DBConnection);
                if (retVm.YoutoNm == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.KozoNm = ExecReadProcedureUtility.ExecReadKozoNm(this, prm.DBConnection);
                if (retVm.KozoNm == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                // OK is reached only when all three reads returned non-null values.
                this.setStatus(STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // Any exception in the three reads becomes NG. retVm still holds whatever was
                // assigned before the throw and is returned as is.
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(retVm);
        }

        /// <summary>取得検討事項項目名情報を取得します</summary>
        /// <param name='prm'>検討事項項目名情報 </param>
        /// <returns>検討事項項目名リスト</returns>
        public IEnumerable<UdtCalcKijunNm> ReadCalcKijunNm(RcWsBase prm)
        {
            // Starts as an empty list, so an exception inside the try returns an empty sequence
            // with NG. A null from the read itself replaces the list and is returned as null with
            // NG.
            IEnumerable<UdtCalcKijunNm> retList = new List<UdtCalcKijunNm>();
            try
            {
                retList = ExecReadProcedureUtility.ExecReadCalcKijunNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // Non-null counts as success even when the sequence is empty. Example: a building
                // with no rows gives an empty list and OK.
                if (retList != null)
                {
                    this.setStatus(STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(retList);
        }
        #endregion
        
        #region 材料設定
        /// <summary>材料設定の情報を取得します</summary>
        /// <param name='prm'>材料設定ViewModel </param>
        /// <returns>材料設定ViewModel</returns>
        public VmZairyoSeteiInf ReadZairyoSetei(VmZairyoSeteiInf prm)
        {
            // Same fill-in-place pattern as ReadBukenGaiyo. Five material tables are read in a
            // fixed order: rebar, concrete strength, formwork, wire, then welding. The first null
            // stops the chain with NG and leaves the later properties as the caller sent them.
            VmZairyoSeteiInf retVm = prm;
            try
            {
                retVm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.TekinZaishu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.ConKyodo = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.ConKyodo == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.KatawakuShubetsu = ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.KatawakuShubetsu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.WireZaishu = ExecReadProcedureUtility.ExecReadWireZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.WireZaishu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.YosetsuZaishu = ExecReadProcedureUtility.ExecReadYosetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.YosetsuZaishu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                // OK only after all five reads returned non-null. Any earlier null has already
                // returned with NG.
                this.setStatus(STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(retVm);
        }
        #endregion

        #region 鉄筋定着表
        /// <summary>鉄筋定着表の情報を取得します</summary>
        /// <param name='prm'>鉄筋定着表ViewModel </param>
        /// <returns>鉄筋定着表ViewModel</returns>
        public VmTeiChakuHyo ReadTeiChakuHyoInf(VmTeiChakuHyo prm)
        {
            // Fills the request view model in place, like the other view-model reads. The
            // anchorage table, rebar material and concrete strength are read in that order,
            // stopping at the first null.
            VmTeiChakuHyo retVm = prm;
            try
            {
                // This is the only read in this method that also takes CalcKijunCd from the
                // request. The rows returned therefore depend on that code as well as on the
                // building name.
                retVm.TeiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.CalcKijunCd);
                if (retVm.TeiChakuHyo == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                // Rebar material and concrete strength are read by the same calls ReadZairyoSetei
                // uses. The response carries them next to the anchorage table.
                retVm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.TekinZaishu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.ConKyodo = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.ConKyodo == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                this.setStatus(STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(retVm);
        }
        #endregion

        #region 鉄筋径別材料
        /// <summary>鉄筋径別材料の情報を取得します</summary>
        /// <param name='prm'>鉄筋径別材料ViewModel </param>
        /// <returns>鉄筋径別材料ViewModel</returns>
        public VmTekinKeiBetsuZaishu ReadTekinKeiBetsuZaishuInf(VmTekinKeiBetsuZaishu prm)
        {
            // Unlike the other view-model reads, a new view model is created here. Nothing the
            // caller put in prm comes back in the response except what the four reads below
            // assign.
            VmTekinKeiBetsuZaishu retVm = new VmTekinKeiBetsuZaishu();
            try
            {
                // KokusaiFlg is passed both to this read and to the combo-list read below. The
                // rows and the combo entries are therefore chosen with the same flag.
                retVm.TekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.KokusaiFlg);
                if (retVm.TekinKeiBetsuZaishu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.TekinZaishu == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                retVm.ConKyodo = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (retVm.ConKyodo == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                // 鉄筋系(コンボ)の取得
                retVm.TekinKeiInf = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.KokusaiFlg);
                // A null combo list is treated like a failed table read, ending with NG. The three
                // tables already read stay in the returned view model.
                if (retVm.TekinKeiInf == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }
                this.setStatus(STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(retVm);
        }
        #endregion

        #region 通則
        /// <summary>通則の情報を取得します</summary>
        /// <param name='prm'>通則Request </param>
        /// <returns>通則ViewModel</returns>
        public VmTsusoku ReadTsusoku(WsKokusaiTekinFlg prm)
        {
            // A fresh view model is returned, so only the general-rules row and the combo list
            // come back, not the request's own fields.
            VmTsusoku retVm = new VmTsusoku();
            retVm.Tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            if (retVm.Tsusoku == null)
            {
                this.setStatus(STATUS_OK_NG.OK);
                return this.returnResponse(retVm);
            }
            // 鉄筋系(コンボ)の取得
            retVm.TekinKeiInf = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.KokusaiTekinFlg);
            if (retVm.TekinKeiInf == null)
            {
                this.setStatus(STATUS_OK_NG.NG);
                return this.returnResponse(retVm);
            }
            this.setStatus(STATUS_OK_NG.OK);
            return this.returnResponse(retVm);
        }
        #endregion

        #region 建物概要更新
        /// <summary>建物概要情報を更新します</summary>
        /// <param name='prm'>建物概要Request </param>
        public void WriteBukenGaiyo(VmBukenGaiyo prm)
        {
            // In reference mode the write is skipped but reported as OK. Neither the standard
            // updates nor either procedure below runs.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;

            #region //2015.1.22 現場係数が変更された場合、免震ダンパー合成CPの評価基準を新現場係数で変更させる
            // Starts as an empty list, so a non-null sequence is always passed as the UdtKaiKijun
            // parameter below, whatever OptionCd is.
            var retUdtKaiKijunList = new List<UdtKaiKijun>();
            // Only an OptionCd of 9 derives the UdtKaiKijun rows from the submitted summary. If
            // GetKaikijun returns null, the method ends with NG before anything is written.
            if (prm.OptionCd == 9)
            {
                retUdtKaiKijunList = BukenUtility.GetKaikijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo);
                if (retUdtKaiKijunList == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    this.returnResponse();
                    return;
                }
            }
            #endregion

            #region //2015.2.10 基準値7,9を変更した際の結果表示のチェック欄抜けの修正
            // OptionCd picks one of three paths. With 9, the list is filled above and
            // UpdateBukenKijun is skipped. With 7, the list stays empty and UpdateBukenKijun runs
            // with 7. With null, neither runs and only the procedures below are called.
            if (prm.OptionCd != 9)
            {
                if (prm.OptionCd != null)
                {
                    //2015.2.10 基準値7,9を変更した際の結果表示のチェック欄抜け(基準値9に反映する)
                    bool isNg = false == BukenUtility.UpdateBukenKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo, prm.OptionCd);

                    // isNg is true when UpdateBukenKijun returned false, and that ends the call
                    // with NG before the summary procedure runs. The update happens in its own
                    // call ahead of the procedures, and nothing in this method reverses it if they
                    // later fail.
                    if (isNg)
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                        this.returnResponse();
                        return;
                    }
                }
            }
            #endregion
            try
            {
                // The procedure name is the name of the nested ProcedureConstant type. The
                // connection fields and building name choose where it runs. The using block
                // disposes this access object before the second procedure opens its own.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteBukenGaiyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The single summary object is wrapped in a one-element array because
                    // List2DataTable takes a sequence. The procedure receives it as a one-row
                    // table.
                    IEnumerable<UdtBukenGaiyo> udtBukenGaiyo = new UdtBukenGaiyo[] { prm.BukenGaiyo };
                    dataBase.SetParam("UdtBukenGaiyo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtBukenGaiyo>(udtBukenGaiyo));
                    
                    #region //2015.1.22 会基準を更新, ※直接会に反映する
                    // Passed on every write, so the same procedure call receives both the summary
                    // row and the UdtKaiKijun rows. The second table is empty unless OptionCd was
                    // 9.
                    IEnumerable<UdtKaiKijun> udtKaiKijuns = retUdtKaiKijunList;
                    dataBase.SetParam("UdtKaiKijun", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKaiKijun>(udtKaiKijuns));
                    #endregion

                    dataBase.ExecProcedure();
                    // retFlg becomes true only on a NORMAL return value. It then carries over into
                    // the check after the second procedure.
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
                // The second procedure runs only when the request carries CalcKijunNm rows. It
                // runs after the first procedure has finished, whatever that one returned.
                if (prm.CalcKijunNm != null)
                {
                    // 保存
                    using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteCalcKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        // 検討事項用のパラメータをセットする
                        dataBase.SetParam("UdtCalcKijunNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtCalcKijunNm>(prm.CalcKijunNm));
                        dataBase.ExecProcedure();
                        // The second result can only lower retFlg. Example: first NORMAL and
                        // second an error gives NG. First an error and second NORMAL still gives
                        // NG, because nothing here sets retFlg back to true. Both NORMAL gives OK.
                        if (dataBase.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            retFlg = false;
                        }
                        if (retFlg)
                        {
                            this.setStatus(STATUS_OK_NG.OK);
                        }
                        else
                        {
                            this.setStatus(STATUS_OK_NG.NG);
                        }
                    }
                }
            }
            catch
            {
                // One catch covers both procedures. An exception in the second one leaves the
                // first procedure's effect in place and reports NG.
                this.setStatus(STATUS_OK_NG.NG);
            }
            // No payload is returned, so the caller learns the outcome only from the status set
            // above.
            this.returnResponse();
        }
        #endregion

        #region 材料設定更新
        /// <summary>材料設定情報を更新します</summary>
        /// <param name='prm'>材料設定Request </param>
        public void WriteZairyoSetei(VmZairyoSeteiInf prm)
        {
            // Reference mode reports OK and runs none of the five material procedures.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;

            try
            {
                // Status starts at OK and is only ever moved to NG below, so a single failing step
                // is enough for the final status to be NG.
                this.setStatus(STATUS_OK_NG.OK);
                // Five procedures run one after another in nested blocks, each with its own
                // DataBaseAccess. The order is rebar material, concrete strength, formwork type,
                // wire material and welding material. A non-NORMAL return does not stop the later
                // steps; only an exception does.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTekinZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // 鉄筋材料 更新
                    dataBase.SetParam("UdtTekinZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtTekinZaishu>(prm.TekinZaishu));

                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // retFlg is set true only here. The four later steps can only clear it, so
                        // once false it stays false. Example: step 1 NORMAL, step 2 an error,
                        // steps 3 to 5 NORMAL gives retFlg false and a final NG.
                        retFlg = true;
                    }
                    if (!retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
                
                {
                    // コンクリート強度 更新
                    using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteConKyodo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        // Concrete-strength rows go in as their own structured parameter, with the
                        // same NORMAL check as the first step.
                        dataBase.SetParam("UdtConKyodo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtConKyodo>(prm.ConKyodo));
                        dataBase.ExecProcedure();
                        if (dataBase.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            retFlg = false;
                        }
                        if (!retFlg)
                        {
                            this.setStatus(STATUS_OK_NG.NG);
                        }
                    }

                    {
                        // 型枠種別 更新
                        using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteKatawakuShubetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            // Formwork rows follow the same pattern. A failure here, or in any
                            // earlier step, leaves the status at NG for the rest of the call.
                            dataBase.SetParam("UdtKatawakuShubetsu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKatawakuShubetsu>(prm.KatawakuShubetsu));
                            dataBase.ExecProcedure();
                            if (dataBase.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                            {
                                retFlg = false;
                            }
                            if (!retFlg)
                            {
                                this.setStatus(STATUS_OK_NG.NG);
                            }
                        }

                        {
                            // ワイヤー材料 更新
                            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteWireZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                // Wire material rows are written whether or not the earlier steps
                                // returned NORMAL.
                                dataBase.SetParam("UdtWireZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtWireZaishu>(prm.WireZaishu));
                                dataBase.ExecProcedure();
                                if (dataBase.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                                {
                                    retFlg = false;
                                }
                                if (!retFlg)
                                {
                                    this.setStatus(STATUS_OK_NG.NG);
                                }
                            }

                            {
                                // 溶接材料 更新
                                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteYosetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                                {
                                    // Last of the five steps. After it, the status reflects every
                                    // step that ran.
                                    dataBase.SetParam("UdtYosetsuZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtYosetsuZaishu>(prm.YosetsuZaishu));
                                    dataBase.ExecProcedure();
                                    if (dataBase.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                                    {
                                        retFlg = false;
                                    }
                                    if (!retFlg)
                                    {
                                        this.setStatus(STATUS_OK_NG.NG);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception skips the remaining steps. Procedures that already ran are not
                // reversed here.
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 鉄筋定着表更新
        /// <summary>鉄筋定着表情報を更新します</summary>
        /// <param name='prm'>鉄筋定着表Request </param>
        public void WriteTeiChakuHyo(WsTeiChakuHyo prm)
        {
            // Reference mode returns OK without opening a connection.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }
            
            bool retFlg = false;

            try
            {
                // A single-procedure write. All anchorage rows go in as one structured parameter,
                // and the status is OK only on a NORMAL return value. The remaining write methods
                // follow this same shape with their own procedure and table.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTeiChakuHyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The whole TeiChakuHyo sequence from the request becomes one table parameter,
                    // so all its rows travel in one procedure call.
                    dataBase.SetParam("UdtTeiChakuHyo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtTeiChakuHyo>(prm.TeiChakuHyo));
                    
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Any exception while opening, binding or executing gives NG.
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 鉄筋径別材料更新
        /// <summary>鉄筋径別材料情報を更新します</summary>
        /// <param name='prm'>鉄筋径別材料Request </param>
        public void WriteTekinKeiBetsuZaishu(WsTekinKeiBetsuZaishu prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;

            try
            {
                // The rebar-by-diameter rows are sent as one table. Unlike the read, no KokusaiFlg
                // is passed to this procedure.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTekinKeiBetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The request's TekinKeiBetsuZaishu sequence is converted to a DataTable and
                    // bound by the name the procedure expects.
                    dataBase.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtTekinKeiBetsuZaishu>(prm.TekinKeiBetsuZaishu));
                    
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 通則更新
        /// <summary>通則情報を更新します</summary>
        /// <param name="prm">通則Request</param>
        public void WriteTsusoku(WsTsusoku prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;
            try
            {
                // Writes the general-rules row for the selected building, using the same NORMAL
                // check as the other writes.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTsuSoku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The single general-rules object is wrapped in a one-element array so
                    // List2DataTable can turn it into a one-row table.
                    IEnumerable<UdtTsusoku> udtTsusoku = new UdtTsusoku[] { prm.Tsusoku };
                    dataBase.SetParam("UdtTsusoku", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtTsusoku>(udtTsusoku));
                    
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 躯体区分取得
        /// <summary>躯体区分の名前情報を取得します</summary>
        /// <param name='prm'>躯体区分Request </param>
        /// <returns>躯体区分Response</returns>
        public IEnumerable<UdtKutaiKbnNm> ReadKutaiKbnNm(RcWsBase prm)
        {
            // Starts as null rather than an empty list, so an exception returns null with NG. This
            // differs from ReadCalcKijunNm and ReadBuiNm.
            IEnumerable<UdtKutaiKbnNm> result = null;
            try
            {
                // Non-null, including an empty sequence, counts as OK.
                result = ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (result != null)
                {
                    this.setStatus(STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(result);
        }

        /// <summary>躯体区分の名前情報を更新します</summary>
        /// <param name='prm'>躯体区分Request </param>
        public void WriteKutaiKbnNm(WsKutaiKbnNm prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;
            try
            {
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteKutaiKbnNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // All structure-category name rows from the request are written in one
                    // procedure call.
                    dataBase.SetParam("UdtKutaiKbnNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtKutaiKbnNm>(prm.KutaiKbnNm));
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 国別基準名取得
        /// <summary>国別基準名の名前情報を取得します</summary>
        /// <param name='prm'>国別基準名Request </param>
        /// <returns>国別基準名Response</returns>
        public IEnumerable<UdtKuniKijunNm> ReadKuniKijunNm(RcWsBase prm)
        {
            IEnumerable<UdtKuniKijunNm> result = null;
            // Country standard names are read without a building name argument, so SelectedBuken
            // does not affect this call.
            result = ExecReadProcedureUtility.ExecReadKuniKijunNm(this, prm.DBConnection);
            if (result != null)
            {
                this.setStatus(STATUS_OK_NG.OK);
            }
            else
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(result);
        }
        #endregion

        #region 外装取得
        /// <summary>外装名情報を取得します</summary>
        /// <param name='prm'>外装名Request </param>
        /// <returns>外装名Response</returns>
        public IEnumerable<UdtGaikoNm> ReadGaikoNm(RcWsBase prm)
        {
            // Starts as null, so both a null read and an exception end as null with NG.
            IEnumerable<UdtGaikoNm> result = null;
            try
            {
                result = ExecReadProcedureUtility.ExecReadGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (result != null)
                {
                    this.setStatus(STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(result);
        }

        /// <summary>外装名情報を更新します</summary>
        /// <param name='prm'>外装名Request </param>
        public void WriteGaikoNm(WsGaikoNm prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;
            try
            {
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteGaikoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Exterior name rows are sent as one table. Success depends only on the
                    // procedure's return value.
                    dataBase.SetParam("UdtGaikoNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtGaikoNm>(prm.GaikoNm));
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 鉄筋呼び名情報
        /// <summary>鉄筋呼び名情報を取得します</summary>
        /// <param name='prm'>鉄筋呼び名Request </param>
        /// <returns>鉄筋呼び名ViewModel</returns>
        public VmTekinYobina ReadTekinYobina(WsKokusaiTekinFlg prm)
        {
            // A new view model is filled, so the request's own fields are not echoed back.
            VmTekinYobina retVm = new VmTekinYobina();

            try
            {
                // 鉄筋呼び名情報を取得
                retVm.TekinYobina = new ObservableCollection<UdtTekinYobina>(ExecReadProcedureUtility.ExecReadTekinYobina(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));
                // If the read returns null, the ObservableCollection constructor throws
                // ArgumentNullException, which the catch below turns into NG.
                if (retVm.TekinYobina == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }

                // 鉄筋系(コンボ)の取得
                retVm.TekinKei = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.KokusaiTekinFlg);
                if (retVm.TekinKei == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                    return this.returnResponse(retVm);
                }

                this.setStatus(STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(retVm);
        }

        /// <summary>鉄筋呼び名情報を更新します</summary>
        /// <param name='prm'>鉄筋呼び名Request </param>
        public void WriteTekinYobina(VmTekinYobina prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;
            try
            {
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteTekinYobina).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The ObservableCollection from the view model is passed as a plain sequence
                    // to List2DataTable, the same way the read filled it.
                    dataBase.SetParam("UdtTekinYobina", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtTekinYobina>(prm.TekinYobina)); 
                    
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 部位名称処理
        /// <summary>部位名称情報を取得します</summary>
        /// <param name='prm'>部位名称Request </param>
        /// <returns>部位名称レスポンス</returns>
        public IEnumerable<UdtBuiNm> ReadBuiNm(RcWsBase prm)
        {
            // Starts as an empty list, so an exception returns an empty sequence with NG, while a
            // null read result is returned as null with NG.
            IEnumerable<UdtBuiNm> result = new List<UdtBuiNm>();
            try
            {
                result = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (result == null)
                {
                    this.setStatus(STATUS_OK_NG.NG);
                }
                else
                {
                    this.setStatus(STATUS_OK_NG.OK);
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            return this.returnResponse(result);
        }

        /// <summary>部位名称情報を更新します</summary>
        /// <param name='prm'> 部位名称Request</param>
        public void WriteBuiNm(WsBuiNm prm)
        {
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool retFlg = false;
            try
            {
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.WriteBuiNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Part-name rows from the request are sent as one table parameter to a single
                    // procedure.
                    dataBase.SetParam("UdtBuiNm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtBuiNm>(prm.BuiNm));
                    dataBase.ExecProcedure();
                    if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        retFlg = true;
                    }
                    if (retFlg)
                    {
                        this.setStatus(STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(STATUS_OK_NG.NG);
            }
            this.returnResponse();
        }
        #endregion

        #region 2015.4.14 外部建物情報取得

        private bool isSelected { get; set; }
        /// <summary>外部建物情報を参照する</summary>
        /// <param name="wsBukenListKey">外部建物取得条件</param>
        /// <returns>IEnumerable(UdtExtraBukenListInf)</returns>
        public IEnumerable<UdtExtraBukenListInf> ReadExtraBukenList(WsReadExtraBukenList wsBukenListKey)
        {
            #region 2015.4.14 外部システム別初期化処理
            // Stays null unless one of the three recognised system names runs its procedure.
            IEnumerable<UdtExtraBukenListInf> retUdtExtraBukenLists = null;
            #endregion

            #region 2015.4.14 外部システムから建物一覧を参照する

                    try
                    {
                        #region 2015.02.18 外部システムがFNの場合
                        // Each of the three system names selects its own procedure. String
                        // equality here is ordinal and case-sensitive, so a name that matches none
                        // of them, or matches only with different case, runs no procedure, returns
                        // null and sets no status in this method.
                        if (wsBukenListKey.EXTRA_SYSTEM_NAME == "FN")
                        {
                            #region 突き合わせを行います
                            // The database is chosen by the DB_BASIC setting rather than a
                            // building name, with a fixed extra argument passed to
                            // getDataBaseAccess.
                            using (var dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.ReadExtraBukenListFN).Name, wsBukenListKey.DBConnection.InstanceName, wsBukenListKey.DBConnection.UserName,
                                        wsBukenListKey.DBConnection.Password, Settings.Default.DB_BASIC, "R110_"))
                            {
                                // The system name is also sent to the procedure as a VarChar
                                // parameter, besides choosing which procedure runs.
                                dataBase.SetParam("EXTRA_SYSTEM_NAME", SqlDbType.VarChar, wsBukenListKey.EXTRA_SYSTEM_NAME);
                                // The rows are taken before ReturnValue is checked. A non-NORMAL
                                // return still hands back whatever rows ExecProcedure produced,
                                // together with NG.
                                retUdtExtraBukenLists = dataBase.ExecProcedure<UdtExtraBukenListInf>();

                                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                                {
                                    // This method reports through STATUS_OK_NG_FAIL: NG for a
                                    // non-NORMAL return value and FAIL for an exception.
                                    this.setStatus(STATUS_OK_NG_FAIL.OK);
                                }
                                else
                                {
                                    this.setStatus(STATUS_OK_NG_FAIL.NG);
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region 2015.02.18 外部システムがCPの場合
                        else if (wsBukenListKey.EXTRA_SYSTEM_NAME == "COMPASS")
                        {
                            #region 突き合わせを行います
                            // Same call shape as the first branch, with its own procedure but the
                            // same database, parameter and status handling.
                            using (var dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.ReadExtraBukenListCP).Name, wsBukenListKey.DBConnection.InstanceName, wsBukenListKey.DBConnection.UserName,
                                        wsBukenListKey.DBConnection.Password, Settings.Default.DB_BASIC, "R110_"))
                            {
                                dataBase.SetParam("EXTRA_SYSTEM_NAME", SqlDbType.VarChar, wsBukenListKey.EXTRA_SYSTEM_NAME);
                                retUdtExtraBukenLists = dataBase.ExecProcedure<UdtExtraBukenListInf>();

                                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                                {
                                    this.setStatus(STATUS_OK_NG_FAIL.OK);
                                }
                                else
                                {
                                    this.setStatus(STATUS_OK_NG_FAIL.NG);
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region 2015.02.18 外部システムがESCORTの場合
                        else if (wsBukenListKey.EXTRA_SYSTEM_NAME == "ESCORT")
                        {
                            #region 突き合わせを行います
                            // The third branch repeats the pattern with its own procedure, and its
                            // rows are likewise kept on NG.
                            using (var dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.ReadExtraBukenListES).Name, wsBukenListKey.DBConnection.InstanceName, wsBukenListKey.DBConnection.UserName,
                                        wsBukenListKey.DBConnection.Password, Settings.Default.DB_BASIC, "R110_"))
                            {
                                dataBase.SetParam("EXTRA_SYSTEM_NAME", SqlDbType.VarChar, wsBukenListKey.EXTRA_SYSTEM_NAME);
                                retUdtExtraBukenLists = dataBase.ExecProcedure<UdtExtraBukenListInf>();

                                if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                                {
                                    this.setStatus(STATUS_OK_NG_FAIL.OK);
                                }
                                else
                                {
                                    this.setStatus(STATUS_OK_NG_FAIL.NG);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    catch (Exception)
                    {
                        // An exception gives FAIL. If ExecProcedure itself threw, the result is
                        // still null when returned.
                        this.setStatus(STATUS_OK_NG_FAIL.FAIL);
                    }
                    #endregion

            return this.returnResponse(retUdtExtraBukenLists);
        }
        #endregion

        #region 2015.4.14 外部建物概要情報取得

        /// <summary>外部建物概要情報を取得します</summary>
        /// <param name='request'>外部建物概要Request </param>
        /// <returns>外部建物概要UdtBukenGaiyoリスト</returns>
        public IEnumerable<UdtBukenGaiyo> GetGaiyo1Inf(WsExtraGaiyo request)
        {
            #region 2015.4.14 参照機能ありの場合はOKで返す
            // Null unless the procedure below runs and returns NORMAL.
            IEnumerable<UdtBukenGaiyo> results = null;
            if (request.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(STATUS_OK_NG.OK);
                return this.returnResponse(results);
            }
            #endregion

            try
            {
                #region 2015.4.14 外部建物概要情報取得
                // Runs in the DB_BASIC database like ReadExtraBukenList, but passes null as the
                // last argument to getDataBaseAccess instead of a fixed string.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ProcedureConstant.GetExtraGaiyo).Name, request.DBConnection.InstanceName, request.DBConnection.UserName,
                            request.DBConnection.Password, Settings.Default.DB_BASIC, null))
                {
                    // The building is identified to the procedure by BUKEN_NO, BUKEN_NM and
                    // EXTRA_SYSTEM_NAME together, all taken from the request.
                    dataBase.SetParam("BUKEN_NO", SqlDbType.Int, request.BUKEN_NO);
                    dataBase.SetParam("BUKEN_NM", SqlDbType.VarChar, request.BUKEN_NM);
                    dataBase.SetParam("EXTRA_SYSTEM_NAME", SqlDbType.VarChar, request.EXTRA_SYSTEM_NAME);
                    results = dataBase.ExecProcedure<UdtBukenGaiyo>();

                    if (dataBase.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(STATUS_OK_NG_FAIL.OK);
                    }
                    else
                    {
                        this.setStatus(STATUS_OK_NG_FAIL.NG);
                        // Unlike ReadExtraBukenList, the rows are discarded on a non-NORMAL
                        // return, so the caller gets null with NG.
                        results = null;
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // An exception gives FAIL and a null result.
                this.setStatus(STATUS_OK_NG_FAIL.FAIL);
                return null;
            }
            // Reached only after a completed procedure call: rows with OK, or null with NG.
            return this.returnResponse(results);
        }
        #endregion
    }
}
