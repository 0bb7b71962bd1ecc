/*
 * Exports and imports master data for one selected project (BUKEN_NM) as a WCF service.
 * GetMasterInf checks each master-group flag on the request. For every flag that is set, it reads
 * that group's tables through ExecReadProcedureUtilitySS and writes each list to a fixed-named XML
 * file in a temp folder. It then collects whichever of those names exist, compresses them into
 * TEMP.101 and returns the archive bytes. The Write* methods go the other way: each non-null list
 * is sent as a table-valued parameter to its stored procedure, stopping at the first non-normal
 * return. Delete_Temp_File removes the same fixed names GetMasterInf writes, so the write calls,
 * the path list and the delete list must name the same files.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using CommonUtility = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER
{
    /// <summary>
    /// F050_SSMasterHozonYomikomi サービスクラス
    /// </summary>
    public class F050_SSMasterHozonYomikomi : KRcServiceBase, IF050_SSMasterHozonYomikomi
    {
        /// <summary>
        /// マスタ一式圧縮ファイルを作成します。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns></returns>
        public byte[] GetMasterInf(VmMasterHozonYomikomiSS prm)
        {
            // Declared outside the try so the catch block can reach it. It stays null if an
            // exception is thrown before GetTempFolder returns, for example when prm.DBConnection
            // is null. That is why the catch tests it for null or empty before attempting cleanup.
            string tempPath = null;
            try
            {
                // 返却用のファイルパスを作成
                byte[] result = null;
                // These three lists live at method scope, not inside a flag block, because two
                // blocks assign them. The KeisanKijunBetsuMaster block keeps rows whose KIJUN_CD
                // parses as an int. The KokusaiMaster block reads the same procedures again into
                // these variables and splits off the rows that do not parse.
                IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConfList = null;
                // Shared like the list above; both the calc-standard block and the international
                // block assign it from ExecReadTaniJuryo before filtering on KIJUN_CD.
                IEnumerable<UdtTaniJuryo> udtTaniJuryoList = null;
                // Shared like the two lists above; both blocks fill it from ExecReadFook and then
                // keep either the numeric or the non-numeric KIJUN_CD rows.
                IEnumerable<UdtFook> udtFookList = null;
                // The folder path is derived from the connection's instance name. Every file this
                // method creates or deletes, the XML files and TEMP.101 alike, sits directly
                // inside this folder under a fixed name.
                tempPath = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);
                // A null or empty path means no working folder is available. The method returns NG
                // with a null payload before any read or write, so there is nothing to clean up on
                // this path.
                if (string.IsNullOrEmpty(tempPath))
                {
                    // サーバー情報取得失敗
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    // result has not been assigned yet, so the caller receives null bytes together
                    // with the NG status.
                    return returnResponse(result);
                }

                // Name-master group of twelve tables. All twelve are read first and the block
                // bails out on the first null result. XML files for this group are written only
                // after every read in the group has succeeded.
                if (prm.NmMaster)
                {
                    // 名称マスタ
                    IEnumerable<UdtTekinZaishu> udtTekinZaishuList = null;
                    // The block has no shared state besides tempPath; each list is local and used
                    // only by its own read, null check and WriteXML call.
                    IEnumerable<UdtConKyodo> udtConKyodoList = null;
                    IEnumerable<UdtKatawakuShubetsu> udtKatawakuSyubetuList = null;
                    IEnumerable<UdtWireZaishu> udtWireZaishuList = null;
                    IEnumerable<UdtYosetsuZaishu> udtYosetuZaishuList = null;
                    IEnumerable<UdtYoutoNm> udtYoutoNmList = null;
                    IEnumerable<UdtKozoNm> udtKouzouNmList = null;
                    IEnumerable<UdtGaikoNm> udtGaikoNmList = null;
                    IEnumerable<UdtKutaiKbnNm> udtKutaiKbnNmList = null;
                    IEnumerable<UdtCalcKijunNm> udtKeisanKijunNmList = null;
                    IEnumerable<UdtKuniKijunNm> udtKuniKijunNmList = null;
                    IEnumerable<UdtBuiNm> udtBuiNmList = null;

                    // SPに渡すパラメータが多いので別メソッドで実行
                    udtTekinZaishuList = ExecReadProcedureUtilitySS.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Null, not an empty list, is the failure signal. An empty sequence passes
                    // this check and is still handed to WriteXML below.
                    if (udtTekinZaishuList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        // result is still null here, so the NG response carries no bytes.
                        return returnResponse(result);
                    }

                    // Same read, check and abort sequence as above, filtered by the selected
                    // project's BUKEN_NM. Later reads in this block are not attempted if this one
                    // returns null.
                    udtConKyodoList = ExecReadProcedureUtilitySS.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtConKyodoList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // The formwork-type list is kept in a variable whose spelling differs from the
                    // UDT name. It is written to MST_KATAWAKU_SHUBETSU.xml below.
                    udtKatawakuSyubetuList = ExecReadProcedureUtilitySS.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtKatawakuSyubetuList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Read with the project name like most readers in this block; a null result
                    // aborts the whole export, including groups whose flags are set further down.
                    udtWireZaishuList = ExecReadProcedureUtilitySS.ExecReadWireZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtWireZaishuList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Ends up in MST_YOSETSU_ZAISHU.xml. The variable spelling differs from the
                    // UDT type name, but the file name follows the type.
                    udtYosetuZaishuList = ExecReadProcedureUtilitySS.ExecReadYosetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtYosetuZaishuList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // This reader is called without the project name, unlike the readers before
                    // it. The same three-argument pattern recurs for KozoNm and KuniKijunNm below.
                    udtYoutoNmList = ExecReadProcedureUtilitySS.ExecReadYoutoNm(this, prm.DBConnection);
                    if (udtYoutoNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Also called without BUKEN_NM. The result is written to MST_KOZO_NM.xml; a
                    // null result still aborts the export.
                    udtKouzouNmList = ExecReadProcedureUtilitySS.ExecReadKozoNm(this, prm.DBConnection);
                    if (udtKouzouNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Back to a project-filtered read. The result feeds MST_GAIKO_NM.xml.
                    udtGaikoNmList = ExecReadProcedureUtilitySS.ExecReadGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtGaikoNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Project-filtered read for the structure-category names, written to
                    // MST_KUTAI_KBN_NM.xml.
                    udtKutaiKbnNmList = ExecReadProcedureUtilitySS.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtKutaiKbnNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // The variable name uses Keisan while the reader and file use Calc; both refer
                    // to the same list written to MST_CALC_KIJUN_NM.xml.
                    udtKeisanKijunNmList = ExecReadProcedureUtilitySS.ExecReadCalcKijunNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtKeisanKijunNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Third reader in this block called without the project name; its rows go to
                    // MST_KUNI_KIJUN_NM.xml.
                    udtKuniKijunNmList = ExecReadProcedureUtilitySS.ExecReadKuniKijunNm(this, prm.DBConnection);
                    if (udtKuniKijunNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Last read of the group. Once this passes, all twelve lists are non-null and
                    // the writes below can run without further checks.
                    udtBuiNmList = ExecReadProcedureUtilitySS.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtBuiNmList == null)
                    {
                        // データなし
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // XMLへ書き込み
                    _ = CommonUtility.WriteXML(tempPath, "MST_TEKIN_ZAISHU.xml", udtTekinZaishuList.ToList());

                    // Each list is materialized with ToList before serialization, and WriteXML's
                    // return value is discarded. The file names used here are the same strings the
                    // path-gathering section and Delete_Temp_File check, so renaming a file means
                    // changing it in all three places.
                    _ = CommonUtility.WriteXML(tempPath, "MST_CON_KYODO.xml", udtConKyodoList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_KATAWAKU_SHUBETSU.xml", udtKatawakuSyubetuList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_WIRE_ZAISHU.xml", udtWireZaishuList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_YOSETSU_ZAISHU.xml", udtYosetuZaishuList.ToList());

                    // This list came from the reader called without the project name, but its file
                    // is packed exactly like the project-filtered ones.
                    _ = CommonUtility.WriteXML(tempPath, "MST_YOUTO_NM.xml", udtYoutoNmList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_KOZO_NM.xml", udtKouzouNmList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_GAIKO_NM.xml", udtGaikoNmList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_KUTAI_KBN_NM.xml", udtKutaiKbnNmList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_CALC_KIJUN_NM.xml", udtKeisanKijunNmList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_KUNI_KIJUN_NM.xml", udtKuniKijunNmList.ToList());

                    // Last file of the name group. The export continues with the next flag whether
                    // or not any other group is requested.
                    _ = CommonUtility.WriteXML(tempPath, "MST_BUI_NM.xml", udtBuiNmList.ToList());

                }

                // Calc-standard group: twelve reads and twelve files. Three of the lists
                // (BuiKeiTgtConf, TaniJuryo, Fook) are narrowed to rows whose KIJUN_CD parses as
                // an int. They are written under *_KOKUSAI_IGAI names, while the KokusaiMaster
                // block writes the complementary rows under *_KOKUSAI names.
                if (prm.KeisanKijunBetsuMaster)
                {
                    // 計算基準別マスタ
                    IEnumerable<UdtKisoKijun> udtKisoKijunList = null;
                    IEnumerable<UdtHashiraKijun> udtHashiraKijunList = null;
                    IEnumerable<UdtHariKijun> udtHariKijunList = null;
                    IEnumerable<UdtYukaKijun> udtYukaKijunList = null;
                    IEnumerable<UdtVoidKijun> udtVoidKijunList = null;
                    IEnumerable<UdtKabeKijun> udtKabeKijunList = null;
                    IEnumerable<UdtKaidanKijun> udtKaidanKijunList = null;
                    IEnumerable<UdtZatsuKijun> udtZatsuKijunList = null;
                    IEnumerable<UdtTeiChakuHyo> udtTeiChakuHyoList = null;

                    // 計算基準別マスタ
                    // 基礎
                    udtKisoKijunList = ExecReadProcedureUtilitySS.ExecReadKisoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // As in the name block, null aborts the export and triggers removal of every
                    // known temp file before the NG response.
                    if (udtKisoKijunList == null)
                    {
                        // Here the cleanup call comes before the comment, but the order of cleanup
                        // then status is the same as in every other failure branch.
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 柱
                    udtHashiraKijunList = ExecReadProcedureUtilitySS.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Column standards are read with the project name; null aborts before the
                    // beam, floor and later tables are queried.
                    if (udtHashiraKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 梁
                    udtHariKijunList = ExecReadProcedureUtilitySS.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Beam standards; same abort rule. Nothing from this group has been written to
                    // disk yet at this point.
                    if (udtHariKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 床
                    udtYukaKijunList = ExecReadProcedureUtilitySS.ExecReadYukaKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Floor standards, written to MST_YUKA_KIJUN.xml once the whole group has been
                    // read.
                    if (udtYukaKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // ボイド
                    udtVoidKijunList = ExecReadProcedureUtilitySS.ExecReadVoidKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Void standards; a null result ends the export with NG.
                    if (udtVoidKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 壁
                    udtKabeKijunList = ExecReadProcedureUtilitySS.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Wall standards; same pattern.
                    if (udtKabeKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 階段
                    udtKaidanKijunList = ExecReadProcedureUtilitySS.ExecReadKaidanKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Stair standards; same pattern.
                    if (udtKaidanKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 雑鉄筋等
                    udtZatsuKijunList = ExecReadProcedureUtilitySS.ExecReadZatsuKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Miscellaneous-rebar standards; same pattern.
                    if (udtZatsuKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 部位計
                    udtBuiKeiTgtConfList = ExecReadProcedureUtilitySS.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // The null check must come before filtering because Where on a null source
                    // throws ArgumentNullException. After it, only rows whose KIJUN_CD parses with
                    // int.TryParse are kept. "10" and "-3" are kept; "EU", an empty string, null,
                    // or "3000000000" (outside the int range) are dropped.
                    if (udtBuiKeiTgtConfList == null)
                    {
                        // Cleanup here also removes files from the name group written earlier in
                        // this request, since Delete_Temp_File does not distinguish groups.
                        Delete_Temp_File(tempPath);
                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // 国際以外を格納するリスト
                    udtBuiKeiTgtConfList = udtBuiKeiTgtConfList.Where(x => int.TryParse(x.KIJUN_CD, out int outValue));

                    // 定着表
                    udtTeiChakuHyoList = ExecReadProcedureUtilitySS.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Anchorage-table rows are written unfiltered to MST_TEICHAKU_HYO.xml; no
                    // KIJUN_CD split is applied to this table.
                    if (udtTeiChakuHyoList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 単位重量マスタ
                    udtTaniJuryoList = ExecReadProcedureUtilitySS.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // After this check, TaniJuryo is narrowed with the same int.TryParse test on
                    // KIJUN_CD. For example, a code of "20" stays and "US" is dropped. The dropped
                    // rows are what the KokusaiMaster block writes.
                    if (udtTaniJuryoList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // 国際以外を格納するリスト
                    udtTaniJuryoList = udtTaniJuryoList.Where(x => int.TryParse(x.KIJUN_CD, out int outValue));

                    // フックマスタ
                    udtFookList = ExecReadProcedureUtilitySS.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // After this check, Fook gets the same numeric-KIJUN_CD filter. It is the
                    // third of the three lists whose non-numeric rows are left to the
                    // international export.
                    if (udtFookList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // 国際以外を格納するリスト
                    udtFookList = udtFookList.Where(x => int.TryParse(x.KIJUN_CD, out int outValue));

                    //  引き出し結果をXMLへ書き込み
                    _ = CommonUtility.WriteXML(tempPath, "MST_KISO_KIJUN.xml", udtKisoKijunList.ToList());

                    // Where is deferred, so no filtering has run yet for the three filtered lists.
                    // Their predicates execute when ToList enumerates them at their own WriteXML
                    // calls.
                    _ = CommonUtility.WriteXML(tempPath, "MST_HASHIRA_KIJUN.xml", udtHashiraKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_HARI_KIJUN.xml", udtHariKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_YUKA_KIJUN.xml", udtYukaKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_VOID_KIJUN.xml", udtVoidKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_KABE_KIJUN.xml", udtKabeKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_KAIDAN_KIJUN.xml", udtKaidanKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_ZATSU_KIJUN.xml", udtZatsuKijunList.ToList());

                    // The KIJUN_CD test for this list actually runs here, inside ToList. If a code
                    // cannot be parsed it is silently left out of this file, not reported.
                    _ = CommonUtility.WriteXML(tempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml", udtBuiKeiTgtConfList.ToList());

                    // Written unfiltered; this file has no international counterpart among the
                    // names this method produces.
                    _ = CommonUtility.WriteXML(tempPath, "MST_TEICHAKU_HYO.xml", udtTeiChakuHyoList.ToList());

                    // Filtered at enumeration time like the BuiKeiTgtConf list; only numeric
                    // KIJUN_CD rows reach this file.
                    _ = CommonUtility.WriteXML(tempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml", udtTaniJuryoList.ToList());

                    // Last file of the calc-standard group; its non-numeric rows appear only in
                    // MST_FOOK_KOKUSAI.xml, and only when KokusaiMaster is also set.
                    _ = CommonUtility.WriteXML(tempPath, "MST_FOOK_KOKUSAI_IGAI.xml", udtFookList.ToList());
                }

                // Single-table group. The reader is called with false here and with true in the
                // KokusaiMaster block, whose result goes to the *_KOKUSAI file. This call
                // therefore feeds the *_KOKUSAI_IGAI file.
                if (prm.TekinKeiBetsuZaishuMaster)
                {
                    // 鉄筋径別材種マスタ
                    IEnumerable<UdtTekinKeiBetsuZaishu> udtTekinKeiBetsuZaishuList = null;
                    // Unlike the three lists above, this split is done by the reader's last
                    // argument rather than by a KIJUN_CD filter in this method.
                    udtTekinKeiBetsuZaishuList = ExecReadProcedureUtilitySS.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    if (udtTekinKeiBetsuZaishuList == null)
                    {
                        // Same cleanup-and-NG exit as the other groups.
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // The list is written as returned; no further filtering happens in this
                    // method.
                    _ = CommonUtility.WriteXML(tempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml", udtTekinKeiBetsuZaishuList.ToList());

                }

                // ロス率マスタ
                if (prm.LossRtMaster)
                {
                    // Loss-rate group. Like the rebar-by-diameter group, the international split
                    // is chosen by the reader's last argument. Here it is false, and the block
                    // writes the *_KOKUSAI_IGAI file.
                    IEnumerable<UdtLossRt> udtLossRtList = null;
                    // The KokusaiMaster block calls the same reader with true and writes
                    // MST_LOSS_RT_KOKUSAI.xml from that result.
                    udtLossRtList = ExecReadProcedureUtilitySS.ExecReadLossRt(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    if (udtLossRtList == null)
                    {
                        // On failure every file written by earlier groups in this request is
                        // removed as well.
                        Delete_Temp_File(tempPath);

                        //データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Written unfiltered; the rows are whatever the reader returned for the false
                    // argument.
                    _ = CommonUtility.WriteXML(tempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml", udtLossRtList.ToList());

                }

                // ゼネマスタ
                if (prm.DokojiMaster)
                {
                    // General-contractor group of three tables, read in order and written only
                    // after all three reads succeed. Only the first reader takes the project name;
                    // the other two are called with the connection alone.
                    IEnumerable<UdtJigyoKijun> udtJigyoKijunList = null;
                    IEnumerable<UdtTaniNm> udtTaniNmList = null;
                    IEnumerable<UdtDokojiTsuikaMeisai> udtDokojiTsuikaMeisaiList = null;
                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_JIGYO_KIJUN
                    udtJigyoKijunList = ExecReadProcedureUtilitySS.ExecReadJigyoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Project-filtered read; null aborts before the unit-name and
                    // additional-detail tables are read.
                    if (udtJigyoKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_TANI_NM
                    udtTaniNmList = ExecReadProcedureUtilitySS.ExecReadTaniNm(this, prm.DBConnection);
                    // Read without the project name; same null handling.
                    if (udtTaniNmList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_DOKOJI_TSUIKA_MEISAI
                    udtDokojiTsuikaMeisaiList = ExecReadProcedureUtilitySS.ExecReadDokojiTsuikaMeisai(this, prm.DBConnection);
                    // Read without the project name; last check before the group's three files are
                    // written.
                    if (udtDokojiTsuikaMeisaiList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // XMLへ書き込み
                    _ = CommonUtility.WriteXML(tempPath, "MST_JIGYO_KIJUN.xml", udtJigyoKijunList.ToList());

                    // Files of this group are written in read order; the path-gathering section
                    // lists them in the same order.
                    _ = CommonUtility.WriteXML(tempPath, "MST_TANI_NM.xml", udtTaniNmList.ToList());

                    // Final file of the general-contractor group.
                    _ = CommonUtility.WriteXML(tempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml", udtDokojiTsuikaMeisaiList.ToList());

                }

                // Single-table group for the general-contractor subject list, read with the
                // project name.
                if (prm.DokojiKamokuMaster)
                {
                    // Local list; a null result aborts the export.
                    IEnumerable<UdtDokojiKamoku> udtDokojiKamokuList = null;
                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_DOKOJI_KAMOKU
                    udtDokojiKamokuList = ExecReadProcedureUtilitySS.ExecReadDokojiKamoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Same abort sequence: delete all known temp files, set NG, return a null
                    // payload.
                    if (udtDokojiKamokuList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        // Returned with result still null, like every failure branch before
                        // compression.
                        return returnResponse(result);
                    }

                    // XMLへ書き込み
                    _ = CommonUtility.WriteXML(tempPath, "MST_DOKOJI_KAMOKU.xml", udtDokojiKamokuList.ToList());

                }

                // Two-table group for the general-contractor spec and material names; both readers
                // are called without the project name.
                if (prm.DokojiNmMaster)
                {
                    // Spec-name list; read first.
                    IEnumerable<UdtDokojiKikakuNm> udtDokojiKikakuNmList = null;
                    // Material-name list; read only if the spec-name read returned non-null.
                    IEnumerable<UdtDokojiZairyoNm> udtDokojiZairyoNmList = null;
                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_DOKOJI_KIKAKU_NM
                    udtDokojiKikakuNmList = ExecReadProcedureUtilitySS.ExecReadDokojiKikakuNm(this, prm.DBConnection);
                    // Same cleanup-and-NG exit.
                    if (udtDokojiKikakuNmList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_DOKOJI_ZAIRYO_NM
                    udtDokojiZairyoNmList = ExecReadProcedureUtilitySS.ExecReadDokojiZairyoNm(this, prm.DBConnection);
                    // Second and last read of this group.
                    if (udtDokojiZairyoNmList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // XMLへ書き込み
                    _ = CommonUtility.WriteXML(tempPath, "MST_DOKOJI_KIKAKU_NM.xml", udtDokojiKikakuNmList.ToList());

                    // Last file of this group.
                    _ = CommonUtility.WriteXML(tempPath, "MST_DOKOJI_ZAIRYO_NM.xml", udtDokojiZairyoNmList.ToList());

                }

                // 国際マスタ
                if (prm.KokusaiMaster)
                {
                    // International group. Three lists are re-read here with the shared
                    // method-scope variables and split to rows whose KIJUN_CD does not parse as an
                    // int. The other two come from readers called with true. If
                    // KeisanKijunBetsuMaster is also set, the same procedures run a second time,
                    // and the shared variables are overwritten after their numeric-only files are
                    // already written.
                    IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConfKokusaiList = null;
                    // Holds the non-numeric KIJUN_CD rows of the unit-weight table.
                    IEnumerable<UdtTaniJuryo> udtTaniJuryoKokusaiList = null;
                    // Holds the non-numeric KIJUN_CD rows of the hook table.
                    IEnumerable<UdtFook> udtFookKokusaiList = null;
                    // Comes straight from the reader with true; no KIJUN_CD filter is applied in
                    // this method.
                    IEnumerable<UdtTekinKeiBetsuZaishu> udtTekinKeiBetsuZaishuKokusaiList = null;
                    // Comes straight from the loss-rate reader with true.
                    IEnumerable<UdtLossRt> udtLossRtKokusaiList = null;
                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_BUI_KEI_TGT_CONF
                    udtBuiKeiTgtConfList = ExecReadProcedureUtilitySS.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Only after this check is the negated filter applied. A row with KIJUN_CD
                    // "EU" or null goes into the international list; a row with "10" is excluded,
                    // being the complement of the calc-standard block's filter.
                    if (udtBuiKeiTgtConfList == null)
                    {
                        // This branch has no "no data" comment but behaves the same as the others.
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // 国際を格納するリスト
                    udtBuiKeiTgtConfKokusaiList = udtBuiKeiTgtConfList.Where(x => !int.TryParse(x.KIJUN_CD, out int outValue));


                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_TANI_JURYO
                    udtTaniJuryoList = ExecReadProcedureUtilitySS.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Fresh unfiltered read into the shared variable. After the check, the negated
                    // int.TryParse filter keeps only non-numeric KIJUN_CD rows in a separate
                    // Kokusai list.
                    if (udtTaniJuryoList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // 国際を格納するリスト
                    udtTaniJuryoKokusaiList = udtTaniJuryoList.Where(x => !int.TryParse(x.KIJUN_CD, out int outValue));


                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_FOOK
                    udtFookList = ExecReadProcedureUtilitySS.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Same pattern for hooks: unfiltered read, null check, then the negated filter
                    // into udtFookKokusaiList.
                    if (udtFookList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // 国際を格納するリスト
                    udtFookKokusaiList = udtFookList.Where(x => !int.TryParse(x.KIJUN_CD, out int outValue));


                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_TEKIN_KEI_BETSU_ZAISHU
                    udtTekinKeiBetsuZaishuKokusaiList = ExecReadProcedureUtilitySS.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, true);
                    // The reader's true argument chooses the international rows; the result is
                    // written as returned.
                    if (udtTekinKeiBetsuZaishuKokusaiList == null)
                    {
                        Delete_Temp_File(tempPath);

                        // データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // PKG_NM_MASTER_HOZON_YOMIKOMI.SP_READ_LOSS_RT
                    udtLossRtKokusaiList = ExecReadProcedureUtilitySS.ExecReadLossRt(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, true);
                    // Last read of the international group; on success all five files are written.
                    if (udtLossRtKokusaiList == null)
                    {
                        Delete_Temp_File(tempPath);

                        //データなし
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // XMLへ書き込み
                    _ = CommonUtility.WriteXML(tempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml", udtBuiKeiTgtConfKokusaiList.ToList());

                    // The negated KIJUN_CD filter runs here, during ToList. Rows such as "US" or
                    // "" end up in this file, and "20" does not.
                    _ = CommonUtility.WriteXML(tempPath, "MST_TANI_JURYO_KOKUSAI.xml", udtTaniJuryoKokusaiList.ToList());

                    // Filtered at enumeration like the unit-weight list; non-numeric codes only.
                    _ = CommonUtility.WriteXML(tempPath, "MST_FOOK_KOKUSAI.xml", udtFookKokusaiList.ToList());

                    // Unfiltered in this method; contents depend only on the reader's true
                    // argument.
                    _ = CommonUtility.WriteXML(tempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml", udtTekinKeiBetsuZaishuKokusaiList.ToList());

                    // Last file of the international group.
                    _ = CommonUtility.WriteXML(tempPath, "MST_LOSS_RT_KOKUSAI.xml", udtLossRtKokusaiList.ToList());

                }

                // Calculation-condition group of seven files. Three readers return a single object
                // instead of a list. Each of those objects is wrapped in a one-element List so
                // that WriteXML receives the same list shape as the other tables.
                if (prm.KeisanJokenSetei)
                {
                    // 計算条件設定
                    IEnumerable<UdtKeisanJoken> udtKeisanJokenList = null;
                    // Calc-sheet rebar names; a list reader, unlike the single-object readers in
                    // this block.
                    IEnumerable<UdtKeisanShoTekinNm> udtKeisanShoTekinList = null;
                    // Calc-sheet miscellaneous-rebar names; also a list reader.
                    IEnumerable<UdtKeisanShoZatsuTekinNm> udtKeisanShoZatsuTekinNmList = null;
                    // Filled from a single object wrapped into a one-element list.
                    IEnumerable<UdtHashiraMashiuchiKijun> udtHashiraMashiuchiKijunList = null;
                    // Assigned directly from a reader that already returns a list.
                    IEnumerable<UdtHariMashiuchiKijun> udtHariMashiuchiKijunList = null;
                    // Filled from a single object wrapped into a one-element list.
                    IEnumerable<UdtYukaMashiuchiKijun> udtYukaMashiuchiKijunList = null;
                    // Filled from a single object wrapped into a one-element list.
                    IEnumerable<UdtKabeMashiuchiKijun> udtKabeMashiuchiKijunList = null;

                    // 計算条件
                    UdtKeisanJoken keisanJoken = ExecReadProcedureUtilitySS.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A single-object reader signals failure with null, so one missing condition
                    // row aborts the export like an empty read elsewhere.
                    if (keisanJoken == null)
                    {
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // Wrapping the one object produces a one-row list, so MST_CALC_JOKEN.xml
                    // always holds exactly one record when this group succeeds.
                    udtKeisanJokenList = new List<UdtKeisanJoken>
                    {
                        keisanJoken
                    };

                    // 計算書鉄筋名称
                    udtKeisanShoTekinList = ExecReadProcedureUtilitySS.ExecReadKeisanShoTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // List reader; null aborts, an empty list passes and is still written.
                    if (udtKeisanShoTekinList == null)
                    {
                        Delete_Temp_File(tempPath);

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // 計算書雑鉄筋名称
                    udtKeisanShoZatsuTekinNmList = ExecReadProcedureUtilitySS.ExecReadKeisanShoZatsuTekinNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // List reader for the miscellaneous-rebar names; same handling.
                    if (udtKeisanShoZatsuTekinNmList == null)
                    {
                        Delete_Temp_File(tempPath);

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // The column extra-placement standard is read as a single object; null aborts
                    // before the beam, floor and wall reads.
                    UdtHashiraMashiuchiKijun udtHashiraKijun = ExecReadProcedureUtilitySS.ExecReadHashiraMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtHashiraKijun == null)
                    {
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // One-element wrap so MST_HASHIRA_MASHIUCHI_KIJUN.xml is written with exactly
                    // one row.
                    udtHashiraMashiuchiKijunList = new List<UdtHashiraMashiuchiKijun>
                    {
                        udtHashiraKijun
                    };
                    // The beam variant returns a list, so it is used without wrapping and may hold
                    // any number of rows.
                    udtHariMashiuchiKijunList = ExecReadProcedureUtilitySS.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtHariMashiuchiKijunList == null)
                    {
                        Delete_Temp_File(tempPath);

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }

                    // Floor variant is a single object again; null aborts.
                    UdtYukaMashiuchiKijun udtYukaKijun = ExecReadProcedureUtilitySS.ExecReadYukaMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtYukaKijun == null)
                    {
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // One-element wrap for the floor standard.
                    udtYukaMashiuchiKijunList = new List<UdtYukaMashiuchiKijun>
                    {
                        udtYukaKijun
                    };

                    // Wall variant is a single object; last read of the group.
                    UdtKabeMashiuchiKijun udtKabeKijun = ExecReadProcedureUtilitySS.ExecReadKabeMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (udtKabeKijun == null)
                    {
                        Delete_Temp_File(tempPath);
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(result);
                    }
                    // One-element wrap for the wall standard; after this, all seven lists are
                    // non-null.
                    udtKabeMashiuchiKijunList = new List<UdtKabeMashiuchiKijun>
                    {
                        udtKabeKijun
                    };

                    // 出力
                    _ = CommonUtility.WriteXML(tempPath, "MST_CALC_JOKEN.xml", udtKeisanJokenList.ToList());

                    // Seven files are written in read order; the four extra-placement files are
                    // written separately here even though WriteKeisanJokenSetei sends them
                    // together in one procedure call.
                    _ = CommonUtility.WriteXML(tempPath, "MST_CALCSHEET_TEKIN_NM.xml", udtKeisanShoTekinList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml", udtKeisanShoZatsuTekinNmList.ToList());

                    // A one-row file, because the list was built from a single object.
                    _ = CommonUtility.WriteXML(tempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml", udtHashiraMashiuchiKijunList.ToList());

                    // The only extra-placement file whose row count comes from the reader rather
                    // than from a wrap.
                    _ = CommonUtility.WriteXML(tempPath, "MST_HARI_MASHIUCHI_KIJUN.xml", udtHariMashiuchiKijunList.ToList());

                    _ = CommonUtility.WriteXML(tempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml", udtYukaMashiuchiKijunList.ToList());

                    // Last file written by any group; after this the method moves on to collecting
                    // paths.
                    _ = CommonUtility.WriteXML(tempPath, "MST_KABE_MASHIUCHI_KIJUN.xml", udtKabeMashiuchiKijunList.ToList());

                }

                // 圧縮する対象のパスリスト
                List<string> pathList = new List<string>();
                // Builds the archive's input list from whichever known file names exist in the
                // folder right now, rather than from the request flags. The order of these checks
                // is the order in which paths are passed to the compressor.
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TEKIN_ZAISHU.xml")))
                {
                    // Path.Combine is repeated for the check and the add; the string produced is
                    // the same both times.
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TEKIN_ZAISHU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_CON_KYODO.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_CON_KYODO.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KATAWAKU_SHUBETSU.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KATAWAKU_SHUBETSU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_WIRE_ZAISHU.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_WIRE_ZAISHU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_YOSETSU_ZAISHU.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_YOSETSU_ZAISHU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_YOUTO_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_YOUTO_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KOZO_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KOZO_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_GAIKO_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_GAIKO_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KUTAI_KBN_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KUTAI_KBN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_CALC_KIJUN_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_CALC_KIJUN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KUNI_KIJUN_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KUNI_KIJUN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_BUI_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_BUI_NM.xml"));
                }
                // Calc-standard files start here, in the same order they were written.
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KISO_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KISO_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_HASHIRA_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_HASHIRA_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_HARI_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_HARI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_YUKA_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_YUKA_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_VOID_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_VOID_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KABE_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KABE_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KAIDAN_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KAIDAN_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_ZATSU_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_ZATSU_KIJUN.xml"));
                }
                // The name carries KOKUSAI_IGAI to keep it apart from
                // MST_BUI_KEI_TGT_CONF_KOKUSAI.xml; both can be present in one archive when both
                // flags are set.
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TEICHAKU_HYO.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TEICHAKU_HYO.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_FOOK_KOKUSAI_IGAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_FOOK_KOKUSAI_IGAI.xml"));
                }
                // Single-file groups follow: rebar by diameter and loss rate, each the IGAI side
                // of a split.
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml"));
                }
                // General-contractor files, then subject list, then spec and material names.
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_JIGYO_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_JIGYO_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TANI_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TANI_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_DOKOJI_KAMOKU.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_DOKOJI_KAMOKU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_DOKOJI_KIKAKU_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_DOKOJI_KIKAKU_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_DOKOJI_ZAIRYO_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_DOKOJI_ZAIRYO_NM.xml"));
                }
                // International files; present only when the KokusaiMaster block ran to
                // completion.
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TANI_JURYO_KOKUSAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TANI_JURYO_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_FOOK_KOKUSAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_FOOK_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_LOSS_RT_KOKUSAI.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_LOSS_RT_KOKUSAI.xml"));
                }

                // 計算条件設定
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_CALC_JOKEN.xml")))
                {
                    // Calculation-condition files are checked last, in write order.
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_CALC_JOKEN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_CALCSHEET_TEKIN_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_CALCSHEET_TEKIN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml")))
                {
                    // One-row column extra-placement file.
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_HARI_MASHIUCHI_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_HARI_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_KABE_MASHIUCHI_KIJUN.xml")))
                {
                    // Last extra-placement file.
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_KABE_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(tempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml")))
                {
                    pathList.Add(System.IO.Path.Combine(tempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml"));
                }

                // 出力したXMLファイルの圧縮
                if (DBOperationUtility.Compression(null, pathList.ToArray(), System.IO.Path.Combine(tempPath, "TEMP.101"), 2) == false)
                {
                    // ファイル作成失敗
                    Delete_Temp_File(tempPath);
                    // The archive is created as TEMP.101 in the same folder as its inputs. On a
                    // false return every XML file and any partial archive are removed before the
                    // NG response.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(result);
                }
                // The archive is opened read-only and loaded completely into memory so the temp
                // files can be deleted before the response is returned.
                using (FileStream stream = new FileStream(System.IO.Path.Combine(tempPath, "TEMP.101"), FileMode.Open, FileAccess.Read))
                {
                    // 返却用にメモリー展開
                    result = new byte[stream.Length];
                    // The array is sized from stream.Length, so the whole archive is held in one
                    // buffer; its size grows with the number and size of the selected master
                    // tables.
                    _ = stream.Read(result, 0, result.Length);
                }

                // Runs after the using block has closed the stream. Deleting TEMP.101 while it is
                // still open for reading would fail, and Delete_Temp_File would only record NG.
                Delete_Temp_File(tempPath);

                // 処理終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // Success path: the archive bytes are returned with status OK.
                return returnResponse(result);
            }
            catch
            {
                // Any exception in the try lands here. Cleanup is attempted only when a folder
                // path was obtained, since Path.Combine inside Delete_Temp_File needs a non-null
                // path.
                if (!string.IsNullOrEmpty(tempPath))
                {
                    // Removes whatever was written before the exception, including a partly
                    // written TEMP.101.
                    Delete_Temp_File(tempPath);
                }
                // The exception itself is not rethrown or reported; the caller sees only NG and a
                // null payload.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                // The cast gives the null literal the byte[] type, so the call binds the same way
                // as the other returns that pass result.
                return returnResponse((byte[])null);
            }
        }

        /// <summary>
        /// 名称系マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteNmMaster(WsNmMasterFileInfSS prm)
        {
            // In reference-only server mode nothing is written, and the call reports OK. A client
            // cannot tell from the status alone that the import was skipped.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The value returnResponse gives back is discarded because the method is void.
                // Every exit path here calls setStatus first and then returnResponse once.
                _ = returnResponse();
                return;
            }

            // 鉄筋材種マスタ
            if (prm.TekinZaishuFileInf != null)
            {
                // The procedure name is the Name of a nested type under ProcedureConstant. The
                // connection uses the request's instance, user name, password and selected
                // project. The using block disposes the access object on every exit, including the
                // early return below.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // List2DataTable turns the uploaded list into a DataTable that is bound as a
                    // Structured (table-valued) parameter named after the UDT type.
                    _ = dba.SetParam("UdtTekinZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TekinZaishuFileInf));
                    _ = dba.ExecProcedure();
                    // A non-normal return value stops the whole import at this table. Tables
                    // written earlier in this call are not undone by this method, and later tables
                    // are never sent.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // コンクリート強度マスタ
            if (prm.ConKyodoFileInf != null)
            {
                // Sent only if the request carried the list. A null list skips this table, so the
                // client can import any subset of the twelve name tables.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteConKyodo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Same conversion to a table-valued parameter; the parameter name matches the
                    // UDT type name.
                    _ = dba.SetParam("UdtConKyodo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ConKyodoFileInf));
                    _ = dba.ExecProcedure();
                    // Failure here leaves the rebar-material table, if it was sent, already
                    // written.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 型枠種別マスタ
            if (prm.KatawakuShubetsuFileInf != null)
            {
                // Next table in a fixed order; the order matches the read order in GetMasterInf.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKatawakuShubetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKatawakuShubetsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KatawakuShubetsuFileInf));
                    _ = dba.ExecProcedure();
                    // Same early-return rule as above.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // ワイヤー材種マスタ
            if (prm.WireZaishuFileInf != null)
            {
                // Wire-material table; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteWireZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtWireZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.WireZaishuFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 溶接材種マスタ
            if (prm.YosetsuZaishuFileInf != null)
            {
                // Welding-material table; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteYosetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtYosetsuZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YosetsuZaishuFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 用途名称マスタ
            if (prm.YoutoNmFileInf != null)
            {
                // Usage names. GetMasterInf reads this table without the project name, but the
                // write still connects with the selected project.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteYoutoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtYoutoNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YoutoNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 構造名称マスタ
            if (prm.KozoNmFileInf != null)
            {
                // Structure names; also read without the project name on export but written with
                // it here.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKozoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKozoNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KozoNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 外構名称マスタ
            if (prm.GaikoNmFileInf != null)
            {
                // Exterior-work names; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteGaikoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtGaikoNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.GaikoNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 躯体区分名称マスタ
            if (prm.KutaiKbnNmFileInf != null)
            {
                // Structure-category names; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKutaiKbnNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKutaiKbnNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KutaiKbnNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 計算基準名称マスタ
            if (prm.CalcKijunNmFileInf != null)
            {
                // Calc-standard names; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteCalcKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtCalcKijunNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.CalcKijunNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 国基準名称マスタ
            if (prm.KuniKijunNmFileInf != null)
            {
                // Country-standard names; the third table read without the project name on export.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKuniKijunNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKuniKijunNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KuniKijunNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 部位マスタ登録処理
            if (prm.BuiNmFileInf != null)
            {
                // Last table of this method. It is the only one that sets OK explicitly; every
                // earlier table either continues on success or returns with NG.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteBuiNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtBuiNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BuiNmFileInf));
                    _ = dba.ExecProcedure();
                    // Normal return gives OK, anything else gives NG; either way execution falls
                    // through to the single returnResponse call below.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            // Reached after all non-null tables have been written in order, or after the last
            // table's status has been set.
            return;
        }

        /// <summary>
        /// 計算基準別マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteKeisanKijunBetsuMaster(WsKeisanKijunBetsuMasterFileInfSS prm)
        {
            // Same reference-only guard as WriteNmMaster: OK without writing anything.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }
            // 基礎基準マスタ
            if (prm.KisoKijunFileInf != null)
            {
                // First of twelve calc-standard tables, each sent only if present and each
                // stopping the import on a non-normal return.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKisoKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The base-standard list becomes a table-valued parameter; a failure here
                    // prevents every later table from being sent.
                    _ = dba.SetParam("UdtKisoKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KisoKijunFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 柱基準マスタ
            if (prm.HashiraKijunFileInf != null)
            {
                // The column-standard procedure takes two table parameters.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtHashiraKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HashiraKijunFileInf));
                    // A new empty list is sent as the second table parameter, so the procedure
                    // receives zero UdtBuiKeiTgtConf rows with the column standards.
                    IEnumerable<UdtBuiKeiTgtConf> hariHensokuList = new List<UdtBuiKeiTgtConf>();
                    _ = dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(hariHensokuList));
                    _ = dba.ExecProcedure();
                    // Failure ends the import before beams and later tables.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 梁基準マスタ
            if (prm.HariKijunFileInf != null)
            {
                // Beam standards use the same two-parameter procedure shape as columns.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteHariKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtHariKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariKijunFileInf));
                    // Again an empty list for the second parameter: zero rows, but the parameter
                    // is always supplied.
                    IEnumerable<UdtBuiKeiTgtConf> hariHensokuList = new List<UdtBuiKeiTgtConf>();
                    _ = dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(hariHensokuList));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 床基準マスタ
            if (prm.YukaKijunFileInf != null)
            {
                // Floor standards, a single table parameter.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtYukaKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YukaKijunFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // ボイド基準マスタ
            if (prm.VoidKijunFileInf != null)
            {
                // Void standards; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteVoidKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtVoidKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.VoidKijunFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 壁基準マスタ
            if (prm.KabeKijunFileInf != null)
            {
                // Wall standards; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKabeKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeKijunFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 階段基準マスタ
            if (prm.KaidanKijunFileInf != null)
            {
                // Stair standards; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKaidanKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KaidanKijunFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 雑鉄筋基準マスタ
            if (prm.ZatsuKijunFileInf != null)
            {
                // Miscellaneous-rebar standards; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtZatsuKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ZatsuKijunFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 部位計対象設定テーブル（国際以外）
            if (prm.BuiKeiTgtConfFileInf != null)
            {
                // Uses the same procedure as the international import. Which KIJUN_CD rows are
                // written depends only on the list the caller supplies, here normally the content
                // of the *_KOKUSAI_IGAI file.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteBuiKeiTgtConf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Whatever rows the client sends are passed through unchanged; no KIJUN_CD
                    // filtering happens on import.
                    _ = dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BuiKeiTgtConfFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 定着表
            if (prm.TeiChakuHyoFileInf != null)
            {
                // Anchorage table; skipped when null.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTeiChakuHyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtTeiChakuHyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TeiChakuHyoFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 単位重量マスタ
            if (prm.TaniJuryoFileInf != null)
            {
                // Procedure type is spelled WriteTanijuryo, with a lowercase j, while the
                // parameter uses UdtTaniJuryo; the same pair is used by WriteKokusaiMaster.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTanijuryo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Rows are sent unfiltered, as with the parts-total table above.
                    _ = dba.SetParam("UdtTaniJuryo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TaniJuryoFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // フックマスタ登録処理
            if (prm.FookFileInf != null)
            {
                // Last table in this method; it alone sets OK, matching the pattern of
                // WriteNmMaster.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteFook).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtFook", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.FookFileInf));
                    _ = dba.ExecProcedure();
                    // OK or NG is decided by this table's return value, then control falls through
                    // to the final response.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// 鉄筋径別材種マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteTekinKeiBetsuZaishuMaster(WsTekinKeiBetsuZaishuMasterFileInfSS prm)
        {
            // Same reference-only guard: no write, OK status.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            // 鉄筋径別材種マスタ
            if (prm.TekinKeiBetsuZaishuFileInf != null)
            {
                // Single-table import; the same procedure is used by WriteKokusaiMaster for the
                // international rows.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinKeiBetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The list is passed through unchanged; the client decides whether it carries
                    // the IGAI or the KOKUSAI rows.
                    _ = dba.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TekinKeiBetsuZaishuFileInf));
                    _ = dba.ExecProcedure();
                    // With one table, this result alone decides the status.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// ロス率マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteLossRtMaster(WsLossRtMasterFileInfSS prm)
        {
            // Same reference-only guard.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            // ロス率マスタ登録
            if (prm.LossRtFileInf != null)
            {
                // Single-table loss-rate import; shares its procedure with the last step of
                // WriteKokusaiMaster.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteLossRt).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtLossRt", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.LossRtFileInf));
                    _ = dba.ExecProcedure();
                    // Status is OK only on a normal return from the procedure.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// ゼネマスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteDokojiMaster(WsDokojiMasterFileInfSS prm)
        {
            // Same reference-only guard.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            // 事業基準マスタ
            if (prm.JigyoKijunFileInf != null)
            {
                // First of three general-contractor tables, each sent only if present.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteJigyoKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Converted to a table-valued parameter named after its UDT.
                    _ = dba.SetParam("UdtJigyoKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.JigyoKijunFileInf));
                    _ = dba.ExecProcedure();
                    // Failure stops before the unit-name and additional-detail tables.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }

            }

            // 単位名マスタ
            if (prm.TaniNmFileInf != null)
            {
                // Unit names. GetMasterInf reads this table without the project name, but the
                // write connects with it.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTaniNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtTaniNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TaniNmFileInf));
                    _ = dba.ExecProcedure();
                    // Same early-return rule.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }

            }

            // ゼネコン追加明細
            if (prm.DokojiTsuikaMeisaiFileInf != null)
            {
                // Last table of this method; it alone sets OK.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiTsuikaMeisai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtDokojiTsuikaMeisai", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiTsuikaMeisaiFileInf));
                    _ = dba.ExecProcedure();
                    // Normal return gives OK, otherwise NG; the final response follows either way.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// ゼネマスタ科目表をDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteDokojiKamokuMaster(WsDokojiKamokuMasterFileInfSS prm)
        {
            // Same reference-only guard.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            // ゼネコン科目テーブル
            if (prm.DokojiKamokuFileInf != null)
            {
                // Single-table import of the general-contractor subject list.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiKamoku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtDokojiKamoku", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiKamokuFileInf));
                    _ = dba.ExecProcedure();
                    // This one result decides the status.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// ゼネマスタ規格名、材料名をDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteDokojiNmMaster(WsDokojiNmMasterFileInfSS prm)
        {
            // Same reference-only guard.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            // ゼネコン規格名テーブル
            if (prm.DokojiKikakuNmFileInf != null)
            {
                // Spec names first; a failure prevents the material names from being sent.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiKikakuNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtDokojiKikakuNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiKikakuNmFileInf));
                    _ = dba.ExecProcedure();
                    // Early return with NG; the material-name table is not attempted.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // ゼネコン材料名テーブル
            if (prm.DokojiZairyoNmFileInf != null)
            {
                // Material names, the last table; it alone sets OK.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiZairyoNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtDokojiZairyoNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiZairyoNmFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// 国際マスタをDBに登録を行います。
        /// </summary>
        /// <param name="prm">パラメータ</param>
        public void WriteKokusaiMaster(WsKokusaiMasterFileInfSS prm)
        {
            // Same reference-only guard.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            #region 国際マスタ登録
            // 部位計対象設定テーブル
            if (prm.BuiKeiTgtConfFileInf != null)
            {
                // Imports the five international tables with the same procedures used by the
                // non-international imports. The rows sent are whatever the client read from the
                // *_KOKUSAI files.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteBuiKeiTgtConf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Passed through unchanged; no KIJUN_CD check is made here.
                    _ = dba.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BuiKeiTgtConfFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 単位重量マスタ
            if (prm.TaniJuryoFileInf != null)
            {
                // Same procedure as in WriteKeisanKijunBetsuMaster; only the supplied rows differ.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTanijuryo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtTaniJuryo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TaniJuryoFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // フックマスタ登録処理
            if (prm.FookFileInf != null)
            {
                // Same procedure as the hook step of WriteKeisanKijunBetsuMaster.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteFook).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtFook", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.FookFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 鉄筋径別材種マスタ
            if (prm.TekinKeiBetsuZaishuFileInf != null)
            {
                // Same procedure as WriteTekinKeiBetsuZaishuMaster.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinKeiBetsuZaishu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TekinKeiBetsuZaishuFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // ロス率マスタ登録
            if (prm.LossRtFileInf != null)
            {
                // Last table; its result alone sets OK, as in the other multi-table imports.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteLossRt).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtLossRt", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.LossRtFileInf));
                    _ = dba.ExecProcedure();
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            #endregion

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// Imports the calculation-condition group in three procedure calls. The condition table
        /// goes on its own; the two calc-sheet name tables share one call, and the four
        /// extra-placement standards share another. A grouped call is made when at least one of its
        /// lists is present.
        /// </summary>
        public void WriteKeisanJokenSetei(WsKeisanJokenSeteiFileInfSS prm)
        {
            // Same reference-only guard: OK without writing.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 参照のみモードの場合、登録しない → 正常復帰
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                _ = returnResponse();
                return;
            }

            // 計算条件
            if (prm.KeisanJokenFileInf != null)
            {
                // Condition rows, normally the one-row list exported by GetMasterInf.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKeisanJoken).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    _ = dba.SetParam("UdtKeisanJoken", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KeisanJokenFileInf));
                    _ = dba.ExecProcedure();
                    // Failure stops before the name and extra-placement calls.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 計算書鉄筋名称・計算書雑鉄筋名称
            if (prm.KeisanShoTekinNmFileInf != null || prm.KeisanShoZatsuTekinNmFileInf != null)
            {
                // One procedure receives both name tables, so both parameters are always set once
                // either list is present.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKeisanshoTekinNm).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Both SetParam calls run regardless of which of the two lists was non-null,
                    // because the procedure is called once with both tables.
                    _ = dba.SetParam("UdtKeisanShoTekinNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KeisanShoTekinNmFileInf));
                    _ = dba.SetParam("UdtKeisanShoZatsuTekinNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KeisanShoZatsuTekinNmFileInf));
                    _ = dba.ExecProcedure();
                    // Failure stops before the extra-placement call.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        _ = returnResponse();
                        return;
                    }
                }
            }

            // 増打基準
            if (prm.HashiraMashiuchiKijunFileInf != null || prm.HariMashiuchiKijunFileInf != null || prm.YukaMashiuchiKijunFileInf != null || prm.KabeMashiuchiKijunFileInf != null)
            {
                // One procedure receives all four extra-placement tables. The call is made when
                // any one of the four is present, and all four parameters are then set.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteMashiUchiKijun).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Parameters are bound in column, beam, floor, wall order, the same order
                    // GetMasterInf exported them.
                    _ = dba.SetParam("UdtHashiraMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HashiraMashiuchiKijunFileInf));
                    _ = dba.SetParam("UdtHariMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariMashiuchiKijunFileInf));
                    _ = dba.SetParam("UdtYukaMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YukaMashiuchiKijunFileInf));
                    _ = dba.SetParam("UdtKabeMashiuchiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeMashiuchiKijunFileInf));
                    _ = dba.ExecProcedure();
                    // Last call of this method; its result alone sets OK or NG.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // DBアクセス失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }

            // 返却用のXMLオブジェクトを作成
            _ = returnResponse();
            return;
        }

        /// <summary>
        /// 一時ファイルを削除を行います。
        /// </summary>
        /// <param name="TempPath">削除対象のフォルダパス</param>
        private void Delete_Temp_File(string TempPath)
        {
            // Every deletion is wrapped in one try, so the first failing delete skips all
            // remaining names. The failure is turned into an NG status instead of an exception.
            try
            {
                // The archive is removed first; the rest of the list mirrors the names
                // GetMasterInf can write.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "TEMP.101")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "TEMP.101"));
                }

                // Each name is checked before deleting. A missing file is simply skipped, so the
                // method can run after a partial export or when no group was requested.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TEKIN_ZAISHU.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TEKIN_ZAISHU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_CON_KYODO.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_CON_KYODO.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KATAWAKU_SHUBETSU.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KATAWAKU_SHUBETSU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_WIRE_ZAISHU.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_WIRE_ZAISHU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_YOSETSU_ZAISHU.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_YOSETSU_ZAISHU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_YOUTO_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_YOUTO_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KOZO_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KOZO_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_GAIKO_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_GAIKO_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KUTAI_KBN_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KUTAI_KBN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_CALC_KIJUN_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_CALC_KIJUN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KUNI_KIJUN_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KUNI_KIJUN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_BUI_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_BUI_NM.xml"));
                }
                // Calc-standard files, in the same order they are written and gathered.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KISO_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KISO_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_HASHIRA_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_HASHIRA_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_HARI_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_HARI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_YUKA_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_YUKA_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_VOID_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_VOID_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KABE_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KABE_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KAIDAN_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KAIDAN_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_ZATSU_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_ZATSU_KIJUN.xml"));
                }
                // The IGAI side of the three KIJUN_CD-split tables, then the two IGAI files chosen
                // by reader argument.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TEICHAKU_HYO.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TEICHAKU_HYO.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_FOOK_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI_IGAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI_IGAI.xml"));
                }
                // General-contractor, subject-list and spec and material files.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_JIGYO_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_JIGYO_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TANI_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TANI_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_DOKOJI_TSUIKA_MEISAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_DOKOJI_KAMOKU.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_DOKOJI_KAMOKU.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_DOKOJI_KIKAKU_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_DOKOJI_KIKAKU_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_DOKOJI_ZAIRYO_NM.xml"));
                }
                // International files, written only by the KokusaiMaster block.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_BUI_KEI_TGT_CONF_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TANI_JURYO_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_FOOK_KOKUSAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_FOOK_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_TEKIN_KEI_BETSU_ZAISHU_KOKUSAI.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_LOSS_RT_KOKUSAI.xml"));
                }

                // Calculation-condition files, the last group GetMasterInf writes.
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_CALC_JOKEN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_CALC_JOKEN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_CALCSHEET_TEKIN_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_CALCSHEET_TEKIN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_CALCSHEET_ZATSU_TEKIN_NM.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_HASHIRA_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_HARI_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_YUKA_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_KABE_MASHIUCHI_KIJUN.xml"));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml")))
                {
                    System.IO.File.Delete(System.IO.Path.Combine(TempPath, "MST_FUSEZU_TORIKOMI_JOKEN.xml"));
                }
            }
            catch
            {
                // A failure here records NG but is not rethrown. In GetMasterInf's success path,
                // cleanup runs before the call that sets OK.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
        }
    }
}
