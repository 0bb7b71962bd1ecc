/*
 * Serves the parapet list screen: the first read loads the parapet rows and four lookup lists in
 * parallel, the write sends the edited rows to a stored procedure and reloads them, and the second
 * read derives default values for a row from stored standards. Each read uses prm.Tabuken with
 * prm.TabukenDBConnection when Tabuken is set, otherwise prm.SelectedBuken with prm.DBConnection.
 * Every method reports its result through setStatus and hands the same prm back through
 * returnResponse. Callers therefore check the returned status rather than catching exceptions.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Windows;
using System.Linq;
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
  // メモ: [リファクタ] の手順を使用して、コード、svc、および config ファイルで同時にクラス名 "K120_ParapetList" を変更できます。
  public class K120_ParapetList : KRcServiceBase, IK120_ParapetList
  {
    /// <summary>
    /// Fills prm with the parapet rows and the lookup dictionaries for concrete strength, formwork
    /// type, part and level. Status is OK only when all five loads return non-null.
    /// </summary>
    public VmParapetList ReadParapetList(VmParapetList prm)
    {
      try
      {
        // This captured local is written by the first task and read only after WaitAll, so it
        // needs no lock.
        IEnumerable<UdtParapetList> parapetList = null;

        // The five loads are independent and each task assigns a different target, which lets them
        // run concurrently without sharing state.
        Task[] tasks = new Task[5];
        // Every task repeats the same choice of connection and name based on prm.Tabuken, so a
        // change to that rule must be made in all five.
        tasks[0] = Task.Factory.StartNew(() =>
        {
          // パラペット一覧情報取得
          if (prm.Tabuken == null)
          {
            parapetList = ExecReadProcedureUtility.ExecReadParapetList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          }
          else
          {
            parapetList = ExecReadProcedureUtility.ExecReadParapetList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
          }
        });

        tasks[1] = Task.Factory.StartNew(() =>
        {
          // コンクリート強度
          if (prm.Tabuken == null)
          {
            prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
          }
          else
          {
            prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
          }
        });

        tasks[2] = Task.Factory.StartNew(() =>
        {
          // 型枠種別
          if (prm.Tabuken == null)
          {
            prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
          }
          else
          {
            prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
          }
        });

        tasks[3] = Task.Factory.StartNew(() =>
        {
          // 部位
          if (prm.Tabuken == null)
          {
            prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          }
          else
          {
            prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
          }
        });

        tasks[4] = Task.Factory.StartNew(() =>
        {
          // 回
          if (prm.Tabuken == null)
          {
            prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "0");
          }
          else
          {
            prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "0");
          }
        });
        // If any task throws, WaitAll waits for all of them and then raises an AggregateException,
        // which the catch turns into NG.
        Task.WaitAll(tasks);

        // A null from any loader is treated as failure of the whole read. An empty list is still
        // non-null and counts as success.
        if ((parapetList != null) && (prm.DicConKyodoCmbItem != null) && (prm.DicKatawakuCmbItem != null)
          && (prm.DicBuiCmbItem != null) && (prm.DicKaiCmbItem != null))
        {
          // パラペット情報パラメータの詳細編集部分にオブジェクトを格納
          prm.ParapetListEdit = new ObservableCollection<UdtParapetList>(parapetList);

          setStatus(STATUS_OK_NG.STATUS_OK);
        }
        else
        {
          setStatus(STATUS_OK_NG.STATUS_NG);
        }
      }
      catch (Exception e)
      {
        // Any exception, including one wrapped by WaitAll, ends as NG. The exception itself is not
        // passed on to the caller.
        setStatus(STATUS_OK_NG.STATUS_NG);
      }

      // Viewへ返す
      return returnResponse(prm);
    }

    /// <summary>
    /// Saves the edited parapet rows and display numbers, then replaces prm.ParapetList with a
    /// fresh read so the caller sees what the procedure stored.
    /// </summary>
    public WsParapetListInf WriteParapetList(WsParapetListInf prm)
    {
      // In reference mode nothing is written, and OK is returned with prm unchanged.
      if (prm.DBConnection.IsReferenceModeServer)
      {
        setStatus(STATUS_OK_NG.STATUS_OK);
        return returnResponse(prm);
      }

      bool flg = false;
      IEnumerable<UdtParapetList> parapetList = null;

      try
      {

        #region パラペット情報書込

        // The access object is built from the method name, the connection's credentials and the
        // selected property's name. The using block disposes it before the reload runs.
        using (DataBaseAccess dataBaseAccess = getDataBaseAccess(nameof(WriteParapetList),
          prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
        {
          // Both lists go to the procedure as structured table-valued parameters converted by
          // List2DataTable, so the parameter names must match the procedure's.
          dataBaseAccess.SetParam("UdtParapetList", SqlDbType.Structured, prm.ParapetList.List2DataTable());
          dataBaseAccess.SetParam("UdtListDispNum", SqlDbType.Structured, prm.ListDispNum.List2DataTable());
          dataBaseAccess.ExecProcedure();
          // Any return value other than NORMAL leaves flg false and gives NG without a reload.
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
          // パラペット情報再取得
          parapetList = ExecReadProcedureUtility.ExecReadParapetList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          // If the reload returns null, the status is NG even though the procedure reported
          // NORMAL, and prm keeps the rows the client sent.
          if (parapetList != null)
          {
            // パラペット情報パラメータを作成した情報で更新
            prm.ParapetList = parapetList;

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
        setStatus(STATUS_OK_NG.STATUS_NG);
      }

      // Viewへ返す
      return returnResponse(prm);
    }

    /// <summary>
    /// Fills prm.KijunParapetList for the selected row. It takes the concrete strength of the row's
    /// level from the level standards, and builds two anchorage-length formula strings from the
    /// miscellaneous standards; both sets of standards are loaded in parallel.
    /// </summary>
    public VmParapetList ReadParapetListKijun(VmParapetList prm)
    {
      try
      {

        Task[] tasks = new Task[2];
        IEnumerable<UdtKaiKijun> retKaiKijun = null;
        IEnumerable<UdtZatsuKijun> retZatsuKijun = null;
        tasks[0] = Task.Factory.StartNew(() =>
        {
          // 回基準の取得
          if (prm.Tabuken == null)
          {
            retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
          }
          else
          {
            retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
          }
        });

        tasks[1] = Task.Factory.StartNew(() =>
        {
          // 雑基準の取得
          if (prm.Tabuken == null)
          {
            retZatsuKijun = ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
          }
          else
          {
            retZatsuKijun = ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, null);
          }
        });

        Task.WaitAll(tasks);

        if ((retKaiKijun != null) && (retZatsuKijun != null))
        {
          // Keeps only the standards whose level code equals the selected row's KAI_CD_S. With no
          // match, CON_KYODO_CD keeps whatever value it already had.
          retKaiKijun = retKaiKijun.Where(x => x.SUICHOKU_KAI_CD == prm.SelectParapetList.KAI_CD_S);
          if (retKaiKijun.Count() > 0)
          {
            // 選択行の回に対応するコンクリート強度を設定する
            prm.KijunParapetList.CON_KYODO_CD = retKaiKijun.First().SUICHOKU_KAI_CON_KYODO_CD;
          }

          // 雑基準から立筋定着長の式を作成する
          UdtZatsuKijun retKijun = new UdtZatsuKijun();
          // Only the first record of the miscellaneous standards is used to build the formulas.
          retKijun = retZatsuKijun.Select(x => x).FirstOrDefault();

          // The type selects the formula. Type 1 prefixes L to the symbol, and type 2 appends D to
          // the multiple, so 40 gives "40D". Type 3 multiplies the length by 1000, so 0.5 gives
          // "500". Any other type leaves an empty string.
          if (retKijun.TATEKIN_TEI_TYPE == 1)
          {
            // 記号
            prm.KijunParapetList.TATEKIN_TEI_LEN_SHIKI = "L" + retKijun.TATEKIN_TEI_KIGO;

          }
          else if (retKijun.TATEKIN_TEI_TYPE == 2)
          {
            // 倍数
            prm.KijunParapetList.TATEKIN_TEI_LEN_SHIKI = retKijun.TATEKIN_TEI_KBAI + "D";

          }
          else if (retKijun.TATEKIN_TEI_TYPE == 3)
          {
            // 設定値

            // 単位に注意
            prm.KijunParapetList.TATEKIN_TEI_LEN_SHIKI = (retKijun.TATEKIN_TEI_LEN_METER * 1000).ToString();
          }
          else
          {
            prm.KijunParapetList.TATEKIN_TEI_LEN_SHIKI = "";
          }

          // The same type rule is applied to the AGO fields, with AGO_TATEKIN_TEI_LEN multiplied
          // by 1000 in case 3.
          if (retKijun.AGO_TATEKIN_TEI_TYPE == 1)
          {
            // 記号
            prm.KijunParapetList.AGO_TATEKIN_TEI_LEN_SHIKI = "L" + retKijun.AGO_TATEKIN_TEI_KIGO;

          }
          else if (retKijun.AGO_TATEKIN_TEI_TYPE == 2)
          {
            // 倍数
            prm.KijunParapetList.AGO_TATEKIN_TEI_LEN_SHIKI = retKijun.AGO_TATEKIN_TEI_KBAI + "D";

          }
          else if (retKijun.AGO_TATEKIN_TEI_TYPE == 3)
          {
            // 設定値

            // 単位に注意
            prm.KijunParapetList.AGO_TATEKIN_TEI_LEN_SHIKI = (retKijun.AGO_TATEKIN_TEI_LEN * 1000).ToString();
          }
          else
          {
            prm.KijunParapetList.AGO_TATEKIN_TEI_LEN_SHIKI = "";
          }

          // OK is set whenever both loads are non-null, even if no level standard matched the
          // selected row.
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

  }
}
