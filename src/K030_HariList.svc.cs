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
using System.Linq;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    /// <summary>
    /// K030:梁リスト
    /// Each operation reports its result through setStatus and returns the same object it received
    /// by way of returnResponse.
    /// </summary>
    public class K030_HariList : KRcServiceBase, IK030_HariList
    {
        /// <summary>
        /// 梁リスト:リスト情報取得
        /// Loads the beam list and the seven selection lists for the selected project, or for
        /// Tabuken when it is set.
        /// </summary>
        public VmHariList ReadHariList(VmHariList prm)
        {
            try
            {
                IEnumerable<UdtHariList> ret = null;
                Task[] Tasks = new Task[8];

                // All eight reads run at once and share prm; each task writes a different member.
                // When Tabuken is set, every read goes to the other project's connection and name.
                Tasks[0] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        ret = ExecReadProcedureUtility.ExecReadHariList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadHariList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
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

                // Beams lie on a floor level, so the floors offered are the horizontal ones ("1"),
                // as for slabs.
                Tasks[4] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "1");
                    }
                    else
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "1");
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

                // WaitAll rethrows any task's exception as an AggregateException, and the catch
                // below reports NG.
                Task.WaitAll(Tasks);

                // A null from any of the eight reads marks the whole response NG, and HariListEdit
                // is then left untouched.
                if (ret != null && prm.DicConKyodoCmbItem != null && prm.DicKatawakuCmbItem != null && prm.DicBuiCmbItem != null && prm.DicKaiCmbItem != null && prm.DicZaishuCmbItem != null && prm.DicTekotsuZaishitsuCmbItem != null && prm.DicTekotsuZaishuCmbItem != null)
                {
                    prm.HariListEdit = new System.Collections.ObjectModel.ObservableCollection<UdtHariList>(ret);
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return (returnResponse(prm));
        }

        /// <summary>
        /// 梁リスト:情報更新処理
        /// Saves the edited beams and display count through WriteHariList, then returns the
        /// stored list.
        /// </summary>
        public WsHariListInf WriteHariList(WsHariListInf prm)
        {
            // A reference-mode server answers OK without calling the procedure, and HariList is
            // returned exactly as it was received.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return (returnResponse(prm));
            }
            // レスポンス用
            bool IsRet = false;
            IEnumerable<UdtHariList> retHariList = null;

            try
            {
                // DB接続情報取得
                using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WriteHariList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ格納
                    db.SetParam("UdtHariList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariList));
                    // The display count is sent in the same procedure call as the beams.
                    db.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ListDispNum));

                    db.ExecProcedure();

                    // Any return value other than NORMAL_END counts as a failed save, and the list
                    // is not read back.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        IsRet = true;
                    }
                }
                if (IsRet == true)
                {
                    // 梁情報取得
                    retHariList = ExecReadProcedureUtility.ExecReadHariList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // The save succeeded even when this read-back returns null, but the response
                    // still reports NG and HariList keeps the values the client sent.
                    if (retHariList != null)
                    {
                        prm.HariList = retHariList;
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
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return (returnResponse(prm));
        }

        /// <summary>
        /// 梁リスト:基準情報取得
        /// 梁リスト初期表示用基準値読み込み: the floor's concrete strength, and the stirrup, width
        /// stop and second-tier bar defaults of the beam criteria (foundation beams FG and FB take
        /// the KBARI_ values, other beams the IBARI_ values).
        /// </summary>
        /// <param name="prm">view model object</param>
        /// <returns>view model object</returns>
        public VmHariList ReadsHariListKijun(VmHariList prm)
        {
            try
            {
                // レスポンス用
                IEnumerable<UdtKaiKijun> retKaiKijun = null;
                IEnumerable<UdtHariKijun> retHariKijun = null;

                // These three reads share prm and each writes a different target. Tabuken chooses
                // which project's connection and name are used.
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
                        retHariKijun = ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    }
                    else
                    {
                        retHariKijun = ExecReadProcedureUtility.ExecReadHariKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, null);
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

                Task.WaitAll(Tasks);

                // The defaults are applied only when all three reads returned data.
                if (retKaiKijun != null && retHariKijun != null && prm.TekinKeiBetsuZaishu != null)
                {
                    // First() throws when the read returns an empty sequence; the catch below then
                    // turns that into NG.
                    UdtHariKijun kijun = retHariKijun.First();
                    string bui = (prm.SelectHariList.BUI_MOJI ?? string.Empty).Trim();
                    bool isKisoBari = bui == "FG" || bui == "FB";

                    prm.KijunHariList.GAI_GAISHU_ST_KEISHIKI_KBN = isKisoBari ? kijun.KBARI_GAI_ST_KEISHIKI_KBN : kijun.IBARI_GAI_ST_KEISHIKI_KBN;
                    prm.KijunHariList.GAI_GAISHU_ST_KEI = isKisoBari ? kijun.KBARI_GAI_ST_KEI : kijun.IBARI_GAI_ST_KEI;
                    prm.KijunHariList.GAI_GAISHU_ST_HON = isKisoBari ? kijun.KBARI_GAI_ST_HON : kijun.IBARI_GAI_ST_HON;
                    prm.KijunHariList.GAI_GAISHU_ST_PITCH = isKisoBari ? kijun.KBARI_GAI_ST_PITCH : kijun.IBARI_GAI_ST_PITCH;
                    prm.KijunHariList.GAI_GAISHU_ST_YOSETSU_KASHO = isKisoBari ? kijun.KBARI_GAI_ST_YOSETSU_KASHO : kijun.IBARI_GAI_ST_YOSETSU_KASHO;

                    prm.KijunHariList.CHUO_GAISHU_ST_KEISHIKI_KBN = isKisoBari ? kijun.KBARI_CHUO_ST_KEISHIKI_KBN : kijun.IBARI_CHUO_ST_KEISHIKI_KBN;
                    prm.KijunHariList.CHUO_GAISHU_ST_KEI = isKisoBari ? kijun.KBARI_CHUO_ST_KEI : kijun.IBARI_CHUO_ST_KEI;
                    prm.KijunHariList.CHUO_GAISHU_ST_HON = isKisoBari ? kijun.KBARI_CHUO_ST_HON : kijun.IBARI_CHUO_ST_HON;
                    prm.KijunHariList.CHUO_GAISHU_ST_PITCH = isKisoBari ? kijun.KBARI_CHUO_ST_PITCH : kijun.IBARI_CHUO_ST_PITCH;
                    prm.KijunHariList.CHUO_GAISHU_ST_YOSETSU_KASHO = isKisoBari ? kijun.KBARI_CHUO_ST_YOSETSU_KASHO : kijun.IBARI_CHUO_ST_YOSETSU_KASHO;

                    prm.KijunHariList.NAI_GAISHU_ST_KEISHIKI_KBN = isKisoBari ? kijun.KBARI_NAI_ST_KEISHIKI_KBN : kijun.IBARI_NAI_ST_KEISHIKI_KBN;
                    prm.KijunHariList.NAI_GAISHU_ST_KEI = isKisoBari ? kijun.KBARI_NAI_ST_KEI : kijun.IBARI_NAI_ST_KEI;
                    prm.KijunHariList.NAI_GAISHU_ST_HON = isKisoBari ? kijun.KBARI_NAI_ST_HON : kijun.IBARI_NAI_ST_HON;
                    prm.KijunHariList.NAI_GAISHU_ST_PITCH = isKisoBari ? kijun.KBARI_NAI_ST_PITCH : kijun.IBARI_NAI_ST_PITCH;
                    prm.KijunHariList.NAI_GAISHU_ST_YOSETSU_KASHO = isKisoBari ? kijun.KBARI_NAI_ST_YOSETSU_KASHO : kijun.IBARI_NAI_ST_YOSETSU_KASHO;

                    prm.KijunHariList.HABADOME_KEI = isKisoBari ? kijun.KBARI_HABADOME_KEI : kijun.IBARI_HABADOME_KEI;
                    prm.KijunHariList.HABADOME_PITCH = isKisoBari ? kijun.KBARI_HABADOME_PITCH : kijun.IBARI_HABADOME_PITCH;
                    prm.KijunHariList.NIDANUKE_KEI = isKisoBari ? kijun.KBARI_NIDANUKE_KEI : kijun.IBARI_NIDANUKE_KEI;
                    prm.KijunHariList.NIDANUKE_PITCH = isKisoBari ? kijun.KBARI_NIDANUKE_PITCH : kijun.IBARI_NIDANUKE_PITCH;

                    // 階情報に該当するコンクリート強度コードを格納 (beams match the horizontal floor)
                    retKaiKijun = retKaiKijun.Where(x => x.SUIHEI_KAI_CD == prm.SelectHariList.KAI_CD_S);
                    if (retKaiKijun.Count() > 0)
                    {
                        prm.KijunHariList.CON_KYODO_CD = retKaiKijun.First().SUIHEI_KAI_CON_KYODO_CD;
                    }

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return (returnResponse(prm));
        }
    }
}
