/*
 * Serves a master-data save and load service for a selected project. GetMasterInf reads the master
 * groups chosen by flags through the read-procedure utility and writes each table as a named XML
 * file into a temp folder for the database instance. It then packs whichever of those files exist
 * into one archive, TEMP.101, and returns the archive's bytes. The Write methods do the reverse:
 * each list sent back is turned into a DataTable and passed to a stored procedure as a structured
 * parameter. Each public method reports through the base class, with setStatus recording OK or NG
 * before returnResponse sends the reply. Delete_Temp_File removes the fixed file names, the
 * archive included, from the temp folder on the exit paths taken after that folder is known.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CommonUtility = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER {
    /// <summary>
    /// マスタ保存読込サービスの実装を提供します。
    /// </summary>
    public class E080_MasterHozonYomikomi : K_RC_SERVER.Base.KRcServiceBase, IE080_MasterHozonYomikomi {

        #region Public Method

        /// <summary>
        /// マスタ情報を取得する。
        /// </summary>
        /// <param name="prm">[I] ViewModel</param>
        /// <returns>圧縮データバイト変換</returns>
        public byte[] GetMasterInf(VmMasterHozonYomikomi prm) {
            // Declared outside the try so the catch block can still clean up. It stays null if an
            // exception is thrown before GetTempFolder returns, and the catch then skips deletion
            // because nothing could have been written.
            string TempPath = null;
            // The try covers the whole read, write and pack sequence. Any exception, including one
            // from WriteXML, Compression or the file read, lands in the catch at the end, which
            // cleans up and replies NG with a null result.
            try {
                // Remains null on every failure exit and is filled only after the archive has been
                // built and read back. The caller can therefore treat a null result together with
                // NG as the failure signal.
                byte[] ret = null;
                // One local per master table. Each is assigned and used only inside the flag block
                // for its group. The exceptions are the four sequences shared by the domestic and
                // international blocks, which the international block assigns again when both
                // flags are set.
                IEnumerable<UdtTekinZaishu> udtTekinZaishu;
                IEnumerable<UdtConKyodo> udtConKyodo;
                IEnumerable<UdtKatawakuShubetsu> udtKatawakuShubetsu;
                IEnumerable<UdtWireZaishu> udtWireZaishu;
                IEnumerable<UdtYosetsuZaishu> udtYosetsuZaishu;
                IEnumerable<UdtYoutoNm> udtYoutoNm;
                IEnumerable<UdtKozoNm> udtKozoNm;
                IEnumerable<UdtGaikoNm> udtGaikoNm;
                IEnumerable<UdtKutaiKbnNm> udtKutaiKbnNm;
                IEnumerable<UdtCalcKijunNm> udtCalcKijunNm;
                IEnumerable<UdtKuniKijunNm> udtKuniKijunNm;
                IEnumerable<UdtBuiNm> udtBuiNm;
                IEnumerable<UdtKisoKijun> udtKisoKijun;
                IEnumerable<UdtHashiraKijun> udtHashiraKijun;
                IEnumerable<UdtHariKijun> udtHariKijun;
                IEnumerable<UdtYukaKijun> udtYukaKijun;
                IEnumerable<UdtVoidKijun> udtVoidKijun;
                IEnumerable<UdtKabeKijun> udtKabeKijun;
                IEnumerable<UdtKaidanKijun> udtKaidanKijun;
                IEnumerable<UdtZatsuKijun> udtZatsuKijun;
                IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConf;
                IEnumerable<UdtTeiChakuHyo> udtTeiChakuHyo;
                IEnumerable<UdtTaniJuryo> udtTaniJuryo;
                IEnumerable<UdtFook> udtFook;
                IEnumerable<UdtTekinKeiBetsuZaishu> udtTekinKeiBetsuZaishu;
                IEnumerable<UdtLossRt> udtLossRt;
                IEnumerable<UdtJigyoKijun> udtJigyoKijun;
                IEnumerable<UdtTaniNm> udtTaniNm;
                IEnumerable<UdtDokojiTsuikaMeisai> udtDokojiTsuikaMeisai;
                IEnumerable<UdtDokojiKamoku> udtDokojiKamoku;
                IEnumerable<UdtDokojiKikakuNm> udtDokojiKikakuNm;
                IEnumerable<UdtDokojiZairyoNm> udtDokojiZairyoNm;
                IEnumerable<UdtKeisanJoken> udtKeisanJoken;
                IEnumerable<UdtKeisanShoTekinNm> udtKeisanShoTekinNm;
                IEnumerable<UdtKeisanShoZatsuTekinNm> udtKeisanShoZatsuTekinNm;
                IEnumerable<UdtHashiraMashiuchiKijun> udtHashiraMashiuchiKijun;
                IEnumerable<UdtHariMashiuchiKijun> udtHariMashiuchiKijun;
                IEnumerable<UdtYukaMashiuchiKijun> udtYukaMashiuchiKijun;
                IEnumerable<UdtKabeMashiuchiKijun> udtKabeMashiuchiKijun;
                IEnumerable<UdtFusezuTorikomiJoken> udtFusezuTorikomiJoken;
                IEnumerable<UdtSJidotanju> udtSJidotanju;
                IEnumerable<UdtSZaishu> udtSZaishu;
                IEnumerable<UdtSZairyo> udtSZairyo;
                IEnumerable<UdtSZaishitsu> udtSZaishitsu;
                // Single-record reads: these utilities return one object rather than a sequence.
                // Each object is wrapped into a one-element list before WriteXML, so its file has
                // the same list shape as the multi-row tables.
                UdtKeisanJoken keisanJoken;
                UdtHashiraMashiuchiKijun hashiraMashiuchiKijun;
                UdtYukaMashiuchiKijun yukaMashiuchiKijun;
                UdtKabeMashiuchiKijun kabeMashiuchiKijun;
                UdtFusezuTorikomiJoken fusezuTorikomiJoken;
                UdtSJidotanju sJidotanju;

                //テンポラリフォルダーを取得
                TempPath = K_RC_SERVER.Utility.PathUtility.GetTempFolder(prm.DBConnection.InstanceName);
                //テンポラリ取得に失敗した場合は処理終了
                if (String.IsNullOrEmpty(TempPath)) {
                    //異常
                    base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                    // No file has been written yet, so no cleanup is needed. Because ret is still
                    // null, the caller receives null with status NG.
                    return returnResponse(ret);
                }

                //名称マスタチェック
                if (prm.NmMaster) {

                    // The read on the next statement replaces this null at once. From here on, a
                    // null read result ends the whole request: files already written are removed,
                    // NG is set and null is returned. The client therefore receives either an
                    // archive covering every selected group or nothing.
                    udtTekinZaishu = null;
                    udtConKyodo = null;
                    udtKatawakuShubetsu = null;
                    udtWireZaishu = null;
                    udtYosetsuZaishu = null;
                    udtYoutoNm = null;
                    udtKozoNm = null;
                    udtGaikoNm = null;
                    udtKutaiKbnNm = null;
                    udtCalcKijunNm = null;
                    udtKuniKijunNm = null;
                    udtBuiNm = null;

                    //適用材料情報取得
                    udtTekinZaishu 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null from the read utility is the failure signal. An empty sequence is not
                    // null, so it passes and is later written as a file with no rows. Cleanup runs
                    // before setStatus so that files from earlier blocks in this request do not
                    // remain in the folder.
                    if (udtTekinZaishu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Leaves the method before any later group is read. No partial archive is
                        // produced.
                        return returnResponse(ret);
                    }

                    //コン協同組合情報取得
                    udtConKyodo 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Reads the concrete cooperative list for the same project name. It is held in
                    // memory until every read in this block has succeeded, and only then is it
                    // written.
                    if (udtConKyodo == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Same exit as above. The names read so far are discarded because nothing
                        // has been written for this block yet.
                        return returnResponse(ret);
                    }

                    //型枠仕様情報取得
                    udtKatawakuShubetsu 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Formwork types are read with the project name, like the material reads
                    // before it.
                    if (udtKatawakuShubetsu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit; ret is still null here.
                        return returnResponse(ret);
                    }

                    //ワイヤー材料情報取得
                    udtWireZaishu 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadWireZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Wire materials are read next. The order of reads in this block only decides
                    // which failure stops the request first.
                    if (udtWireZaishu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit, with cleanup before the status is set.
                        return returnResponse(ret);
                    }

                    //溶接材料情報取得
                    udtYosetsuZaishu 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYosetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Welding materials are the last of the project-specific material reads in
                    // this block.
                    if (udtYosetsuZaishu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit; nothing from this block has been written yet.
                        return returnResponse(ret);
                    }

                    // Reads usage names. Unlike the material reads above, this call takes only the
                    // connection and no project name argument, as do the structure-name and
                    // national-standard-name reads below.
                    udtYoutoNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYoutoNm(this, prm.DBConnection);
                    // A null result ends the request in the same way as the project-specific
                    // reads.
                    if (udtYoutoNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    //建物構造名称情報取得
                    udtKozoNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKozoNm(this, prm.DBConnection);
                    // Structure names also take no project name argument.
                    if (udtKozoNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //外構名称情報取得
                    udtGaikoNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Exterior-work names are read for the selected project again.
                    if (udtGaikoNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //工法区分名称情報取得
                    udtKutaiKbnNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Method-category names, read with the project name.
                    if (udtKutaiKbnNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //計算基準名称情報取得
                    udtCalcKijunNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadCalcKijunNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Calculation-standard names, read with the project name.
                    if (udtCalcKijunNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国交省基準名称情報取得
                    udtKuniKijunNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKuniKijunNm(this, prm.DBConnection);
                    // National-standard names are read without a project name argument.
                    if (udtKuniKijunNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //部位名称情報取得
                    udtBuiNm 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Part names are the last read of this block. Only after this check do the
                    // twelve WriteXML calls below run.
                    if (udtBuiNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit. Because no XML for this block exists yet, cleanup here only
                        // affects files from earlier requests with the same names.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //適用材料情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TEKIN_ZAISHU.xml", udtTekinZaishu.ToList());

                    //コン協同組合情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_CON_KYODO.xml", udtConKyodo.ToList());

                    //型枠仕様情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KATAWAKU_SHUBETSU.xml", udtKatawakuShubetsu.ToList());

                    //ワイヤー材料情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_WIRE_ZAISHU.xml", udtWireZaishu.ToList());

                    //溶接材料情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_YOSETSU_ZAISHU.xml", udtYosetsuZaishu.ToList());

                    //用途名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_YOUTO_NM.xml", udtYoutoNm.ToList());

                    // Structure names go to MST_KOZO_NM.xml. This file name must match the one
                    // checked when building the archive list and the one removed in
                    // Delete_Temp_File. Otherwise the file would be left out of the archive, or
                    // left behind in the folder.
                    CommonUtility.WriteXML(TempPath, "MST_KOZO_NM.xml", udtKozoNm.ToList());

                    //外構名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_GAIKO_NM.xml", udtGaikoNm.ToList());

                    //工法区分名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KUTAI_KBN_NM.xml", udtKutaiKbnNm.ToList());

                    //計算基準名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_CALC_KIJUN_NM.xml", udtCalcKijunNm.ToList());

                    //国交省基準名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KUNI_KIJUN_NM.xml", udtKuniKijunNm.ToList());

                    //部位名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_BUI_NM.xml", udtBuiNm.ToList());

                }

                //計算基準別マスタチェック
                if (prm.KeisanKijunBetsuMaster) {

                    // The reads for this group follow the same null-check-and-exit pattern. Three
                    // of them are narrowed to domestic rows before being written.
                    udtKisoKijun = null;
                    udtHashiraKijun = null;
                    udtHariKijun = null;
                    udtYukaKijun = null;
                    udtVoidKijun = null;
                    udtKabeKijun = null;
                    udtKaidanKijun = null;
                    udtZatsuKijun = null;
                    udtBuiKeiTgtConf = null;
                    udtTeiChakuHyo = null;
                    udtTaniJuryo = null;
                    udtFook = null;

                    //基礎基準情報取得
                    udtKisoKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKisoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null here ends the request; any files written by the name-master block
                    // above are removed by the cleanup.
                    if (udtKisoKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //柱基準情報取得
                    udtHashiraKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Column standards, read for the selected project.
                    if (udtHashiraKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //梁基準情報取得
                    udtHariKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Beam standards, read for the selected project.
                    if (udtHariKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //床基準情報取得
                    udtYukaKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYukaKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Floor standards, read for the selected project.
                    if (udtYukaKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //ボイド基準情報取得
                    udtVoidKijun
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadVoidKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Void standards, read for the selected project.
                    if (udtVoidKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //壁基準情報取得
                    udtKabeKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Wall standards, read for the selected project.
                    if (udtKabeKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //階段基準情報取得
                    udtKaidanKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKaidanKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Stair standards, read for the selected project.
                    if (udtKaidanKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //雑基準情報取得
                    udtZatsuKijun 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Miscellaneous standards, read for the selected project.
                    if (udtZatsuKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //部位計計算対象情報取得
                    udtBuiKeiTgtConf 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // The null check applies to the unfiltered result. The filter below can leave
                    // zero rows without causing a failure.
                    if (udtBuiKeiTgtConf == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国内向け対象のみ抽出
                    udtBuiKeiTgtConf = udtBuiKeiTgtConf.Where(x => {
                        // Keeps rows whose KIJUN_CD parses as an Int32; this block treats those as
                        // domestic. For example, "12" and " 7 " pass because surrounding spaces
                        // are allowed, while "A1", null or "99999999999" (beyond the Int32 range)
                        // fail. Where is lazy, so this test runs only when ToList is called at
                        // WriteXML time.
                        return int.TryParse(x.KIJUN_CD, out int _);
                    });

                    //定着費マスタ情報取得
                    udtTeiChakuHyo 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Anchorage records are written without a domestic/international filter.
                    if (udtTeiChakuHyo == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //品目別単位重量情報取得
                    udtTaniJuryo
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Unit weights are read in full and then narrowed by the same numeric-code
                    // test as the part-total targets.
                    if (udtTaniJuryo == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国内向け対象のみ抽出
                    udtTaniJuryo = udtTaniJuryo.Where(x => {
                        // Same Int32 test on KIJUN_CD. The surviving rows go to the _KOKUSAI_IGAI
                        // file, and the rows it drops are the ones the international block keeps.
                        return int.TryParse(x.KIJUN_CD, out int _);
                    });

                    //フック情報取得
                    udtFook
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Hook records are read in full before filtering.
                    if (udtFook == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国内向け対象のみ抽出
                    udtFook = udtFook.Where(x => {
                        // Same Int32 test. A code such as "5" stays here, while a code that fails
                        // to parse is excluded from the domestic hook file.
                        return int.TryParse(x.KIJUN_CD, out int _);
                    });

                    //情報をTempに保存する
                    //基礎基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KISO_KIJUN.xml", udtKisoKijun.ToList());

                    //柱基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_HASHIRA_KIJUN.xml", udtHashiraKijun.ToList());

                    //梁基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_HARI_KIJUN.xml", udtHariKijun.ToList());

                    //床基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_YUKA_KIJUN.xml", udtYukaKijun.ToList());

                    //ボイド基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_VOID_KIJUN.xml", udtVoidKijun.ToList());

                    //壁基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KABE_KIJUN.xml", udtKabeKijun.ToList());

                    //階段基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KAIDAN_KIJUN.xml", udtKaidanKijun.ToList());

                    //雑基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_ZATSU_KIJUN.xml", udtZatsuKijun.ToList());

                    //部位計計算対象情報(国内向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml", udtBuiKeiTgtConf.ToList());

                    //定着費マスタ情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TEICHAKU_HYO.xml", udtTeiChakuHyo.ToList());

                    //品目別単位重量情報(国内向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml", udtTaniJuryo.ToList());

                    //フック情報(国内向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml", udtFook.ToList());
                }

                //適材計区分別材料マスタチェック
                if (prm.TekinKeiBetsuZaishuMaster) {

                    // Here the domestic/international split comes from the final false argument to
                    // the read utility, not from a KIJUN_CD filter. The international block calls
                    // the same utility with true.
                    udtTekinKeiBetsuZaishu = null;

                    //適材計区分別材料情報取得
                    udtTekinKeiBetsuZaishu = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    // A null result ends the request; files written by earlier blocks are removed.
                    if (udtTekinKeiBetsuZaishu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //適材計区分別材料情報(国内向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml", udtTekinKeiBetsuZaishu.ToList());

                }

                //ロス率マスタチェック
                if (prm.LossRtMaster) {

                    // Loss rates follow the same pattern as the material table above: the final
                    // false argument selects the domestic set.
                    udtLossRt = null;

                    // Written to the _KOKUSAI_IGAI file below. The international block fetches its
                    // own set with true.
                    udtLossRt = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadLossRt(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    // A null result ends the request after cleanup.
                    if (udtLossRt == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //ロス率マスタ情報(国内向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml", udtLossRt.ToList());

                }

                //土工マスタチェック
                if (prm.DokojiMaster) {

                    // The three earthwork tables are read one after another and written only after
                    // all three reads succeed.
                    udtJigyoKijun = null;
                    udtTaniNm = null;
                    udtDokojiTsuikaMeisai = null;

                    //事業者基準情報取得
                    udtJigyoKijun
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadJigyoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Operator standards take the project name.
                    if (udtJigyoKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //単位名称情報取得
                    udtTaniNm
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTaniNm(this, prm.DBConnection);
                    // Unit names are read with only the connection and no project name argument.
                    if (udtTaniNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //土工追加明細情報取得
                    udtDokojiTsuikaMeisai
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokojiTsuikaMeisai(this, prm.DBConnection);
                    // Earthwork extra details are also read without a project name argument.
                    if (udtDokojiTsuikaMeisai == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //事業者基準情報情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_JIGYO_KIJUN.xml", udtJigyoKijun.ToList());

                    //単位名称情報情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TANI_NM.xml", udtTaniNm.ToList());

                    //土工追加明細情報情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml", udtDokojiTsuikaMeisai.ToList());
                }

                //土工科目マスタチェック
                if (prm.DokojiKamokuMaster) {

                    // This block holds one table, read and written by itself.
                    udtDokojiKamoku = null;

                    //土工科目情報取得
                    udtDokojiKamoku
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokojiKamoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null result ends the request after cleanup.
                    if (udtDokojiKamoku == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //土工科目情報情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_DOKOJI_KAMOKU.xml", udtDokojiKamoku.ToList());
                }

                //土工名称マスタチェック
                if (prm.DokojiNmMaster) {

                    // Earthwork specification and material names are read without a project name
                    // argument.
                    udtDokojiKikakuNm = null;
                    udtDokojiZairyoNm = null;

                    //土工規格名称情報取得
                    udtDokojiKikakuNm
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokojiKikakuNm(this, prm.DBConnection);
                    // A null result ends the request after cleanup.
                    if (udtDokojiKikakuNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //土工材料名称情報取得
                    udtDokojiZairyoNm
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokojiZairyoNm(this, prm.DBConnection);
                    // Second read of this block; its null check guards the two writes that follow.
                    if (udtDokojiZairyoNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //土工規格名称情報情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_DOKOJI_KIKAKU_NM.xml", udtDokojiKikakuNm.ToList());

                    //土工材料名称情報情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml", udtDokojiZairyoNm.ToList());
                }

                //国際基準、フックマスタチェック
                if (prm.KokusaiMaster) {

                    // Reuses locals that the domestic blocks also assign. If those blocks ran,
                    // their files were already written before this point, so overwriting the
                    // locals here does not change those files. With both flags set, the same read
                    // procedures run a second time.
                    udtBuiKeiTgtConf = null;
                    udtTaniJuryo = null;
                    udtFook = null;
                    udtTekinKeiBetsuZaishu = null;
                    udtLossRt = null;

                    //部位計計算対象情報取得
                    udtBuiKeiTgtConf
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Same read as the domestic block. Only the filter below differs.
                    if (udtBuiKeiTgtConf == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国際向け対象のみ抽出
                    udtBuiKeiTgtConf = udtBuiKeiTgtConf.Where(x => {
                        // The negation of the domestic test: "A1" or null is kept, while "12" is
                        // dropped. Since the two predicates are exact complements, each row read
                        // lands in exactly one of the two files when both flags are set.
                        return !int.TryParse(x.KIJUN_CD, out int _);
                    });

                    //品目別単位重量情報取得
                    udtTaniJuryo
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Unit weights are read again for the international split.
                    if (udtTaniJuryo == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国際向け対象のみ抽出
                    udtTaniJuryo = udtTaniJuryo.Where(x => {
                        // Keeps only rows whose KIJUN_CD does not parse as an Int32, the
                        // complement of the domestic unit-weight file.
                        return !int.TryParse(x.KIJUN_CD, out int _);
                    });

                    //フック情報取得
                    udtFook
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Hook records are read again for the international split.
                    if (udtFook == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //国際向け対象のみ抽出
                    udtFook = udtFook.Where(x => {
                        // Keeps only hook rows whose code does not parse as an Int32.
                        return !int.TryParse(x.KIJUN_CD, out int _);
                    });

                    //適材計区分別材料情報取得
                    udtTekinKeiBetsuZaishu 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, true);
                    // The true argument asks the utility for the international material set
                    // instead of filtering here.
                    if (udtTekinKeiBetsuZaishu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //ロス率マスタ情報取得
                    udtLossRt 
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadLossRt(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, true);
                    // Loss rates with true, matching the material read above.
                    if (udtLossRt == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //情報をTempに保存する
                    //部位計計算対象情報(国際向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml", udtBuiKeiTgtConf.ToList());

                    //品目別単位重量情報(国際向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TANI_JURYO_KOKUSAI.xml", udtTaniJuryo.ToList());

                    //フック情報(国際向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_FOOK_KOKUSAI.xml", udtFook.ToList());

                    //適材計区分別材料情報(国際向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml", udtTekinKeiBetsuZaishu.ToList());

                    //ロス率マスタ情報(国際向け)をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_LOSS_RT_KOKUSAI.xml", udtLossRt.ToList());
                }

                //計算条件設定マスタチェック
                if (prm.KeisanJokenSetei) {

                    // Mixed group: three of these reads return one object and are wrapped into
                    // lists, while the others return sequences directly.
                    udtKeisanJoken = null;
                    udtKeisanShoTekinNm = null;
                    udtKeisanShoZatsuTekinNm = null;
                    udtHashiraMashiuchiKijun = null;
                    udtHariMashiuchiKijun = null;
                    udtYukaMashiuchiKijun = null;
                    udtKabeMashiuchiKijun = null;
                    keisanJoken = null;
                    hashiraMashiuchiKijun = null;
                    yukaMashiuchiKijun = null;
                    kabeMashiuchiKijun = null;

                    //計算条件情報取得
                    keisanJoken
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null single record ends the request like a null sequence does.
                    if (keisanJoken == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    // Wraps the single calculation-condition record so WriteXML receives a list,
                    // and the file holds one entry.
                    udtKeisanJoken = new List<UdtKeisanJoken> { keisanJoken };

                    //計算書適材拾い名称情報取得
                    udtKeisanShoTekinNm
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Calculation-sheet names are returned as a sequence, so no wrapping is
                    // needed.
                    if (udtKeisanShoTekinNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //計算書雑適材拾い名称情報取得
                    udtKeisanShoZatsuTekinNm
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Miscellaneous calculation-sheet names, also returned as a sequence.
                    if (udtKeisanShoZatsuTekinNm == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //柱間打設面基準情報取得
                    hashiraMashiuchiKijun
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHashiraMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Column additional-pour standard is returned as one object.
                    if (hashiraMashiuchiKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    // One-element list for the column record.
                    udtHashiraMashiuchiKijun = new List<UdtHashiraMashiuchiKijun> { hashiraMashiuchiKijun };

                    //梁間打設面基準情報取得
                    udtHariMashiuchiKijun
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Beam additional-pour standard comes back as a sequence, unlike the column,
                    // floor and wall ones, so it is written without wrapping.
                    if (udtHariMashiuchiKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //床間打設面基準情報取得
                    yukaMashiuchiKijun
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYukaMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Floor additional-pour standard is returned as one object.
                    if (yukaMashiuchiKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    // One-element list for the floor record.
                    udtYukaMashiuchiKijun = new List<UdtYukaMashiuchiKijun> { yukaMashiuchiKijun };

                    //壁間打設面基準情報取得
                    kabeMashiuchiKijun
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKabeMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Wall additional-pour standard is returned as one object.
                    if (kabeMashiuchiKijun == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    // One-element list for the wall record, so its file has the same shape as the
                    // column and floor files.
                    udtKabeMashiuchiKijun = new List<UdtKabeMashiuchiKijun> { kabeMashiuchiKijun };

                    //情報をTempに保存する
                    //計算条件情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_CALC_JOKEN.xml", udtKeisanJoken.ToList());

                    //計算書適材拾い名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_CALCSHEET_TEKIN_NM.xml", udtKeisanShoTekinNm.ToList());

                    //計算書雑適材拾い名称情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml", udtKeisanShoZatsuTekinNm.ToList());

                    //柱間打設面基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml", udtHashiraMashiuchiKijun.ToList());

                    //梁間打設面基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml", udtHariMashiuchiKijun.ToList());

                    //床間打設面基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml", udtYukaMashiuchiKijun.ToList());

                    //壁間打設面基準情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml", udtKabeMashiuchiKijun.ToList());
                }

                //H2O特記仕様書取込条件マスタチェック
                if (prm.FusezuTorikomiJoken) {

                    // One single-record read makes up this group.
                    udtFusezuTorikomiJoken = null;
                    fusezuTorikomiJoken = null;

                    //H2O特記仕様書取込条件情報取得
                    fusezuTorikomiJoken
                        = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadFusezuTorikomiJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null record ends the request after cleanup.
                    if (fusezuTorikomiJoken == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    // Wrapped into a one-element list for WriteXML.
                    udtFusezuTorikomiJoken = new List<UdtFusezuTorikomiJoken> { fusezuTorikomiJoken };

                    //情報をTempに保存する
                    //H2O特記仕様書取込条件情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml", udtFusezuTorikomiJoken.ToList());
                }

                //鉄骨サービスマスタマスタチェック
                if (prm.TekotsuMaster) {

                    // Three steel sequences and one steel single record, each read with the
                    // project name.
                    udtSZaishu = null;
                    udtSZairyo = null;
                    udtSZaishitsu = null;
                    udtSJidotanju = null;
                    sJidotanju = null;

                    //鉄骨材種情報取得
                    udtSZaishu = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekotsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null result ends the request after cleanup.
                    if (udtSZaishu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //鉄骨材料情報取得
                    udtSZairyo = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Steel materials, read as a sequence.
                    if (udtSZairyo == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //鉄骨材質情報取得
                    udtSZaishitsu = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekotsuZaishitsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Steel grades, read as a sequence.
                    if (udtSZaishitsu == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }

                    //鉄骨自動端重情報取得
                    sJidotanju = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekotsuJidotanju(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // The automatic-end-weight read returns one object, which is checked here
                    // before wrapping.
                    if (sJidotanju == null) {
                        //テンポラリ削除
                        Delete_Temp_File(TempPath);

                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Early exit after cleanup.
                        return returnResponse(ret);
                    }
                    // One-element list so the steel single record is written like the other
                    // tables.
                    udtSJidotanju = new List<UdtSJidotanju> { sJidotanju };

                    //情報をTempに保存する
                    //鉄骨材種情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_S_ZAISHU.xml", udtSZaishu.ToList());

                    //鉄骨材料情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_S_ZAIRYO.xml", udtSZairyo.ToList());

                    //鉄骨材質情報をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_S_ZAISHITSU.xml", udtSZaishitsu.ToList());

                    //鉄骨自動端重をxml形式でファイルに保存する
                    CommonUtility.WriteXML(TempPath, "MST_S_JIDOTANJU.xml", udtSJidotanju.ToList());

                }

                //ファイルを圧縮
                List<string> listStr = new List<string>();

                // The archive contents are chosen by which files exist, not by the flags: any file
                // of a listed name found in the folder is included. The order of these checks sets
                // the order of paths in the array passed to Compression.
                if (File.Exists(Path.Combine(TempPath, "MST_TEKIN_ZAISHU.xml"))) {
                    // Paths are stored in full, folder included, as built by Path.Combine.
                    listStr.Add(Path.Combine(TempPath, "MST_TEKIN_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CON_KYODO.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_CON_KYODO.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KATAWAKU_SHUBETSU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KATAWAKU_SHUBETSU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_WIRE_ZAISHU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_WIRE_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YOSETSU_ZAISHU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_YOSETSU_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YOUTO_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_YOUTO_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KOZO_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KOZO_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_GAIKO_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_GAIKO_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KUTAI_KBN_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KUTAI_KBN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CALC_KIJUN_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_CALC_KIJUN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KUNI_KIJUN_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KUNI_KIJUN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_BUI_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_BUI_NM.xml"));
                }
                // Standards files, present only when the per-standard flag block ran in this
                // request or a same-named file is still in the folder.
                if (File.Exists(Path.Combine(TempPath, "MST_KISO_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KISO_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HASHIRA_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_HASHIRA_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HARI_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_HARI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YUKA_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_YUKA_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_VOID_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_VOID_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KABE_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KABE_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KAIDAN_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KAIDAN_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_ZATSU_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_ZATSU_KIJUN.xml"));
                }
                // Domestic and international variants carry different names, so both are included
                // when both flags were set.
                if (File.Exists(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TEICHAKU_HYO.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_TEICHAKU_HYO.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml"));
                }
                // The domestic material and loss-rate files are checked here, and their
                // international counterparts further down.
                if (File.Exists(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml"));
                }
                // Earthwork files follow.
                if (File.Exists(Path.Combine(TempPath, "MST_JIGYO_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_JIGYO_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TANI_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_TANI_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_KAMOKU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_DOKOJI_KAMOKU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_KIKAKU_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_DOKOJI_KIKAKU_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml"));
                }
                // International files, written only by the KokusaiMaster block.
                if (File.Exists(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_FOOK_KOKUSAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_FOOK_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI.xml"));
                }
                // Calculation-condition files, including the wrapped single records.
                if (File.Exists(Path.Combine(TempPath, "MST_CALC_JOKEN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_CALC_JOKEN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CALCSHEET_TEKIN_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_CALCSHEET_TEKIN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml"));
                }
                // Single-record import condition file.
                if (File.Exists(Path.Combine(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml"));
                }
                // Steel files come last in the archive order.
                if (File.Exists(Path.Combine(TempPath, "MST_S_ZAISHU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_S_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_S_ZAIRYO.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_S_ZAIRYO.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_S_ZAISHITSU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_S_ZAISHITSU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_S_JIDOTANJU.xml"))) {
                    listStr.Add(Path.Combine(TempPath, "MST_S_JIDOTANJU.xml"));
                }

                //圧縮ファイル作成
                bool blnRet = K_RC_SERVER.Utility.DBOperationUtility.Compression(null, listStr.ToArray(), Path.Combine(TempPath, "TEMP.101"), 2);
                //ファイル圧縮に失敗した場合
                if (!blnRet) {
                    //テンポラリ削除
                    Delete_Temp_File(TempPath);

                    //異常
                    base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                    // Packing failed: the XML files and any partial archive are removed, and null
                    // is returned with NG.
                    return returnResponse(ret);
                }

                //圧縮データ取得
                using (FileStream fs = new FileStream(Path.Combine(TempPath, "TEMP.101"), FileMode.Open, FileAccess.Read)) {
                    //取得した圧縮データを返す
                    ret = new byte[fs.Length];
                    // Reads the whole archive into an array sized from the stream length; for
                    // example, a 2048-byte archive gives a 2048-element array. The using block
                    // closes the stream before the cleanup below deletes TEMP.101, so the file is
                    // no longer held open when it is removed.
                    fs.Read(ret, 0, ret.Length);
                }

                //テンポラリ削除
                Delete_Temp_File(TempPath);

                //Good
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);

                // OK is set after the cleanup, so an NG recorded by an exception inside
                // Delete_Temp_File is replaced here. The reply carries the archive bytes.
                return returnResponse(ret);
            }
            catch {
                //テンポラリ削除
                if (!String.IsNullOrEmpty(TempPath)) {
                    // Cleanup happens only when the folder is known. If TempPath is empty, nothing
                    // was written.
                    Delete_Temp_File(TempPath);
                }

                //異常
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);

                // Any exception yields a null result with NG, the same shape as the checked
                // failures above.
                return returnResponse<byte[]>(null);
            }
        }

        /// <summary>
        /// 名称マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsNmMasterFileInf情報</param>
        public void WriteNmMaster(WsNmMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // In reference mode the method replies OK without touching the database, so a
                // caller cannot tell from the status whether anything was written.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //適用材料情報の保存
            if (prm.TekinZaishuFileInf != null) {
                // Each block runs only when its list was sent, and a null list leaves that table
                // alone. The list is turned into a DataTable so it can be passed as a structured,
                // table-valued parameter.
                DataTable udtTekinZaishu = DataObjectUtility.List2DataTable(prm.TekinZaishuFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTekinZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // The procedure name comes from the nested constant type's Name via typeof:
                    // WriteTekinZaishu yields the string "WriteTekinZaishu". The parameter name
                    // must match what that procedure expects.
                    dba.SetParam("UdtTekinZaishu", SqlDbType.Structured, udtTekinZaishu);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // A non-OK return value stops the method here, so the lists after this one
                        // are not sent to the database.
                        returnResponse();
                        // Ends the method after replying NG; the remaining blocks do not run.
                        return;
                    }
                }
            }

            //コン協同組合情報の保存
            if (prm.ConKyodoFileInf != null) {
                // Concrete cooperative list, converted and written with its own connector.
                DataTable udtConKyodo = DataObjectUtility.List2DataTable(prm.ConKyodoFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteConKyodo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter named after the table type.
                    dba.SetParam("UdtConKyodo", SqlDbType.Structured, udtConKyodo);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //型枠仕様情報の保存
            if (prm.KatawakuShubetsuFileInf != null) {
                // Formwork types, written through WriteKatawakuShubetsu.
                DataTable udtKatawakuShubetsu = DataObjectUtility.List2DataTable(prm.KatawakuShubetsuFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKatawakuShubetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the formwork types.
                    dba.SetParam("UdtKatawakuShubetsu", SqlDbType.Structured, udtKatawakuShubetsu);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //ワイヤー材料情報の保存
            if (prm.WireZaishuFileInf != null) {
                // Wire materials, written through WriteWireZaishu.
                DataTable udtWireZaishu = DataObjectUtility.List2DataTable(prm.WireZaishuFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteWireZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the wire materials.
                    dba.SetParam("UdtWireZaishu", SqlDbType.Structured, udtWireZaishu);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //溶接材料情報の保存
            if (prm.YosetsuZaishuFileInf != null) {
                // Welding materials, written through WriteYosetsuZaishu.
                DataTable udtYosetsuZaishu = DataObjectUtility.List2DataTable(prm.YosetsuZaishuFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteYosetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the welding materials.
                    dba.SetParam("UdtYosetsuZaishu", SqlDbType.Structured, udtYosetsuZaishu);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //用途名称情報の保存
            if (prm.YoutoNmFileInf != null) {
                // Usage names, written through WriteYoutoNm with the project name passed to the
                // connector.
                DataTable udtYoutoNm = DataObjectUtility.List2DataTable(prm.YoutoNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteYoutoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the usage names.
                    dba.SetParam("UdtYoutoNm", SqlDbType.Structured, udtYoutoNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //建物構造名称情報の保存
            if (prm.KozoNmFileInf != null) {
                // Structure names, written through WriteKozoNm.
                DataTable udtKozoNm = DataObjectUtility.List2DataTable(prm.KozoNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKozoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the structure names.
                    dba.SetParam("UdtKozoNm", SqlDbType.Structured, udtKozoNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //外構名称情報の保存
            if (prm.GaikoNmFileInf != null) {
                // Exterior-work names, written through WriteGaikoNm.
                DataTable udtGaikoNm = DataObjectUtility.List2DataTable(prm.GaikoNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteGaikoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the exterior-work names.
                    dba.SetParam("UdtGaikoNm", SqlDbType.Structured, udtGaikoNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //工法区分名称情報の保存
            if (prm.KutaiKbnNmFileInf != null) {
                // Method-category names, written through WriteKutaiKbnNm.
                DataTable udtKutaiKbnNm = DataObjectUtility.List2DataTable(prm.KutaiKbnNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKutaiKbnNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the method-category names.
                    dba.SetParam("UdtKutaiKbnNm", SqlDbType.Structured, udtKutaiKbnNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the following tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //計算基準名称情報の保存
            if (prm.CalcKijunNmFileInf != null) {
                // Calculation-standard names, written through WriteCalcKijunNm.
                DataTable udtCalcKijunNm = DataObjectUtility.List2DataTable(prm.CalcKijunNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteCalcKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the calculation-standard names.
                    dba.SetParam("UdtCalcKijunNm", SqlDbType.Structured, udtCalcKijunNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the remaining part-name block does not run.
                        returnResponse();
                        return;
                    }
                }
            }

            //国交省基準名称情報の保存
            if (prm.KuniKijunNmFileInf != null) {
                // National-standard names, written through WriteKuniKijunNm.
                DataTable udtKuniKijunNm = DataObjectUtility.List2DataTable(prm.KuniKijunNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKuniKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the national-standard names.
                    dba.SetParam("UdtKuniKijunNm", SqlDbType.Structured, udtKuniKijunNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the part-name block does not run.
                        returnResponse();
                        return;
                    }
                }
            }

            //部位名称情報の保存
            if (prm.BuiNmFileInf != null) {
                // Part names form the last block of this method.
                DataTable udtBuiNm = DataObjectUtility.List2DataTable(prm.BuiNmFileInf);

                // The connector is disposed at the end of the using, whether the write succeeds or
                // not.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBuiNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the part names.
                    dba.SetParam("UdtBuiNm", SqlDbType.Structured, udtBuiNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // This final block is the only place in the method that sets OK. The
                        // blocks above set only NG, and then they return.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the part-name procedure reports a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with whatever status was last set.
            returnResponse();
        }

        /// <summary>
        /// 計算基準別マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsKeisanKijunBetsuMasterFileInf情報</param>
        public void WriteKeisanKijunBetsuMaster(WsKeisanKijunBetsuMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without any database write.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //基礎基準情報
            if (prm.KisoKijunFileInf != null) {
                // Foundation standards, written only when sent.
                DataTable udtKisoKijun = DataObjectUtility.List2DataTable(prm.KisoKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKisoKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the foundation standards.
                    dba.SetParam("UdtKisoKijun", SqlDbType.Structured, udtKisoKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //柱基準情報
            if (prm.HashiraKijunFileInf != null) {
                // Column standards.
                DataTable udtHashiraKijun = DataObjectUtility.List2DataTable(prm.HashiraKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteHashiraKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Column standards are sent with a second structured parameter.
                    dba.SetParam("UdtHashiraKijun", SqlDbType.Structured, udtHashiraKijun);
                    // An empty list of part-total targets is passed alongside, so the column
                    // procedure receives that parameter with no rows.
                    IEnumerable<UdtBuiKeiTgtConf> bui = new List<UdtBuiKeiTgtConf>();
                    // The empty list is converted like any other list, so the parameter has a
                    // table shape for the procedure.
                    dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(bui));

                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //梁基準情報
            if (prm.HariKijunFileInf != null) {
                // Beam standards, written through WriteHariKijun.
                DataTable udtHariKijun = DataObjectUtility.List2DataTable(prm.HariKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteHariKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Beam standards are also paired with an empty part-total target table.
                    dba.SetParam("UdtHariKijun", SqlDbType.Structured, udtHariKijun);
                    // Same empty list as in the column block, so the beam procedure receives no
                    // target rows.
                    IEnumerable<UdtBuiKeiTgtConf> bui = new List<UdtBuiKeiTgtConf>();
                    dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(bui));
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //床基準情報
            if (prm.YukaKijunFileInf != null) {
                // Floor standards, with a single structured parameter.
                DataTable udtYukaKijun = DataObjectUtility.List2DataTable(prm.YukaKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteYukaKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the floor standards.
                    dba.SetParam("UdtYukaKijun", SqlDbType.Structured, udtYukaKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //ボイド基準情報
            if (prm.VoidKijunFileInf != null) {
                // Void standards.
                DataTable udtVoidKijun = DataObjectUtility.List2DataTable(prm.VoidKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteVoidKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the void standards.
                    dba.SetParam("UdtVoidKijun", SqlDbType.Structured, udtVoidKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //壁基準情報
            if (prm.KabeKijunFileInf != null) {
                // Wall standards.
                DataTable udtKabeKijun = DataObjectUtility.List2DataTable(prm.KabeKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKabeKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the wall standards.
                    dba.SetParam("UdtKabeKijun", SqlDbType.Structured, udtKabeKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //階段基準情報
            if (prm.KaidanKijunFileInf != null) {
                // Stair standards.
                DataTable udtKaidanKijun = DataObjectUtility.List2DataTable(prm.KaidanKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKaidanKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the stair standards.
                    dba.SetParam("UdtKaidanKijun", SqlDbType.Structured, udtKaidanKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //雑基準情報
            if (prm.ZatsuKijunFileInf != null) {
                // Miscellaneous standards.
                DataTable udtZatsuKijun = DataObjectUtility.List2DataTable(prm.ZatsuKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteZatsuKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the miscellaneous standards.
                    dba.SetParam("UdtZatsuKijun", SqlDbType.Structured, udtZatsuKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //部位計計算対象情報(国内向け)
            if (prm.BuiKeiTgtConfFileInf != null) {
                // Part-total targets use the same WriteBuiKeiTgtConf procedure that
                // WriteKokusaiMaster calls. Which rows go in depends only on the list passed in;
                // this method applies no filter.
                DataTable udtBuiKeiTgtConf = DataObjectUtility.List2DataTable(prm.BuiKeiTgtConfFileInf);
                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBuiKeiTgtConf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the part-total targets.
                    dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, udtBuiKeiTgtConf);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }
            //定着費マスタ情報
            if (prm.TeiChakuHyoFileInf != null) {
                // Anchorage records.
                DataTable udtTeiChakuHyo = DataObjectUtility.List2DataTable(prm.TeiChakuHyoFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTeiChakuHyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the anchorage records.
                    dba.SetParam("UdtTeiChakuHyo", SqlDbType.Structured, udtTeiChakuHyo);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //品目別単位重量情報(国内向け)
            if (prm.TaniJuryoFileInf != null) {
                // Unit weights go through the constant named WriteTanijuryo, the same procedure
                // WriteKokusaiMaster uses for its unit-weight list.
                DataTable udtTaniJuryo = DataObjectUtility.List2DataTable(prm.TaniJuryoFileInf);
                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTanijuryo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the unit weights.
                    dba.SetParam("UdtTaniJuryo", SqlDbType.Structured, udtTaniJuryo);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the hook block does not run.
                        returnResponse();
                        return;
                    }
                }
            }

            //フック情報(国内向け)
            if (prm.FookFileInf != null) {
                // Hooks form the final block and use the same procedure as the international hook
                // write.
                DataTable udtFook = DataObjectUtility.List2DataTable(prm.FookFileInf);
                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteFook).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the hooks.
                    dba.SetParam("UdtFook", SqlDbType.Structured, udtFook);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // The only OK set in this method comes from this final block.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the hook procedure reports a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the last status set.
            returnResponse();
        }

        /// <summary>
        /// 適材計区分別材料マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsTekinKeiBetsuZaishuMasterFileInf情報</param>
        public void WriteTekinKeiBetsuZaishuMaster(WsTekinKeiBetsuZaishuMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //適材計区分別材料情報(国内向け)
            if (prm.TekinKeiBetsuZaishuFileInf != null) {
                // A single table, so this block decides the status by itself.
                DataTable udtTekinKeiBetsuZaishu = DataObjectUtility.List2DataTable(prm.TekinKeiBetsuZaishuFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTekinKeiBetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the material table.
                    dba.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, udtTekinKeiBetsuZaishu);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the status set above.
            returnResponse();
        }

        /// <summary>
        /// ロス率マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsLossRtMasterFileInf情報</param>
        public void WriteLossRtMaster(WsLossRtMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //ロス率マスタ情報
            if (prm.LossRtFileInf != null) {
                // One loss-rate list; the same procedure also serves the international list in
                // WriteKokusaiMaster.
                DataTable udtLossRt = DataObjectUtility.List2DataTable(prm.LossRtFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteLossRt).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the loss rates.
                    dba.SetParam("UdtLossRt", SqlDbType.Structured, udtLossRt);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the status set above.
            returnResponse();
        }

        /// <summary>
        /// 土工マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsDokojiMasterFileInf情報</param>
        public void WriteDokojiMaster(WsDokojiMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //事業者基準情報情報の保存
            if (prm.JigyoKijunFileInf != null) {
                // Operator standards come first; a failure here skips the unit names and extra
                // details.
                DataTable udtJigyoKijun = DataObjectUtility.List2DataTable(prm.JigyoKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteJigyoKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the operator standards.
                    dba.SetParam("UdtJigyoKijun", SqlDbType.Structured, udtJigyoKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the remaining earthwork tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }
            //単位名称情報情報の保存
            if (prm.TaniNmFileInf != null) {
                // Unit names, written even though the read side fetched them without a project
                // name argument; here the project name still goes to the connector.
                DataTable udtTaniNm = DataObjectUtility.List2DataTable(prm.TaniNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTaniNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the unit names.
                    dba.SetParam("UdtTaniNm", SqlDbType.Structured, udtTaniNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the extra details are not written.
                        returnResponse();
                        return;
                    }
                }
            }
            //土工追加明細情報情報の保存
            if (prm.DokojiTsuikaMeisaiFileInf != null) {
                // Extra details form the last block, and the only one that can set OK.
                DataTable udtDokojiTsuikaMeisai = DataObjectUtility.List2DataTable(prm.DokojiTsuikaMeisaiFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteDokojiTsuikaMeisai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the extra details.
                    dba.SetParam("UdtDokojiTsuikaMeisai", SqlDbType.Structured, udtDokojiTsuikaMeisai);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the last status set.
            returnResponse();
        }

        /// <summary>
        /// 土工科目マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsDokojiKamokuMasterFileInf情報</param>
        public void WriteDokojiKamokuMaster(WsDokojiKamokuMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //土工科目情報情報
            if (prm.DokojiKamokuFileInf != null) {
                // A single table, converted and written in one call.
                DataTable udtDokojiKamoku = DataObjectUtility.List2DataTable(prm.DokojiKamokuFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteDokojiKamoku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the earthwork items.
                    dba.SetParam("UdtDokojiKamoku", SqlDbType.Structured, udtDokojiKamoku);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            // Sends the reply with the status set above.
            returnResponse();
        }

        /// <summary>
        /// 土工名称マスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsDokojiNmMasterFileInf情報</param>
        public void WriteDokojiNmMaster(WsDokojiNmMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //土工規格名称情報情報
            if (prm.DokojiKikakuNmFileInf != null) {
                // Specification names first; their failure stops the material-name write.
                DataTable udtDokojiKikakuNm = DataObjectUtility.List2DataTable(prm.DokojiKikakuNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteDokojiKikakuNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the specification names.
                    dba.SetParam("UdtDokojiKikakuNm", SqlDbType.Structured, udtDokojiKikakuNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; material names are not written.
                        returnResponse();
                        return;
                    }
                }
            }
            //土工材料名称情報情報
            if (prm.DokojiZairyoNmFileInf != null) {
                // Material names form the final block and set the status either way.
                DataTable udtDokojiZairyoNm = DataObjectUtility.List2DataTable(prm.DokojiZairyoNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteDokojiZairyoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the material names.
                    dba.SetParam("UdtDokojiZairyoNm", SqlDbType.Structured, udtDokojiZairyoNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            // Sends the reply with the last status set.
            returnResponse();
        }

        /// <summary>
        /// 国際基準、フックマスタを保存する
        /// </summary>
        /// <param name="prm">[I] WsKokusaiMasterFileInf情報</param>
        public void WriteKokusaiMaster(WsKokusaiMasterFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //部位計計算対象情報(国際向け)
            if (prm.BuiKeiTgtConfFileInf != null) {
                // Uses the same procedure as the domestic part-total write, with no filtering in
                // this method.
                DataTable udtBuiKeiTgtConf = DataObjectUtility.List2DataTable(prm.BuiKeiTgtConfFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteBuiKeiTgtConf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the part-total targets.
                    dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, udtBuiKeiTgtConf);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later international tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //品目別単位重量情報(国際向け)
            if (prm.TaniJuryoFileInf != null) {
                // Unit weights use the WriteTanijuryo procedure, shared with the domestic write.
                DataTable udtTanijuryo = DataObjectUtility.List2DataTable(prm.TaniJuryoFileInf);

                // Each block opens its own connector and disposes it at the end of the using.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTanijuryo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // The parameter is named UdtTaniJuryo even though the local is spelled
                    // udtTanijuryo; only the string matters to the procedure.
                    dba.SetParam("UdtTaniJuryo", SqlDbType.Structured, udtTanijuryo);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later international tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //フック情報(国際向け)
            if (prm.FookFileInf != null) {
                // Hooks, through the shared WriteFook procedure.
                DataTable udtFook = DataObjectUtility.List2DataTable(prm.FookFileInf);

                // Own connector for the hooks.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteFook).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the hooks.
                    dba.SetParam("UdtFook", SqlDbType.Structured, udtFook);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the later international tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //適材計区分別材料情報(国際向け)
            if (prm.TekinKeiBetsuZaishuFileInf != null) {
                // Materials, through the same procedure as WriteTekinKeiBetsuZaishuMaster.
                DataTable udtTekinKeiBetsuZaishu = DataObjectUtility.List2DataTable(prm.TekinKeiBetsuZaishuFileInf);

                // Own connector for the materials.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTekinKeiBetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the materials.
                    dba.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, udtTekinKeiBetsuZaishu);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; loss rates are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //ロス率マスタ情報(国際向け)
            if (prm.LossRtFileInf != null) {
                // Loss rates form the final block, and the only one that sets OK.
                DataTable udtLossRt = DataObjectUtility.List2DataTable(prm.LossRtFileInf);

                // Own connector for the loss rates.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteLossRt).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the loss rates.
                    dba.SetParam("UdtLossRt", SqlDbType.Structured, udtLossRt);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the loss-rate procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the last status set.
            returnResponse();
        }

        /// <summary>
        /// 計算条件設定を保存する
        /// </summary>
        /// <param name="prm">[I] WsKeisanJokenSeteiFileInf情報</param>
        public void WriteKeisanJokenSetei(WsKeisanJokenSeteiFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //計算条件情報
            if (prm.KeisanJokenFileInf != null) {
                // RCSからRC20への計算条件取り込みを行った場合
                // RC20上で追加された項目は現在の値を設定する
                if (prm.ConvertRCSStoRC2_0 && prm.KeisanJokenFileInf.Any()) {
                    // When conditions converted from the old format are imported, the current
                    // stored conditions are read first. They are read for the selected project.
                    var keisanJoken = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // If the stored conditions cannot be read, the method replies NG before any
                    // write. Since this is the first block, nothing from this call has been saved.
                    if (keisanJoken == null) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; no block of this method has written anything yet.
                        returnResponse();
                        return;
                    }
                    // 取り込んだ計算条件に上書きする
                    UdtKeisanJoken torikomiKeisanJoken = prm.KeisanJokenFileInf.First();
                    // Only the first imported record is changed, and it is changed in place in the
                    // list passed in. For example, a stored value of 3 replaces an imported 0, so
                    // the record sent holds 3.
                    torikomiKeisanJoken.YUKA_TEI_SHIJI_YOT = keisanJoken.YUKA_TEI_SHIJI_YOT;
                    // Copies the stored horizontal slit auto-calculation type over the imported
                    // value.
                    torikomiKeisanJoken.SLIT_ATSU_AUTO_CALC_TYPE_SUIHEI = keisanJoken.SLIT_ATSU_AUTO_CALC_TYPE_SUIHEI;
                    // Copies the stored horizontal slit thickness.
                    torikomiKeisanJoken.SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI = keisanJoken.SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI;
                    // Copies the stored beam-end replacement flag.
                    torikomiKeisanJoken.HARI_TAN_OKIKAE_FLG = keisanJoken.HARI_TAN_OKIKAE_FLG;
                    // Copies the stored beam-end target addition type. These five fields are the
                    // only ones taken from the database; every other imported field is kept.
                    torikomiKeisanJoken.HARI_TAN_TGT_KASHO_KASAN_TYPE = keisanJoken.HARI_TAN_TGT_KASHO_KASAN_TYPE;
                }

                // The conversion comes after the overwrite, so the copied field values are what go
                // into the table. Converting before the overwrite would send the imported values
                // unchanged.
                DataTable udtKeisanJoken = DataObjectUtility.List2DataTable(prm.KeisanJokenFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKeisanJoken).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the calculation conditions.
                    dba.SetParam("UdtKeisanJoken", SqlDbType.Structured, udtKeisanJoken);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the name and additional-pour tables are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //計算書適材拾い名称情報と計算書雑適材拾い名称情報
            if (prm.KeisanShoTekinNmFileInf != null || prm.KeisanShoZatsuTekinNmFileInf != null) {
                // Either list being present triggers this block, and both lists are converted and
                // sent together in one WriteKeisanshoTekinNm call.
                DataTable udtKeisanShoTekinNm = DataObjectUtility.List2DataTable(prm.KeisanShoTekinNmFileInf);
                // The miscellaneous list is converted even when it is the one that was not sent.
                DataTable udtKeisanShoZatsuTekinNm = DataObjectUtility.List2DataTable(prm.KeisanShoZatsuTekinNmFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKeisanshoTekinNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Both structured parameters go to the same procedure call.
                    dba.SetParam("UdtKeisanShoTekinNm", SqlDbType.Structured, udtKeisanShoTekinNm);
                    dba.SetParam("UdtKeisanShoZatsuTekinNm", SqlDbType.Structured, udtKeisanShoZatsuTekinNm);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //DB返却値が異常だったら
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply; the additional-pour standards are not written.
                        returnResponse();
                        return;
                    }
                }
            }

            //柱間打設面基準情報、梁間打設面基準情報、床間打設面基準情報、壁間打設面基準情報
            if (prm.HashiraMashiuchiKijunFileInf != null || prm.HariMashiuchiKijunFileInf != null || prm.YukaMashiuchiKijunFileInf != null || prm.KabeMashiuchiKijunFileInf != null) {
                // Any of the four additional-pour lists being present triggers a single
                // WriteMashiUchiKijun call that carries all four.
                DataTable udtHashiraMashiuchiKijun = DataObjectUtility.List2DataTable(prm.HashiraMashiuchiKijunFileInf);
                DataTable udtHariMashiuchiKijun = DataObjectUtility.List2DataTable(prm.HariMashiuchiKijunFileInf);
                DataTable udtYukaMashiuchiKijun = DataObjectUtility.List2DataTable(prm.YukaMashiuchiKijunFileInf);
                DataTable udtKabeMashiuchiKijun = DataObjectUtility.List2DataTable(prm.KabeMashiuchiKijunFileInf);

                //データベース書き込みコネクターを作成
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteMashiUchiKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Four structured parameters, one per part, passed in one call.
                    dba.SetParam("UdtHashiraMashiuchiKijun", SqlDbType.Structured, udtHashiraMashiuchiKijun);
                    dba.SetParam("UdtHariMashiuchiKijun", SqlDbType.Structured, udtHariMashiuchiKijun);
                    dba.SetParam("UdtYukaMashiuchiKijun", SqlDbType.Structured, udtYukaMashiuchiKijun);
                    dba.SetParam("UdtKabeMashiuchiKijun", SqlDbType.Structured, udtKabeMashiuchiKijun);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // Only this final block sets OK in this method.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the combined procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the last status set.
            returnResponse();
        }

        /// <summary>
        /// H2O特記仕様書取込条件を保存する
        /// </summary>
        /// <param name="prm">[I] WsFusezuTorikomiJokenFileInf情報</param>
        public void WriteFusezuTorikomiJoken(WsFusezuTorikomiJokenFileInf prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            //H2O特記仕様書取込条件情報
            if (prm.FusezuTorikomiJokenFileInf != null) {
                // One list, converted and written in one call.
                DataTable udtFusezuTorikomiJoken = DataObjectUtility.List2DataTable(prm.FusezuTorikomiJokenFileInf);

                // Own connector, disposed after the write.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteFusezuTorikomiJoken).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    // Structured parameter for the import conditions.
                    dba.SetParam("UdtFusezuTorikomiJoken", SqlDbType.Structured, udtFusezuTorikomiJoken);
                    //書き込み処理実行
                    dba.ExecProcedure();

                    //書き込みの成功、失敗を設定
                    if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK when the procedure succeeds.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        // NG when the procedure returns a non-OK value.
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // Sends the reply with the status set above.
            returnResponse();
        }

        /// <summary>
        /// 鉄骨サービスマスタマスタを保存する
        /// </summary>
        /// <param name="prm">[I] VmTekotsuMaster情報</param>
        public void WriteTekotsuMaster(VmTekotsuMaster prm) {
            //参照時
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode: replies OK without writing.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // Holds the outcome of the procedure call, which decides between the NG reply and OK.
            bool ret = true;

            // Wraps the single automatic-end-weight record into a one-element array, so it can be
            // converted to a one-row table like the other steel lists.
            IEnumerable<UdtSJidotanju> tmpJidotanju = new[] { prm.vmSJidotanju };

            // Unlike the other Write methods, this one catches exceptions from the database call
            // and turns them into NG.
            try {
                // All four steel tables go to the single WriteTekotsuBuzai procedure in one call.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTekotsuBuzai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName,
                    prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM)) {
                    //パラメータセーブ
                    dba.SetParam("UdtSZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.vmSZaishu));
                    // Steel materials parameter.
                    dba.SetParam("UdtSZairyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.vmSZairyo));
                    // Steel grades parameter.
                    dba.SetParam("UdtSZaishitsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.vmSZaishitsu));
                    // The one-row table built from the wrapped record.
                    dba.SetParam("UdtSJidotanju", SqlDbType.Structured, DataObjectUtility.List2DataTable(tmpJidotanju));
                    //書き込み処理実行
                    dba.ExecProcedure();
                    // Copied once, then turned into ret below.
                    SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE retDb = dba.ReturnValue;

                    //返却値が返ってきた場合
                    if (retDb == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        // OK return value from the procedure.
                        ret = true;
                    }
                    else {
                        // Any other return value counts as failure.
                        ret = false;
                    }

                    //処理失敗の場合
                    if (!ret) {
                        //異常
                        base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // NG reply sent inside the using, before the connector is disposed.
                        returnResponse();

                        // Leaves after the NG reply, so the OK below is never set.
                        return;
                    }
                }

                //処理成功
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch {
                // Any exception while building or executing the call replies NG through the
                // returnResponse below.
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Sends the reply with OK, or with NG from the catch.
            returnResponse();

        }

        #endregion

        #region Private Method

        /// <summary>
        /// テンポラリ内ファイル削除
        /// </summary>
        /// <param name="TempPath">テンポラリパス</param>
        /// <returns></returns>
        private void Delete_Temp_File(string TempPath) {
            // The one try covers all deletions. The first exception skips the rest and sets NG,
            // which callers then replace with their own status.
            try {
                #region Temp_File_Delete

                // The archive is removed first; it exists only after Compression has run.
                if (File.Exists(Path.Combine(TempPath, "TEMP.101"))) {
                    File.Delete(Path.Combine(TempPath, "TEMP.101"));
                }

                // The Exists check skips names that were not written in this request.
                if (File.Exists(Path.Combine(TempPath, "MST_TEKIN_ZAISHU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TEKIN_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CON_KYODO.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_CON_KYODO.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KATAWAKU_SHUBETSU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KATAWAKU_SHUBETSU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_WIRE_ZAISHU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_WIRE_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YOSETSU_ZAISHU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_YOSETSU_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YOUTO_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_YOUTO_NM.xml"));
                }
                // Name-master files are removed with the same names used by WriteXML and the
                // archive list.
                if (File.Exists(Path.Combine(TempPath, "MST_KOZO_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KOZO_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_GAIKO_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_GAIKO_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KUTAI_KBN_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KUTAI_KBN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CALC_KIJUN_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_CALC_KIJUN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KUNI_KIJUN_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KUNI_KIJUN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_BUI_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_BUI_NM.xml"));
                }
                // Standards files.
                if (File.Exists(Path.Combine(TempPath, "MST_KISO_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KISO_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HASHIRA_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_HASHIRA_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HARI_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_HARI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YUKA_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_YUKA_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_VOID_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_VOID_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KABE_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KABE_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KAIDAN_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KAIDAN_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_ZATSU_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_ZATSU_KIJUN.xml"));
                }
                // Domestic variants carry the _KOKUSAI_IGAI suffix; the international ones are
                // removed further down.
                if (File.Exists(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TEICHAKU_HYO.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TEICHAKU_HYO.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml"));
                }
                // Earthwork files.
                if (File.Exists(Path.Combine(TempPath, "MST_JIGYO_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_JIGYO_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TANI_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TANI_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_KAMOKU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_DOKOJI_KAMOKU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_KIKAKU_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_DOKOJI_KIKAKU_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml"));
                }
                // International files from the KokusaiMaster block.
                if (File.Exists(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_FOOK_KOKUSAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_FOOK_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI.xml"));
                }
                // Calculation-condition files, including the one-record ones.
                if (File.Exists(Path.Combine(TempPath, "MST_CALC_JOKEN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_CALC_JOKEN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CALCSHEET_TEKIN_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_CALCSHEET_TEKIN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml"));
                }
                // Import-condition file.
                if (File.Exists(Path.Combine(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml"));
                }
                // Steel files are the last names removed.
                if (File.Exists(Path.Combine(TempPath, "MST_S_ZAISHU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_S_ZAISHU.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_S_ZAIRYO.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_S_ZAIRYO.xml"));
                }
                if (File.Exists(Path.Combine(TempPath, "MST_S_ZAISHITSU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_S_ZAISHITSU.xml"));
                }
                // The last name removed. The folder itself is left in place.
                if (File.Exists(Path.Combine(TempPath, "MST_S_JIDOTANJU.xml"))) {
                    File.Delete(Path.Combine(TempPath, "MST_S_JIDOTANJU.xml"));
                }

                #endregion

            }
            catch {
                //異常
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
        }

        #endregion
    }
}
