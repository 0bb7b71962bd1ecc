/*
 * Serves a WCF service behind the ZatsuShiryo list screen, used in both reference and edit modes.
 * ReadZatsuShiryoListDisp loads display rows from the connection picked by Tabuken and returns
 * them as an editable collection. WriteZatsuShiryoList turns each display row into a
 * UdtZatsuShiryoList and converts three length fields from millimetres to metres. It then sends
 * those rows and ListDispNum to a stored procedure as table-valued parameters. Both methods report
 * OK or NG with setStatus and return prm through returnResponse.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.CodeDom;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace K_RC_SERVER
{
    /// <summary>
    /// 雑支給品一覧
    /// </summary>
    /// <remarks>
    /// 参照・編集両モード用
    /// </remarks>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, AddressFilterMode = AddressFilterMode.Any)]
    public class K110_ZatsuShiryoList : KRcServiceBase, IK110_ZatsuShiryoList
    {
        /// <summary>
        /// 一覧表示内容の取得
        /// </summary>
        /// <param name="prm">雑支給品表画面情報</param>
        /// <returns>雑支給品表画面情報</returns>
        public VmZatsuShiryoList ReadZatsuShiryoListDisp(VmZatsuShiryoList prm)
        {
            try
            {
                // 雑支給品情報を取得。
                IEnumerable<UdtZatsuShiryoListDisp> ret = null;

                // 雑支給品一覧を作成する
                Task[] task = new Task[1];

                // There is only one task and WaitAll waits on it at once, so the read runs in
                // effect synchronously; an exception inside it reaches the catch as an
                // AggregateException.
                task[0] = Task.Factory.StartNew(() =>
                {
                    // 編集モード
                    if (prm.Tabuken == null)
                    {
                        // This branch uses DBConnection and SelectedBuken, while the other uses
                        // TabukenDBConnection and Tabuken.
                        ret = ExecReadProcedureUtility.ExecReadZatsuShiryoListDisp(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    // 参照モード
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadZatsuShiryoListDisp(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });
                
                Task.WaitAll(task);

                // A null result leaves ZatsuShiryoListEdit untouched and reports NG.
                if (ret != null)
                {
                    // Wraps the rows in an ObservableCollection so the screen can bind to and edit
                    // them.
                    prm.ZatsuShiryoListEdit = new System.Collections.ObjectModel.ObservableCollection<UdtZatsuShiryoListDisp>(ret);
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

            return returnResponse(prm);
        }

        /// <summary>
        /// 画面のデータを更新する
        /// </summary>
        /// <param name="prm">雑支給品一覧画面情報</param>
        /// <returns>雑支給品一覧画面情報</returns>
        public WsZatsuShiryoListInf WriteZatsuShiryoList(WsZatsuShiryoListInf prm)
        {
            // On a reference-mode server the write is skipped entirely and OK is reported, with
            // prm returned as sent.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            
            try
            {
                // The conversion finishes before any connection is opened, so an exception during
                // the copy means nothing is sent to the database.
                List<UdtZatsuShiryoList> zatsuShiryoList = new List<UdtZatsuShiryoList>();

                // 画面表示用の一覧を登録用の一覧に変換する。
                UdtZatsuShiryoList udtZatsuShiryoList = new UdtZatsuShiryoList();
                // Produces one output row per display row, in the same order; an empty input still
                // calls the procedure, with an empty table.
                foreach (UdtZatsuShiryoListDisp udtZatsuShiryoListDisp in prm.ZatsuShiryoListDisp)
                {
                    // A fresh instance is needed on each pass because Add stores the reference;
                    // reusing one object would leave every list entry pointing at the last row.
                    udtZatsuShiryoList = new UdtZatsuShiryoList();
                    udtZatsuShiryoList.KEY = udtZatsuShiryoListDisp.KEY;
                    udtZatsuShiryoList.HYOJI_JUN = udtZatsuShiryoListDisp.HYOJI_JUN;
                    udtZatsuShiryoList.UPDATE_CD = udtZatsuShiryoListDisp.UPDATE_CD;
                    udtZatsuShiryoList.SEQ = udtZatsuShiryoListDisp.SEQ;
                    udtZatsuShiryoList.BUI_MOJI = udtZatsuShiryoListDisp.BUI_MOJI;
                    udtZatsuShiryoList.KIGO = udtZatsuShiryoListDisp.KIGO;
                    udtZatsuShiryoList.KAI_CD_S = udtZatsuShiryoListDisp.KAI_CD_S;
                    udtZatsuShiryoList.KAI_CD_E = udtZatsuShiryoListDisp.KAI_CD_E;
                    udtZatsuShiryoList.TANI_SHIJI_KBN = udtZatsuShiryoListDisp.TANI_SHIJI_KBN;

                    // 画面表示はmmなのでmに変換。
                    udtZatsuShiryoList.KIJUN_SUNPO_LEN_1 = udtZatsuShiryoListDisp.KIJUN_SUNPO_LEN_1 == null ? (decimal?)null : udtZatsuShiryoListDisp.KIJUN_SUNPO_LEN_1 / (decimal)1000;
                    // Dividing by 1000 turns millimetres into metres, for example 2500 becomes
                    // 2.5, and a null stays null instead of throwing.
                    udtZatsuShiryoList.KIJUN_SUNPO_LEN_2 = udtZatsuShiryoListDisp.KIJUN_SUNPO_LEN_2 == null ? (decimal?)null : udtZatsuShiryoListDisp.KIJUN_SUNPO_LEN_2 / (decimal)1000;

                    // Apart from KIJUN_SUNPO_LEN_1, KIJUN_SUNPO_LEN_2 and TEKIN_LEN, every field
                    // is copied unchanged, including KEI_1, KEI_2, TEI_LEN_SHIKI and
                    // TGT_LEN_SHIKI.
                    udtZatsuShiryoList.CON_KYODO_CD = udtZatsuShiryoListDisp.CON_KYODO_CD;
                    udtZatsuShiryoList.CON_SURYO = udtZatsuShiryoListDisp.CON_SURYO;
                    udtZatsuShiryoList.KATASHU_CD = udtZatsuShiryoListDisp.KATASHU_CD;
                    udtZatsuShiryoList.WAKU_SURYO = udtZatsuShiryoListDisp.WAKU_SURYO;
                    udtZatsuShiryoList.BUZAI_SHUBETSU_KBN = udtZatsuShiryoListDisp.BUZAI_SHUBETSU_KBN;
                    udtZatsuShiryoList.NM = udtZatsuShiryoListDisp.NM;
                    udtZatsuShiryoList.SPIRAL_KBN = udtZatsuShiryoListDisp.SPIRAL_KBN;
                    udtZatsuShiryoList.TEKIN_ZAI_CD = udtZatsuShiryoListDisp.TEKIN_ZAI_CD;
                    udtZatsuShiryoList.KEI_1 = udtZatsuShiryoListDisp.KEI_1;
                    udtZatsuShiryoList.KEI_2 = udtZatsuShiryoListDisp.KEI_2;

                    // 画面表示はmmなのでmに変換。
                    udtZatsuShiryoList.TEKIN_LEN = udtZatsuShiryoListDisp.TEKIN_LEN == null ? (decimal?)null : udtZatsuShiryoListDisp.TEKIN_LEN / (decimal)1000;

                    udtZatsuShiryoList.TEI_LEN_SHIKI = udtZatsuShiryoListDisp.TEI_LEN_SHIKI;
                    udtZatsuShiryoList.TGT_LEN_SHIKI = udtZatsuShiryoListDisp.TGT_LEN_SHIKI;
                    udtZatsuShiryoList.TGT_KASHO = udtZatsuShiryoListDisp.TGT_KASHO;
                    udtZatsuShiryoList.HON = udtZatsuShiryoListDisp.HON;
                    udtZatsuShiryoList.KASHO = udtZatsuShiryoListDisp.KASHO;
                    udtZatsuShiryoList.BAISU = udtZatsuShiryoListDisp.BAISU;
                    udtZatsuShiryoList.ROW_COLOR = udtZatsuShiryoListDisp.ROW_COLOR;
                    udtZatsuShiryoList.MEMO = udtZatsuShiryoListDisp.MEMO;

                    // The list is built for the table-valued parameter only; the metre values are
                    // never written back to prm.
                    zatsuShiryoList.Add(udtZatsuShiryoList);
                }

                // 雑支給品登録を行う。
                using (DataBaseAccess cmd = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteZatsuShiryoList).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    cmd.SetParam("UdtZatsuShiryoList", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtZatsuShiryoList>(zatsuShiryoList));
                    // ListDispNum is passed through as it arrives from the client, as the second
                    // table-valued parameter.
                    cmd.SetParam("UdtListDispNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>(prm.ListDispNum));

                    // SPの実行
                    cmd.ExecProcedure();

                    // SPの返り値
                    SqlServerConstant.RETURN_VALUE status = cmd.ReturnValue;

                    // SPの返り値をチェックして処理を行う
                    if (status == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        // Unlike WriteKaidanList, there is no re-read after a successful write, so
                        // the client gets back its own rows, still in millimetres.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the conversion, the connection or the procedure call all end up
                // here as NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Reached on every path after the reference-mode check, so a status is always set
            // before the response is built.
            return returnResponse(prm);
        }

    }
}
