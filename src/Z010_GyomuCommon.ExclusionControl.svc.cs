/*
 * Serves client calls for exclusion records, the CAD folder path, combo box data and saving one
 * fusezu record. Each method does its work inside a try, records OK or NG through setStatus, and
 * ends with returnResponse; an exception is turned into NG instead of reaching the caller.
 * ExclusionControl and UpdateFusezu skip all database work in reference mode and report OK. Every
 * database step opens a DataBaseAccess named after a ProcedureConstant type, sets named
 * parameters, runs the procedure and compares ReturnValue with NORMALEND. ExclusionControl picks
 * its action from ExclusionType 0 to 3, and all four actions write through the same
 * WriteSystemHaita procedure with a different SHORI_KBN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB;

namespace K_RC_SERVER
{
    public partial class Z010_GyomuCommon : Base.KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>
        /// 排他制御を行う
        /// </summary>
        public WsExclusionInfo ExclusionControl(WsExclusionInfo prm)
        {
            // Haita is cleared first, so the response never carries rows sent in the request: in
            // reference mode, for types 1 to 3, or when the read fails, it stays null.
            prm.Haita = null;

#region 参照モード
            // In reference mode no exclusion row is read or written, and the caller gets OK with
            // Haita still null.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 結果をパラメータに設定
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                // 結果返却
                return this.returnResponse(prm);
            }
#endregion 参照モード

            // A null UserInf or DBConnection throws here and is reported as NG. An ExclusionType
            // outside 0 to 3 matches no branch, so this method makes no setStatus call before
            // returning.
            try
            {
                // 確認処理の場合
                if (prm.ExclusionType == 0)
                {
                    // The read is keyed only by SHORI_NO and BUKEN_NO, and the rows it finds are
                    // returned in prm.Haita so the caller can see the existing holders.
                    using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.ReadSystemHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                    {
                        db.SetParam("SHORI_NO", SqlDbType.Int, prm.FunctionID);
                        // When BukenKanri is null, BUKEN_NO comes from a newly built
                        // UdtBukenKanri. Every branch uses the same fallback, so reads and writes
                        // address the same key.
                        db.SetParam("BUKEN_NO", SqlDbType.Int, ((prm.BukenKanri != null) ? prm.BukenKanri.BUKEN_NO : new UdtBukenKanri().BUKEN_NO));

                        // プロシージャを実行
                        prm.Haita = db.ExecProcedure<UdtSystemHaita>();

                        // A new row is written only when none exists. If a row is found, the
                        // status is still OK, so the caller must inspect prm.Haita to see a
                        // conflict. For example, if another user already holds FunctionID 10,
                        // Haita has one row, nothing is written and OK is returned.
                        if (prm.Haita.Count() == 0)
                        {
                            // 取得フラグが立っている場合、排他を行わない
                            if (!prm.ChkOnlyFlg)
                            {
                                // The write uses a second DataBaseAccess while the read connection
                                // is still open inside the outer using block.
                                using (DataBaseAccess dbWrite = getDataBaseAccess(typeof(ProcedureConstant.WriteSystemHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                                {
                                    // The only parameter that differs from the release branches is
                                    // SHORI_KBN (2 here, then 3, 4 and 1 in the later branches);
                                    // the other parameters are filled the same way.
                                    dbWrite.SetParam("SHORI_KBN", SqlDbType.Int, 2);
                                    dbWrite.SetParam("SHORI_NO", SqlDbType.Int, prm.FunctionID);
                                    dbWrite.SetParam("LOGIN_ID", SqlDbType.Int, prm.UserInf.LOGIN_ID);
                                    dbWrite.SetParam("USER_NM", SqlDbType.NVarChar, prm.UserInf.USER_NM);
                                    dbWrite.SetParam("BUKEN_NO", SqlDbType.Int, ((prm.BukenKanri != null) ? prm.BukenKanri.BUKEN_NO : new UdtBukenKanri().BUKEN_NO));

                                    // プロシージャを実行
                                    dbWrite.ExecProcedure();
                                    // If the write does not end normally, the status is NG and
                                    // Haita is left as the empty result of the read.
                                    if (dbWrite.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                                    {
                                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                                    }
                                    else
                                    {
                                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                                    }
                                }
                            }
                            else
                            {
                                // In check-only mode nothing is written, and the empty Haita with
                                // OK tells the caller that no row exists.
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                            }
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                    }
                }
                // 排他制御解除の場合
                else if (prm.ExclusionType == 1)
                {
                    // A release sends the same parameter set as a registration and differs only in
                    // SHORI_KBN.
                    using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteSystemHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                    {
                        db.SetParam("SHORI_KBN", SqlDbType.Int, 3);
                        db.SetParam("SHORI_NO", SqlDbType.Int, prm.FunctionID);
                        db.SetParam("LOGIN_ID", SqlDbType.Int, prm.UserInf.LOGIN_ID);
                        db.SetParam("USER_NM", SqlDbType.NVarChar, prm.UserInf.USER_NM);
                        db.SetParam("BUKEN_NO", SqlDbType.Int, ((prm.BukenKanri != null) ? prm.BukenKanri.BUKEN_NO : new UdtBukenKanri().BUKEN_NO));

                        // プロシージャを実行
                        db.ExecProcedure();
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                }
                // 強制排他制御解除の場合
                else if (prm.ExclusionType == 2)
                {
                    // A forced release writes the exclusion row first and then clears the usage
                    // information, in that order.
                    using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteSystemHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                    {
                        db.SetParam("SHORI_KBN", SqlDbType.Int, 4);
                        db.SetParam("SHORI_NO", SqlDbType.Int, prm.FunctionID);
                        db.SetParam("LOGIN_ID", SqlDbType.Int, prm.UserInf.LOGIN_ID);
                        db.SetParam("USER_NM", SqlDbType.NVarChar, prm.UserInf.USER_NM);
                        db.SetParam("BUKEN_NO", SqlDbType.Int, ((prm.BukenKanri != null) ? prm.BukenKanri.BUKEN_NO : new UdtBukenKanri().BUKEN_NO));

                        // プロシージャを実行
                        db.ExecProcedure();
                        // The usage information is changed only after the forced release succeeds.
                        // If the release fails, the status becomes NG and no usage write is
                        // attempted.
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                        {
                            //利用情報テーブルを更新
                            using (DataBaseAccess db1 = getDataBaseAccess(typeof(ProcedureConstant.WriteRiyoInf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                            {
                                // A one-row list holding UPDATE_CD "D" and the user name is sent
                                // as a table-valued parameter; the other UdtRiyoInf fields keep
                                // their defaults.
                                List<UdtRiyoInf> lstRiyoInf = new List<UdtRiyoInf>();
                                lstRiyoInf.Add(new UdtRiyoInf()
                                {
                                    UPDATE_CD = "D",
                                    USER_NM = prm.UserInf.USER_NM
                                });

                                db1.SetParam("UdtRiyoInf", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtRiyoInf>(lstRiyoInf));

                                // プロシージャを実行
                                db1.ExecProcedure();
                                // The final status of a forced release comes from this usage
                                // write, because the release itself only opens this branch and
                                // sets no status.
                                if (db1.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                                {
                                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                                }
                                else
                                {
                                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                                }
                            }
                            // Only in cloud mode, writeOneTimePass is called with an empty string.
                            // Any exception from it is swallowed, so the status already set by the
                            // usage write stands.
                            if (this.isCloud)
                            {
                                try
                                {
                                    writeOneTimePass(string.Empty, prm.DBConnection);
                                }
                                catch (Exception)
                                {
                                    // エラーは破棄する
                                }
                            }
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                }
                // 更新モード(起動・終了)時の利用情報取消
                else if (prm.ExclusionType == 3)
                {
                    using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteSystemHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                    {
                        db.SetParam("SHORI_KBN", SqlDbType.Int, 1);
                        // SHORI_NO is fixed at 0 here instead of using FunctionID, unlike the
                        // other three types.
                        db.SetParam("SHORI_NO", SqlDbType.Int, 0);
                        db.SetParam("LOGIN_ID", SqlDbType.Int, prm.UserInf.LOGIN_ID);
                        db.SetParam("USER_NM", SqlDbType.NVarChar, prm.UserInf.USER_NM);
                        db.SetParam("BUKEN_NO", SqlDbType.Int, ((prm.BukenKanri != null) ? prm.BukenKanri.BUKEN_NO : new UdtBukenKanri().BUKEN_NO));

                        // プロシージャを実行
                        db.ExecProcedure();
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                }
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // 結果返却
            return this.returnResponse(prm);
        }

        /// <summary>
        /// CADフォルダのパスを取得する
        /// </summary>
        public WsStringData GetCADFolderPath(WsStringData prm)
        {
            // Only the exact string "1" sets the flag. Null or any other value gives false; for
            // example, "0" calls GetCadFolder(instance, false).
            try
            {
                bool flg = false;
                if (prm.data == "1")
                {
                    flg = true;
                }
                // The request string is replaced by the path. If GetCadFolder throws, prm.data
                // keeps the original request value and the status is NG.
                prm.data = PathUtility.GetCadFolder(prm.DBConnection.InstanceName, flg);

                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // 結果返却
            return this.returnResponse(prm);
        }

        /// <summary>
        /// コンボボックスのデータを取得する
        /// </summary>
        /// <param name="prm">コンボ種類</param>
        /// <returns>コンボボックスのデータリスト</returns>
        public WsComboData GetComboData(WsComboData prm)
        {
            // The status is NG only when an exception is thrown, whether or not ComboData was
            // filled.
            try
            {
                // コンボボックス種類で分岐
                switch (prm.ComboShubetsu)
                {
                    // 鉄筋材種
                    case 0:
                        // SelectedBuken must be non-null; a null value throws and is reported as
                        // NG. The combo list is looked up by BUKEN_NM.
                        prm.ComboData = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                        break;
                }

                if (prm.ComboData != null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // 結果返却
            return this.returnResponse(prm);
        }

        /// <summary>
        /// 封図保存処理
        /// </summary>
        /// <param name="prm">クライアント送信情報</param>
        public void UpdateFusezu(WsFusezuOperation prm)
        {
            #region 参照モード
            // Because this method returns void, the parameterless returnResponse overload is used
            // and nothing is written in reference mode.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 結果をパラメータに設定
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                // 結果返却
                this.returnResponse();
                return;
            }
            #endregion 参照モード

            // First throws on an empty list and is reported as NG. Only the first element is
            // saved, and any later elements are ignored.
            try
            {
                // 封図管理を更新
                UdtFusezuKanri targetFusezu = prm.TargetFusezuList.First();
                // Only the date part of the server's local time is stored. For example, a save at
                // 14:35 records midnight of the same day.
                targetFusezu.UPDATE_DATETIME = DateTime.Now.Date;

                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteFusezuKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC, null))
                {
                    // パラメータを設定
                    db.SetParam("ShoriKbn", System.Data.SqlDbType.Int, 3);
                    // The record goes to the procedure as a one-row table-valued parameter, with
                    // ShoriKbn set to 3.
                    db.SetParam("UdtFusezuKanri", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtFusezuKanri>(new List<UdtFusezuKanri>() { targetFusezu }));

                    // プロシージャを実行
                    db.ExecProcedure();
                    // A non-normal return is reported as NG; the database result is the only
                    // success signal.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALEND)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }

            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // 結果返却
            this.returnResponse();
        }
    }
}
