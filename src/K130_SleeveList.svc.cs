/*
 * Serves the sleeve list screen: the read loads the sleeve rows together with the material-type
 * and perimeter-name lookup lists in parallel, and the write passes the edited rows to a stored
 * procedure and then reloads them. Reads use prm.Tabuken and its connection when Tabuken is set,
 * otherwise the selected property and prm.DBConnection. The write always uses the selected
 * property. In every path the status is set through setStatus and prm is returned through
 * returnResponse.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Windows;
using System.Collections.ObjectModel;
using System.Data;
using System.Threading.Tasks;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using static K_RC_COMMON_LIB.Constant.ServiceStatusConstant;
using static SYMETEC_SERVER_LIB.Constant.SqlServerConstant;

namespace K_RC_SERVER
{
  // メモ: [リファクタ] の手順を使用して、コード、svc、および config ファイルで同時にクラス名 "K130_SleeveList" を変更できます。
  public class K130_SleeveList : KRcServiceBase, IK130_SleeveList
  {
    /// <summary>
    /// Status is OK only when the rows and both dictionaries come back non-null. An empty row list
    /// still counts as success.
    /// </summary>
    public VmSleeveList ReadSleeveList(VmSleeveList prm)
    {
      try
      {
        IEnumerable<UdtSleeveList> sleeveList = null;

        // The three loads are independent and each assigns a different target, so they run
        // concurrently and are joined at WaitAll.
        Task[] tasks = new Task[3];
        tasks[0] = Task.Factory.StartNew(() =>
        {
          // スリーブ一覧情報取得
          if (prm.Tabuken == null)
          {
            sleeveList = ExecReadProcedureUtility.ExecReadSleeveList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          }
          else
          {
            sleeveList = ExecReadProcedureUtility.ExecReadSleeveList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
          }
        });

        tasks[1] = Task.Factory.StartNew(() =>
        {
          // 材種
          if (prm.Tabuken == null)
          {
            prm.DicZaishuCmbItem = ComboBoxUtility.GetComboListTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
          }
          else
          {
            prm.DicZaishuCmbItem = ComboBoxUtility.GetComboListTekinZaishu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
          }
        });

        tasks[2] = Task.Factory.StartNew(() =>
        {
          // 外周部の検索
          if (prm.Tabuken == null)
          {
            prm.DicGaikoNmCmbItem = ComboBoxUtility.GetComboListGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          }
          else
          {
            prm.DicGaikoNmCmbItem = ComboBoxUtility.GetComboListGaikoNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
          }
        });

        // A failing task makes WaitAll throw an AggregateException, which the catch maps to NG.
        Task.WaitAll(tasks);

        if ((sleeveList != null) && (prm.DicZaishuCmbItem != null) && (prm.DicGaikoNmCmbItem != null))
        {
          // スリーブ一覧情報パラメータの詳細編集部分にオブジェクトを格納
          prm.SleeveListEdit = new ObservableCollection<UdtSleeveList>(sleeveList);

          setStatus(STATUS_OK_NG.STATUS_OK);
        }
        else
        {
          setStatus(STATUS_OK_NG.STATUS_NG);
        }
      }
      catch (Exception e)
      {
        setStatus(STATUS_OK_NG.STATUS_NG);
      }

      // Viewへ返す
      return returnResponse(prm);
    }

    /// <summary>
    /// Writes the edited sleeve rows and display numbers, then replaces prm.SleeveList with a fresh
    /// read so the client receives what was stored.
    /// </summary>
    public WsSleeveListInf WriteSleeveList(WsSleeveListInf prm)
    {
      // Reference mode skips the write and reports OK with prm unchanged.
      if (prm.DBConnection.IsReferenceModeServer)
      {
        setStatus(STATUS_OK_NG.STATUS_OK);
        return returnResponse(prm);
      }

      bool flg = false;
      IEnumerable<UdtSleeveList> sleeveList = null;

      try
      {

        #region スリーブ情報書込

        using (DataBaseAccess dataBaseAccess = getDataBaseAccess(nameof(WriteSleeveList),
          prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
        {
          // The rows and display numbers are sent as structured table-valued parameters built by
          // List2DataTable, and their names must match the procedure's parameters.
          dataBaseAccess.SetParam("UdtSleeveList", SqlDbType.Structured, prm.SleeveList.List2DataTable());
          dataBaseAccess.SetParam("UdtListDispNum", SqlDbType.Structured, prm.ListDispNum.List2DataTable());
          dataBaseAccess.ExecProcedure();
          // Only NORMAL leads to the reload; any other return value gives NG.
          RETURN_VALUE ret = dataBaseAccess.ReturnValue;

          if (ret == RETURN_VALUE.NORMAL)
          {
            flg = true;
          }
        }

        #endregion

        // 再度読込
        if (flg)
        {
          // スリーブ再取得
          sleeveList = ExecReadProcedureUtility.ExecReadSleeveList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          // A null reload gives NG even after the procedure reported NORMAL, and prm keeps the
          // rows the client sent.
          if (sleeveList != null)
          {
            // スリーブ情報パラメータを作成した情報で更新
            prm.SleeveList = sleeveList;

            setStatus(STATUS_OK_NG.STATUS_OK);
          }
          else
          {
            setStatus(STATUS_OK_NG.STATUS_NG);
          }
        }
        else
        {
          setStatus(STATUS_OK_NG.STATUS_NG);
        }
      }
      catch (Exception e)
      {
        // Exceptions from either the write or the reload end as NG, and the caller learns nothing
        // beyond the status.
        setStatus(STATUS_OK_NG.STATUS_NG);
      }

      // Viewへ返す
      return returnResponse(prm);
    }
  }
}
