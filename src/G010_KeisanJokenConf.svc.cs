/*
 * Server-side handlers for the calculation-condition settings screen; each one uses the
 * view-model's DBConnection and SelectedBuken.BUKEN_NM to pick the database and the property. The
 * read methods call ExecReadProcedureUtility and, in some cases, ComboBoxUtility. They copy the
 * results into the view-model, set OK or NG, and pass the view-model or null to returnResponse.
 * The write methods share one pattern. In reference mode they skip the database entirely.
 * Otherwise they turn the view-model's records into table-valued parameters, run one stored
 * procedure, and report OK only when the procedure returns NORMAL_END.
 */
using System;
using System.Collections.Generic;
using System.Data;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER_LIB;
using System.Collections;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;
using System.Data.SqlClient;

namespace K_RC_SERVER
{
    /// <summary>
    /// 計算条件設定画面の処理
    /// </summary>
    public class G010_KeisanJokenConf : KRcServiceBase, IG010_KeisanJokenConf
    {
        /// <summary>
        /// 梁間接合部の納まり条件情報を取得する
        /// </summary>
        /// <returns>梁間接合部の納まり条件情報</returns>
        public VmMashiUchiKijun ReadHashiraMashiUchiJokenData(VmMashiUchiKijun prm)
        {
            //W9200 メインテーブルよりデータを取得
            UdtHashiraMashiuchiKijun hashiraMashiuchiKijun = ExecReadProcedureUtility.ExecReadHashiraMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            //データの取得
            if (hashiraMashiuchiKijun != null)
            {
                // The fetched record replaces whatever the caller sent. On NG the caller's
                // HashiraMashiuchiKijun is left untouched, and the same view-model is still
                // returned.
                prm.HashiraMashiuchiKijun = hashiraMashiuchiKijun;
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 床の納まり条件情報を取得する
        /// </summary>
        /// <returns>床の納まり条件情報</returns>
        public VmMashiUchiKijun ReadYukaMashiUchiJokenData(VmMashiUchiKijun prm)
        {
            //W9210 メインテーブルよりデータを取得
            UdtYukaMashiuchiKijun yukaMashiuchiKijun = ExecReadProcedureUtility.ExecReadYukaMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            //拡幅区分のコンボアイテムを取得
            prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.SelectedBuken.BUKEN_NM == null);
            //データの取得
            if (yukaMashiuchiKijun != null)
            {
                // The ConKyodo combo list was loaded above before this check, so the returned
                // view-model carries DicConKyodoCmbItem even on NG. BUKEN_NM == null was passed as
                // that call's new-data flag.
                prm.YukaMashiuchiKijun = yukaMashiuchiKijun;
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 壁の納まり条件情報を取得する
        /// </summary>
        /// <returns>壁の納まり条件情報</returns>
        public VmMashiUchiKijun ReadKabeMashiUchiJokenData(VmMashiUchiKijun prm)
        {
            //W9220 メインテーブルよりデータを取得
            UdtKabeMashiuchiKijun kabeMashiuchiKijun = ExecReadProcedureUtility.ExecReadKabeMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            //データの取得
            if (kabeMashiuchiKijun != null)
            {
                // Same pattern as the other mashi-uchi reads: on success the read record
                // overwrites KabeMashiuchiKijun, and on NG prm is returned unchanged apart from
                // the status.
                prm.KabeMashiuchiKijun = kabeMashiuchiKijun;
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 梁間接合部の納まり条件情報と床の納まり条件情報と壁の納まり条件情報を更新する
        /// </summary>
        public void WriteMashiUchiJokenData(VmMashiUchiKijun prm)
        {
          
            //閲覧モードなら処理なし
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is written, yet OK is still reported, so a skipped
                // write gives the same status as a successful one.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            // result stays false unless the procedure returns NORMAL_END. Any other return value,
            // or an exception before that point, ends in NG.
            bool result = false;
            // Each single record is wrapped in a one-element array because List2DataTable is given
            // a sequence. If a property is null, the array holds one null element rather than
            // being empty.
            IEnumerable<UdtHashiraMashiuchiKijun> tmpHashiraMashiuchiKijun = new UdtHashiraMashiuchiKijun[] { prm.HashiraMashiuchiKijun };

            IEnumerable<UdtYukaMashiuchiKijun> tmpYukaMashiuchiKijun = new UdtYukaMashiuchiKijun[] { prm.YukaMashiuchiKijun };

            IEnumerable<UdtKabeMashiuchiKijun> tmpKabeMashiuchiKijun = new UdtKabeMashiuchiKijun[] { prm.KabeMashiuchiKijun };

            // The try covers opening the connection, binding parameters and running the procedure.
            // A failure at any of these steps sets NG, and execution then falls through to the
            // final returnResponse.
            try
            {
                //ストアドプロシージャのパラメータを用意
                using (DataBaseAccess dbOjbect = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteMashiUchiKijun).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {

                    // All four structured (table-valued) parameters go to one WriteMashiUchiKijun
                    // call, so the four condition sets are sent in a single execution.
                    // HariMashiuchiKijunList is already a sequence and is passed without wrapping.
                    // Each string name is what SetParam receives as the parameter name.
                    dbOjbect.SetParam("UdtHashiraMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(tmpHashiraMashiuchiKijun));
                    dbOjbect.SetParam("UdtHariMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariMashiuchiKijunList));
                    dbOjbect.SetParam("UdtYukaMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(tmpYukaMashiuchiKijun));
                    dbOjbect.SetParam("UdtKabeMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(tmpKabeMashiuchiKijun));

                    //指定したストアドプロシージャを実行する
                    dbOjbect.ExecProcedure();

                    //返却値取得
                    SqlServerConstant.RETURN_VALUE returnValue = dbOjbect.ReturnValue;
                    // Only NORMAL_END counts as success. Every other RETURN_VALUE member leaves
                    // result false.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        result = true;
                    }

                    if (result)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception e)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスを返す
            returnResponse();
        }
        /// <summary>
        /// Loads the calculation conditions and then the combo lists for the calculation-condition
        /// screen. A null from any of the three reads stops the method at once with NG.
        /// </summary>
        public VmKeisanJokenConfDefault ReadKeisanJoken( VmKeisanJokenConfDefault prm)
        {
            //T2500_R_KEISAN_JOKENよりデータを取得
            prm.KeisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection,  prm.SelectedBuken.BUKEN_NM);
            //データの取得
            if (prm.KeisanJoken == null)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                // Unlike the mashi-uchi reads, this failure returns null instead of prm, so the
                // caller gets no partially filled view-model.
                return returnResponse<VmKeisanJokenConfDefault>(null);
            }

            //コンボボックスの中身を取得
            bool isNewData = false;
            // The two flags take different shapes. With BUKEN_NM null (a new property), isNewData
            // is true and isNewDataKei is false. With a name set, isNewData is false and
            // isNewDataKei stays null. The plain flag goes to GetComboListTekinZaishu and the
            // nullable one to GetComboListKei.
            bool? isNewDataKei = null;
            if (prm.SelectedBuken.BUKEN_NM == null)
            {
                isNewData = true; //新規フラグ
                isNewDataKei = false;
            }
            //計算書設計図区分取得処理
            IEnumerable<VmComboBoxInfo> comboListTekinZaishuKbn = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, isNewData);
            if (comboListTekinZaishuKbn == null)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse<VmKeisanJokenConfDefault>(null);
            }
            // This list is fetched after KeisanJoken has already been stored on prm. A null here
            // still discards prm, because null is returned.
            prm.HakoHanchiTypeCmb = comboListTekinZaishuKbn;

            //計算書建区分取得処理
            IEnumerable<VmComboBoxInfo> comboListKbnKeisanKei = ComboBoxUtility.GetComboListKei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, isNewDataKei);
            if (comboListKbnKeisanKei == null)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse<VmKeisanJokenConfDefault>(null);
            }
            // One list instance is assigned to all five Kei combo properties, so they share the
            // same items.
            prm.YukaGasatsuKeiCmb = comboListKbnKeisanKei;
            prm.SobanGasatsuKeiCmb = comboListKbnKeisanKei;
            prm.KabeGasatsuKeiCmb = comboListKbnKeisanKei;
            prm.ChikakabeGasatsuKeiCmb = comboListKbnKeisanKei;
            prm.HakoHanchiKeiCmb = comboListKbnKeisanKei;

            //DB処理正常終了
            this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            // OK is reached only when KeisanJoken and both combo lists were non-null.
            return returnResponse(prm);
        }

        /// <summary>
        /// 計算条件 データの更新
        /// </summary>
        public void WriteKeisanJoken(VmKeisanJokenConfDefault prm)
        {
            //特定の計算条件を更新する

            //閲覧モードなら処理なし
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode skips the write and reports OK, as in the other write methods.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            bool result = false;
            // KeisanJoken is wrapped as a one-element sequence for List2DataTable, the same as the
            // mashi-uchi records.
            IEnumerable<UdtKeisanJoken> tmpKeisanJoken = new UdtKeisanJoken[] { prm.KeisanJoken };

            try
            {
                //ストアドプロシージャのパラメータを用意
                using (DataBaseAccess dbOjbect = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKeisanJoken).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // A single table-valued parameter is sent to the WriteKeisanJoken procedure.
                    dbOjbect.SetParam("UdtKeisanJoken", SqlDbType.Structured, DataObjectUtility.List2DataTable(tmpKeisanJoken));

                    //指定したストアドプロシージャを実行する
                    dbOjbect.ExecProcedure();

                    //返却値取得
                    SqlServerConstant.RETURN_VALUE returnValue = dbOjbect.ReturnValue;
                    // Any return value other than NORMAL_END makes the status NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        result = true;
                    }

                    if (result)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception while connecting or executing is turned into NG. The method then
                // still reaches returnResponse below.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスを返す
            returnResponse();

        }

        /// <summary>
        /// 計算書・特記事項の基礎の翻訳対象の文言取得処理
        /// </summary>
        /// <returns></returns>
        public VmKeisanShoTekinNmConf ReadKeisanshoTekinNm(VmKeisanShoTekinNmConf prm)
        {
            // The two reads run in order, and a null from the first returns before the second is
            // tried. Unlike ReadKeisanJoken, prm itself is returned on NG as well as on OK.
            try
            {
                //計算書特記取得処理
                prm.KeisanShoTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (prm.KeisanShoTekinNm == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }
                //計算書雑特記取得処理
                prm.KeisanShoZatsuTekinNm = ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (prm.KeisanShoZatsuTekinNm == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    // At this point KeisanShoTekinNm is already filled, so the NG response still
                    // carries that list.
                    return returnResponse(prm);
                }
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception e)
            {
                // An exception from either read also gives NG, and execution falls through to the
                // final return of prm.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 計算書特記事項ー計算条件タブの特記更新処理
        /// </summary>
        public void WriteKeisanshoTekinNm(VmKeisanShoTekinNmConf prm)
        {
            //閲覧モードなら処理なし
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode skips the write and reports OK.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            bool result = false;
            try
            {
                //ストアドプロシージャのパラメータを用意
                using (DataBaseAccess dbOjbect = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKeisanshoTekinNm).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // Both lists are passed as they are, with no wrapping, and both go in one
                    // WriteKeisanshoTekinNm execution.
                    dbOjbect.SetParam("UdtKeisanShoTekinNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KeisanShoTekinNm));
                    dbOjbect.SetParam("UdtKeisanShoZatsuTekinNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KeisanShoZatsuTekinNm));

                    //指定したストアドプロシージャを実行する
                    dbOjbect.ExecProcedure();

                    //返却値取得
                    SqlServerConstant.RETURN_VALUE returnValue = dbOjbect.ReturnValue;
                    // Only NORMAL_END sets result, and so the status, to OK.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        result = true;
                    }

                    if (result)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception e)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスを返す
            returnResponse();
        }

        /// <summary>
        /// 物件概要情報を取得する
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>物件概要情報</returns>
        public UdtBukenGaiyo ReadBukenGaiyo(K_RC_COMMON_LIB.DataObject.WebService.WsStringData prm)
        {
            return returnResponse<UdtBukenGaiyo>(null);
        }
    }
}
