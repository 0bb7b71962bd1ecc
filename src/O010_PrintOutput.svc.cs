using System;
using System.Collections.Generic;
using System.Data;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Base;


namespace K_RC_SERVER
{
    /// <summary>
    /// Service Parts for Generating Output Print Data
    /// </summary>
    public class O010_PrintOutput : K_RC_SERVER.Base.KRcServiceBase, IO010_PrintOutput
    {
        #region 物件概要 Print Output
		/// <summary>
		/// Obtaining Print Output Data for Building Outline
		/// 物件概要 印刷出力データ取得処理
		/// </summary>
		/// <param Name="prm">WsBukenGaiyoChohyoData Web Service Data Object 引数:物件概要帳票 Webサービスデータオブジェクト </param>
		/// <returns>WsBukenGaiyoChohyoData Web Service Data Object 戻り値:物件概要帳票 Webサービスデータオブジェクト </returns>
		public WsBukenGaiyoChohyoData GetBukenGaiyoChohyoData(WsBukenGaiyoChohyoData prm) {

			// The result object is created before the try block, so the catch path still has an
			// object to return. After a failure, the fields read before the failing step keep
			// their data and the later fields stay at their defaults.
			WsBukenGaiyoChohyoData outPrm = new WsBukenGaiyoChohyoData();

			try {
				// Obtaining Building Outline Data 物件概要データの取得
				if (null == (outPrm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					// A null from a read is treated as failure and stops the sequence. Reads are
					// done in the order shown, so later fields are never filled once an earlier
					// one fails.
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Rebar Material Data 鉄筋材種データの取得
				if (null == (outPrm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Concrete Strength Data コンクリート強度データの取得
				if (null == (outPrm.ConKyodo = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Formwork Type Data 型枠種別データの取得
				if (null == (outPrm.KatawakuShubetsu = ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Wire Material Data Wire資材データの取得
				if (null == (outPrm.WireZaishu = ExecReadProcedureUtility.ExecReadWireZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Welding Material Data 溶接資材データの取得
				if (null == (outPrm.YosetsuZaishu = ExecReadProcedureUtility.ExecReadYosetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining TaniJuryo Data TaniJuryoデータの取得
				if (null == (outPrm.TaniJuryo = ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Hook Data フックデータの取得
				if (null == (outPrm.Fook = ExecReadProcedureUtility.ExecReadFook(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining LossRt Data LossRtデータの取得
				if (null == (outPrm.LossRt = ExecReadProcedureUtility.ExecReadLossRt(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Anchorage Table Data 定着表データの取得
				if (null == (outPrm.TeiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Rebar Material by Diameter Data 鉄筋径別材種データの取得
				if (null == (outPrm.TekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining General Rules Data 通則データの取得
				if (null == (outPrm.Tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

			} catch (Exception e) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			// This return is reached both after full success and after an exception was caught.
			// The status, not the presence of the object, tells the caller which case occurred.
			return base.returnResponse(outPrm);
		}
		#endregion
		#region エラーリスト一覧表 Error List List
		/// <summary>
		/// Obtaining Error List Data
		/// エラーリスト一覧表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsErrorListChohyoData Web Service Data Object 引数:エラーリスト一覧表 Webサービスデータオブジェクト </param>
		/// <returns>WsErrorListChohyoData Web Service Data Object 戻り値:エラーリスト一覧表 Webサービスデータオブジェクト </returns>
		public WsErrorListChohyoData GetErrorListChohyoData(WsErrorListChohyoData prm) {

			WsErrorListChohyoData outPrm = new WsErrorListChohyoData();

			try {
				// Obtaining Error List Data エラーリスト一覧表 データ取得処理
				if (null == (outPrm.ErrorList = ExecReadProcedureUtility.ExecReadErrorList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception e) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);

		}

		#endregion
		#region 部位別基準リスト
		/// <summary>
		/// Obtaining Standard for Each Part List Data
		/// 部位別基準リスト データ取得処理
		/// </summary>
		/// <param Name="prm">WsBuibetsuKijunListData Web Service Data Object 引数:部位別基準リストWeb  サービスデータオブジェクト </param>
		/// <returns>WsBuibetsuKijunListData Web Service Data Object 戻り値: 部位別基準リストWeb  サービスデータオブジェクト </returns>
		public WsBuibetsuKijunListData GetBuibetukijunListChohyoData(WsBuibetsuKijunListData prm) {

			WsBuibetsuKijunListData outPrm = new WsBuibetsuKijunListData();

			try {
				// Obtaining Foundation Standard Data 基礎基準データの取得
				if (null == (outPrm.KisoKijun = ExecReadProcedureUtility.ExecReadKisoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					// The standard lists are read in a fixed order, and the first null stops the
					// call, leaving every later standard unset.
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Column Standard Data 柱基準データの取得
				if (null == (outPrm.HasiraKijun = ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Beam Standard Data 梁基準データの取得
				if (null == (outPrm.HariKijun = ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Floor Standard Data スラブ基準データの取得
				if (null == (outPrm.YukaKijun = ExecReadProcedureUtility.ExecReadYukaKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Wall Standard Data 壁基準データの取得
				if (null == (outPrm.KabeKijun = ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Staircase Standard Data 階段基準データの取得
				if (null == (outPrm.KaidanKijun = ExecReadProcedureUtility.ExecReadKaidanKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Zatsu Standard Data 雑基準データの取得
				if (null == (outPrm.ZatsuKijun = ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining BuiKeiTgtConf Data BuiKeiTgtConfデータの取得
				if (null == (outPrm.BuiKeiTgtConf = ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// Obtaining Void Standard Data 開口基準データの取得
				if (null == (outPrm.VoidKijun = ExecReadProcedureUtility.ExecReadVoidKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

			} catch (Exception e) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 記号チェック一覧表
		/// <summary>
		/// Obtaining Mark Check List Data
		/// 記号チェック一覧表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKigoCheckListChohyoData Web Service Data Object 記号チェック一覧表 Webサービスデータオブジェクト </param>
		/// <returns>WsKigoCheckListChohyoData Web Service Data Object 記号チェック一覧表 Webサービスデータオブジェクト </returns>
		public WsKigoCheckListChohyoData GetKigoCheckChohyoData(WsKigoCheckListChohyoData prm) {

			WsKigoCheckListChohyoData outPrm = new WsKigoCheckListChohyoData();

			try {
								// Obtaining Mark Check List Data 記号チェック一覧表の取得
				if (null == (outPrm.KigoCheckListChohyoData = ExecReadProcedureUtility.ExecReadPrintKigoCheck(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}

			} catch (Exception e) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 断面リスト一覧表
		/// <summary>
		/// Obtaining Section List Data
		/// 断面リスト一覧表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsDanmenListChohyoData Web Service Data Object 引数:断面リスト一覧表 Webサービスデータオブジェクト </param>
		/// <returns>WsDanmenListChohyoData Web Service Data Object 戻り値:断面リスト一覧表 Webサービスデータオブジェクト </returns>
		public WsDanmenListChohyoData GetDanmenListChohyoData(WsDanmenListChohyoData prm) {

			WsDanmenListChohyoData outPrm = new WsDanmenListChohyoData();

			try {
				
				//Obtaining Independent Foundation List Data 独立基礎リストデータの取得
				if (null ==(outPrm.dokuritsuKisoListDataIchiran	= ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					// The section lists are read in a fixed order, and the first null stops the
					// call, leaving every later list unset.
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Continuous Basic List Data 連続基礎リストデータの取得
				if (null ==(outPrm.renzokuKisoListDataIchiran	= ExecReadProcedureUtility.ExecReadRenzokuKisoList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Pillar List Data 柱リストデータの取得
				if (null ==(outPrm.hashiraListDataIchiran	= ExecReadProcedureUtility.ExecReadHashiraList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Beam List Data 梁リストデータの取得
				if (null ==(outPrm.hariListDataIchiran	= ExecReadProcedureUtility.ExecReadHariList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Sleeve List Data スリーブリストデータの取得
				if (null ==(outPrm.sleeveListDataIchiran	= ExecReadProcedureUtility.ExecReadSleeveList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Floor List Data スラブリストデータの取得
				if (null ==(outPrm.yukaListDataIchiran	= ExecReadProcedureUtility.ExecReadYukaList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Void List Data 開口リストデータの取得
				if (null ==(outPrm.voidListDataIchiran	= ExecReadProcedureUtility.ExecReadVoidList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Wall List Data 壁リストデータの取得
				if (null ==(outPrm.kabeListDataIchiran	= ExecReadProcedureUtility.ExecReadKabeList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Basement Wall List Data 地下壁リストデータの取得
				if (null ==(outPrm.chikakabeListDataIchiran	= ExecReadProcedureUtility.ExecReadChikakabeList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Fittings List Data 建具リストデータの取得
				if (null ==(outPrm.tateguListDataIchiran	= ExecReadProcedureUtility.ExecReadTateguList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Staircase List Data 階段リストデータの取得
				if (null ==(outPrm.kaidanListDataIchiran	= ExecReadProcedureUtility.ExecReadKaidanList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				//Obtaining Parapet List Data パラペットリストデータの取得
				if (null ==(outPrm.parapetListDataIchiran	= ExecReadProcedureUtility.ExecReadParapetList(this,prm.DBConnection,prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}
				
				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

			} catch (Exception e) {
				
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);		
		}
		#endregion
		#region 部位別集計表
		/// <summary>
		/// Obtaining Total by Part Data
		/// 部位別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsBuibetsuShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsBuibetsuShukeiChohyoData Web Service Data Object</returns>
		public WsBuibetsuShukeiChohyoData GetBuibetuShukeChohyoData(WsBuibetsuShukeiChohyoData prm) {

			WsBuibetsuShukeiChohyoData outPrm = new WsBuibetsuShukeiChohyoData();

			try {
				// The project's PrintConf is passed to the read, so the returned report depends on
				// the caller's current print settings, not on the settings stored in the database.
				if (null == (outPrm.BuiShukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintBuibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 部位別比較表
		/// <summary>
		/// Obtaining Comparison by Part Data
		/// 部位別比較表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsBuibetsuHikakuChohyoData Web Service Data Object</param>
		/// <returns>WsBuibetsuHikakuChohyoData Web Service Data Object</returns>
		public WsBuibetsuHikakuChohyoData GetBuibetuHikakuChohyoData(WsBuibetsuHikakuChohyoData prm) {

			WsBuibetsuHikakuChohyoData outPrm = new WsBuibetsuHikakuChohyoData();

			try {
				// As in the other report reads, a null result alone marks failure. An empty but
				// non-null result counts as OK.
				if (null == (outPrm.buibetsuHikakuChohyoData = ExecReadProcedureUtility.ExecReadPrintBuibetuHikaku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 階別集計表
		/// <summary>
		/// Obtaining Total by Floor Data
		/// 階別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKaibetsuShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsKaibetsuShukeiChohyoData Web Service Data Object</returns>
		public WsKaibetsuShukeiChohyoData GetKaibetuShukeChohyoData(WsKaibetsuShukeiChohyoData prm) {

			WsKaibetsuShukeiChohyoData outPrm = new WsKaibetsuShukeiChohyoData();

			try {
				// PrintConf from the request shapes the by-floor total. Passing settings different
				// from the stored ones gives a different report.
				if (null == (outPrm.KaibetsuShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintKaibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 階別比較表
		/// <summary>
		/// Obtaining Comparison by Floor Data
		/// 階別比較表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKaibetsuHikakuChohyoData Web Service Data Object</param>
		/// <returns>WsKaibetsuHikakuChohyoData Web Service Data Object</returns>
		public WsKaibetsuHikakuChohyoData GetKaibetsuHikakuChohyoData(WsKaibetsuHikakuChohyoData prm) {

			WsKaibetsuHikakuChohyoData outPrm = new WsKaibetsuHikakuChohyoData();

			try {
				// A null result gives NG. The outPrm field is still assigned null, so the returned
				// object carries no comparison data.
				if (null == (outPrm.KaiHikakuChohyoData = ExecReadProcedureUtility.ExecReadPrintKaibetsuHikaku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 部位階別集計表
		/// <summary>
		/// Obtaining Total by Part and Floor Data
		/// 部位階別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsBuikaishukeiChohyoData Web Service Data Object</param>
		/// <returns>WsBuikaishukeiChohyoData Web Service Data Object</returns>
		public WsBuikaishukeiChohyoData GetBuikaishukeiChohyoData(WsBuikaishukeiChohyoData prm) {

			WsBuikaishukeiChohyoData outPrm = new WsBuikaishukeiChohyoData();

			// This read runs with the same inputs as the other total reports: connection, project
			// name and print settings.
			if (null == (outPrm.BuiKaibetsuShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintBuiKaibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
				// If error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			else {
				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 階部位別集計表
		/// <summary>
		/// Obtaining Total by Floor and Part Data
		/// 階部位別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKaibuishukeiChohyoData Web Service Data Object</param>
		/// <returns>WsKaibuishukeiChohyoData Web Service Data Object</returns>
		public WsKaibuishukeiChohyoData GetKaibuishukeiChohyoData(WsKaibuishukeiChohyoData prm) {

			WsKaibuishukeiChohyoData outPrm = new WsKaibuishukeiChohyoData();

			try {
				// The floor-and-part total uses the same null-means-failure rule as the
				// part-and-floor total above.
				if (null == (outPrm.KaibuishukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintKaiBuibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 定着プレート計算書
		/// <summary>
		/// Obtaining Anchor Plate Calculation Data
		/// 定着プレート計算書 データ取得処理
		/// </summary>
		/// <param Name="prm">WsTeichakuplateCalcChohyoData Web Service Data Object</param>
		/// <returns>WsTeichakuplateCalcChohyoData Web Service Data Object</returns>
		public WsTeichakuplateCalcChohyoData GetTeichakuplateCalcChohyoData(WsTeichakuplateCalcChohyoData prm) {

			WsTeichakuplateCalcChohyoData outPrm = new WsTeichakuplateCalcChohyoData();

			try {
				// The anchor plate calculation data depends on the print settings passed in with
				// the request.
				if (null == (outPrm.TeichakuplateCalcChohyoData = ExecReadProcedureUtility.ExecReadPrintTeichakuPlateKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 定着プレート集計表
		/// <summary>
		/// Obtaining Anchor Plate Total Data
		/// 定着プレート集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsTeichakuplateShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsTeichakuplateShukeiChohyoData Web Service Data Object</returns>
		public WsTeichakuplateShukeiChohyoData GetTeichakuplateShukeiChohyoData(WsTeichakuplateShukeiChohyoData prm) {

			WsTeichakuplateShukeiChohyoData outPrm = new WsTeichakuplateShukeiChohyoData();

			try {
				// The anchor plate total is read separately from the calculation sheet, so one can
				// succeed while the other fails.
				if (null == (outPrm.TeichakuPlateShukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintTeichakuPlateShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region PC集計表
		/// <summary>
		/// Obtaining PC Total Data
		/// PC集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsPcShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsPcShukeiChohyoData Web Service Data Object</returns>
		public WsPcShukeiChohyoData GetPcShukeiChohyoData(WsPcShukeiChohyoData prm) {

			WsPcShukeiChohyoData outPrm = new WsPcShukeiChohyoData();

			try {
				// The PC total follows the same OK/NG rule: only a non-null result is OK.
				if (null == (outPrm.PcShukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintPCShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 総合構造比率集計表
		/// <summary>
		/// Obtaining Overall Structure Ratio Total Data
		/// 総合構造比率集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsSogokozoRatioshukeiChohyoData Web Service Data Object</param>
		/// <returns>WsSogokozoRatioshukeiChohyoData Web Service Data Object</returns>
		public WsSogokozoRatioshukeiChohyoData GetSogokozoRatioshukeiChohyoData(WsSogokozoRatioshukeiChohyoData prm) {

			WsSogokozoRatioshukeiChohyoData outPrm = new WsSogokozoRatioshukeiChohyoData();

			try {
				// The overall ratio total is read with the request's print settings.
				if (null == (outPrm.SogokozoRatioshukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintSogokozoRatioshukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 階別総合構造比率集計表
		/// <summary>
		/// Obtaining Overall Structure Ratio Total by Floor Data
		/// 階別総合構造比率集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKaiSogokozoRatioshukeiChohyoData Web Service Data Object</param>
		/// <returns>WsKaiSogokozoRatioshukeiChohyoData Web Service Data Object</returns>
		public WsKaiSogokozoRatioshukeiChohyoData GetKaiSogokozoRatioshukeiChohyoData(WsKaiSogokozoRatioshukeiChohyoData prm) {

			WsKaiSogokozoRatioshukeiChohyoData outPrm = new WsKaiSogokozoRatioshukeiChohyoData();

			try {
				// The by-floor variant of the ratio total has its own procedure read and its own
				// status.
				if (null == (outPrm.KaiSogokozoRatioshukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintKaiSogokozoRatioshukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region PC総合構造比率集計表
		/// <summary>
		/// Obtaining PC Overall Structure Ratio Total Data
		/// PC総合構造比率集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsPcSogokozoRatioshukeiChohyoData Web Service Data Object</param>
		/// <returns>WsPcSogokozoRatioshukeiChohyoData Web Service Data Object</returns>
		public WsPcSogokozoRatioshukeiChohyoData GetPcSogokozoRatioshukeiChohyoData(WsPcSogokozoRatioshukeiChohyoData prm) {

			WsPcSogokozoRatioshukeiChohyoData outPrm = new WsPcSogokozoRatioshukeiChohyoData();

			try {
				// The PC ratio total is read independently of the non-PC ratio total.
				if (null == (outPrm.PcSogokozoRatioshukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintPcSogokozoRatioshukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region RC躯体材料別集計表
		/// <summary>
		/// Obtaining RC Frame Total by Material Data
		/// RC躯体材料別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsRcKutaizairyoShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsRcKutaizairyoShukeiChohyoData Web Service Data Object</returns>
		public WsRcKutaizairyoShukeiChohyoData GetRcKutaizairyoShukeiChohyoData(WsRcKutaizairyoShukeiChohyoData prm) {

			WsRcKutaizairyoShukeiChohyoData outPrm = new WsRcKutaizairyoShukeiChohyoData();

			try {
				// The frame-by-material total is selected by the project name and the print
				// settings.
				if (null == (outPrm.RcKutaizairyoShukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintRCKutaizairyobetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 部位別集計表(定尺)
		/// <summary>
		/// Obtaining Total by Part Data (Standard Length)
		/// 部位別集計表(定尺) データ取得処理
		/// </summary>
		/// <param Name="prm">WsBuibetsuShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsBuibetsuShukeiChohyoData Web Service Data Object</returns>
		public WsBuibetsuShukeiChohyoData GetBuibetsushukeiTeijakuChohyoData(WsBuibetsuShukeiChohyoData prm) {

			WsBuibetsuShukeiChohyoData outPrm = new WsBuibetsuShukeiChohyoData();

			try {
				// This standard-length variant fills the same BuiShukeiChohyoData field as
				// GetBuibetuShukeChohyoData but uses a different read, so the client interprets
				// the field by which method it called.
				if (null == (outPrm.BuiShukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintBuibetsuShukeiTeijaku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 階別集計表(定尺)
		/// <summary>
		/// Obtaining Total by Floor Data (Standard Length)
		/// 階別集計表(定尺) データ取得処理
		/// </summary>
		/// <param Name="prm">WsKaibetsuShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsKaibetsuShukeiChohyoData Web Service Data Object</returns>
		public WsKaibetsuShukeiChohyoData GetKaishukeiTeijakuChohyoData(WsKaibetsuShukeiChohyoData prm) {

			WsKaibetsuShukeiChohyoData outPrm = new WsKaibetsuShukeiChohyoData();

			try {
				// This fills the same field as GetKaibetuShukeChohyoData, using the
				// standard-length read.
				if (null == (outPrm.KaibetsuShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintKaibetsuShukeiTeijaku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 部位階別集計表(定尺)
		/// <summary>
		/// Obtaining Total by Part and Floor Data (Standard Length)
		/// 部位階別集計表(定尺) データ取得処理
		/// </summary>
		/// <param Name="prm">WsBuikaishukeiChohyoData Web Service Data Object</param>
		/// <returns>WsBuikaishukeiChohyoData Web Service Data Object</returns>
		public WsBuikaishukeiChohyoData GetBuikaishukeiTeijakuChohyoData(WsBuikaishukeiChohyoData prm) {

			WsBuikaishukeiChohyoData outPrm = new WsBuikaishukeiChohyoData();

			try {
				// This fills the same field as GetBuikaishukeiChohyoData, using the
				// standard-length read.
				if (null == (outPrm.BuiKaibetsuShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintBuikaishukeiTeijaku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 定尺集計表
		/// <summary>
		/// Obtaining Standard Length Total Data
		/// 定尺集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsTeijakuShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsTeijakuShukeiChohyoData Web Service Data Object</returns>
		public WsTeijakuShukeiChohyoData GetTeijakuShukeiChohyoData(WsTeijakuShukeiChohyoData prm) {

			WsTeijakuShukeiChohyoData outPrm = new WsTeijakuShukeiChohyoData();

			try {
				// Only a non-null result counts as success.
				if (null == (outPrm.TeijakuShukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintTeijakuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region グラウト
		/// <summary>
		/// Obtaining Grout Data
		/// グラウト データ取得処理
		/// </summary>
		/// <param Name="prm">WsGroutChohyoData Web Service Data Object</param>
		/// <returns>WsGroutChohyoData Web Service Data Object</returns>
		public WsGroutChohyoData GetGroutChohyoData(WsGroutChohyoData prm) {

			WsGroutChohyoData outPrm = new WsGroutChohyoData();

			try {
				// The grout report read follows the same null-means-NG rule.
				if (null == (outPrm.GroutChohyoData = ExecReadProcedureUtility.ExecReadPrintGrout(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region PC柱定着明細
		/// <summary>
		/// Obtaining PC Column Anchorage Detail Data
		/// PC柱定着明細 データ取得処理
		/// </summary>
		/// <param Name="prm">WsPchashirateichakuMeisaiChohyoData Web Service Data Object</param>
		/// <returns>WsPchashirateichakuMeisaiChohyoData Web Service Data Object</returns>
		public WsPchashirateichakuMeisaiChohyoData GetPchashirateichakuMeisaiChohyoData(WsPchashirateichakuMeisaiChohyoData prm) {

			WsPchashirateichakuMeisaiChohyoData outPrm = new WsPchashirateichakuMeisaiChohyoData();

			try {
				// The PC column anchorage detail is read with the request's print settings.
				if (null == (outPrm.PchashirateichakuMeisaiChohyoData = ExecReadProcedureUtility.ExecReadPrintPChashirateichakuMeisai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region Relay Joint
		/// <summary>
		/// Obtaining Relay Joint Data
		/// </summary>
		/// <param Name="prm">WsRelayJointChohyoData Web Service Data Object</param>
		/// <returns>WsRelayJointChohyoData Web Service Data Object</returns>
		public WsRelayJointChohyoData GetRelayJointChohyoData(WsRelayJointChohyoData prm) {

			WsRelayJointChohyoData outPrm = new WsRelayJointChohyoData();

			try {
				// The relay joint data is read with the request's print settings.
				if (null == (outPrm.RelayJointChohyoData = ExecReadProcedureUtility.ExecReadPrintRelayJoint(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 止め型枠
		/// <summary>
		/// Obtaining Stop Formwork Data
		/// 止め型枠 データ取得処理
		/// </summary>
		/// <param Name="prm">WsTomeKatawakuChohyoData Web Service Data Object</param>
		/// <returns>WsTomeKatawakuChohyoData Web Service Data Object</returns>
		public WsTomeKatawakuChohyoData GetTomeKatawakuChohyoData(WsTomeKatawakuChohyoData prm) {

			WsTomeKatawakuChohyoData outPrm = new WsTomeKatawakuChohyoData();

			try {
				// The stop formwork data is read with the request's print settings.
				if (null == (outPrm.TomeKatawakuChohyoData = ExecReadProcedureUtility.ExecReadPrintTomeKatawaku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region Proof List
		/// <summary>
		/// Obtaining the index data of the selected proof lists
		/// </summary>
		/// <param Name="prm">WsProofListOutputInf Web Service Data Object</param>
		/// <returns>WsProofListOutputInf Web Service Data Object, null on error</returns>
		public WsProofListOutputInf ReadProofList(WsProofListOutputInf prm) {

			// This object is returned only when every selected read succeeds. Every failure path
			// returns null instead of the partly filled object.
			WsProofListOutputInf outPrm = new WsProofListOutputInf();

			try {
				// Independent Foundation List 独立基礎リスト
				if (prm.SelectProofList.DokuritsuKisoList) {
					// A null index result for a selected list aborts the whole call, even when
					// other lists were already read successfully.
					if (null == (outPrm.DokuritsuKisoListIndex = ExecReadProcedureUtility.ExecReadDokuritsuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						// On failure the response body is null rather than a partial result, so
						// callers must check for null as well as for NG status.
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Continuous Foundation List 連続基礎リスト
				if (prm.SelectProofList.RenzokuKisoList) {
					if (null == (outPrm.RenzokuKisoListIndex = ExecReadProcedureUtility.ExecReadRenzokuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Column List 柱リスト
				if (prm.SelectProofList.HashiraList) {
					if (null == (outPrm.HashiraListIndex = ExecReadProcedureUtility.ExecReadHashiraListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Beam List 梁リスト
				if (prm.SelectProofList.HariList) {
					if (null == (outPrm.HariListIndex = ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Floor List 床リスト
				if (prm.SelectProofList.YukaList) {
					if (null == (outPrm.YukaListIndex = ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Void List 開口リスト
				if (prm.SelectProofList.VoidList) {
					if (null == (outPrm.VoidListIndex = ExecReadProcedureUtility.ExecReadVoidListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Wall List 壁リスト
				if (prm.SelectProofList.KabeList) {
					if (null == (outPrm.KabeListIndex = ExecReadProcedureUtility.ExecReadKabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Basement Wall List 地下壁リスト
				if (prm.SelectProofList.ChikakabeList) {
					if (null == (outPrm.ChikakabeListIndex = ExecReadProcedureUtility.ExecReadChikakabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Staircase List 階段リスト
				if (prm.SelectProofList.KaidanList) {
					if (null == (outPrm.KaidanListIndex = ExecReadProcedureUtility.ExecReadKaidanListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// Parapet List パラペットリスト
				if (prm.SelectProofList.ParapetList) {
					if (null == (outPrm.ParapetListIndex = ExecReadProcedureUtility.ExecReadParapetListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
						return base.returnResponse<WsProofListOutputInf>(null);
					}
				}

				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

			} catch {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				// Any exception during the selected reads also produces a null body with NG,
				// matching the explicit failure paths above.
				return base.returnResponse<WsProofListOutputInf>(null);
			}

			// Reached only when every selected list was read, or when no list was selected at all;
			// in the latter case the object is returned with all index fields unset and status OK.
			return base.returnResponse(outPrm);
		}
		#endregion
		#region 帳票出力データ
		/// <summary>
		/// Obtaining Report Output Setting Data
		/// 帳票出力データ取得処理
		/// </summary>
		/// <param Name="prm">VmPrintChohyo View Model</param>
		/// <returns>VmPrintChohyo View Model</returns>
		public VmPrintChohyo GetChohyoOutputData(VmPrintChohyo prm) {

			// The output carries the saved print settings together with the name lists needed to
			// show them.
			VmPrintChohyo outPrm = new VmPrintChohyo();

			try {
				// Obtaining Print Setting Data 印刷設定データの取得
				if (null == (outPrm.PrintConf = ExecReadProcedureUtility.ExecReadPrintConf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					// The print settings are read first. If they cannot be read, none of the
					// floor, exterior, frame category or part names are fetched.
					return base.returnResponse(outPrm);
				}

				// Obtaining Floor Standard Data 階基準データの取得
				if (null == (outPrm.KaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					// Reached only when the print settings were read successfully.
					return base.returnResponse(outPrm);
				}

				// Obtaining Exterior Name Data 外構名称データの取得
				if (null == (outPrm.GaikoNm = ExecReadProcedureUtility.ExecReadGaikoNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}

				// Obtaining Frame Category Name Data 躯体区分名称データの取得
				if (null == (outPrm.KutaiKbnNm = ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}

				// Obtaining Part Name Data 部位名称データの取得
				if (null == (outPrm.BuiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return base.returnResponse(outPrm);
				}

				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}

		/// <summary>
		/// Updating Report Output Setting Data
		/// 帳票出力設定 更新処理
		/// </summary>
		/// <param Name="prm">VmPrintChohyo View Model</param>
		public void SetChohyoOutputData(VmPrintChohyo prm) {

			// Nothing is written in reference mode 参照モードの場合は更新しない
			if (prm.DBConnection.IsReferenceModeServer) {
				// In reference mode the print settings are never written, yet the status is OK.
				// Clients therefore cannot tell a skipped save from a successful one by status
				// alone.
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				// The response is completed here because the method returns before reaching the
				// shared returnResponse at the end.
				base.returnResponse();
				return;
			}

			try {
				// The procedure name is taken from the name of the WritePrintConf type, so
				// renaming that type changes which procedure is called. The connection is opened
				// with the caller's instance, user and password and is disposed when the using
				// block ends, including when an exception is thrown.
				using (DataBaseAccess db = getDataBaseAccess(typeof(ProcedureConstant.WritePrintConf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null)) {
					// The structured parameter takes a table of rows. The single PrintConf object
					// is wrapped in a one-element list so it can be converted into a one-row
					// DataTable.
					IList<UdtPrintConf> printConfList = new List<UdtPrintConf>();
					printConfList.Add(prm.PrintConf);
					// The parameter name must match the table-valued parameter declared on the
					// procedure, and the DataTable columns must match its user-defined table type.
					db.SetParam("UdtPrintConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(printConfList));
					db.ExecProcedure();

					// Only the NORMAL return value counts as success. Any other return value from
					// the procedure gives NG even though no exception was thrown.
					if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
						// If the process is normal 処理が正常の場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
					}
					else {
						// If error occurred エラーが発生した場合
						this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					}
				}
			} catch {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			// Every path except reference mode ends here, whether the write succeeded, returned a
			// non-normal value or threw.
			base.returnResponse();
		}
		#endregion
		#region 雑資料リスト
		/// <summary>
		/// Obtaining Miscellaneous Material List Data
		/// 雑資料リスト データ取得処理
		/// </summary>
		/// <param Name="prm">WsZatsuShiryoListChohyoData Web Service Data Object</param>
		/// <returns>WsZatsuShiryoListChohyoData Web Service Data Object</returns>
		public WsZatsuShiryoListChohyoData GetZatsuShiryoListChohyoData(WsZatsuShiryoListChohyoData prm) {

			WsZatsuShiryoListChohyoData outPrm = new WsZatsuShiryoListChohyoData();

			try {
				// The second read runs only when the first returns non-null, because of the
				// else-if chain. When the first read fails, ZatsuShiryoTekinMeisai is left unset.
				if (null == (outPrm.ZatsuShiryoKeisan = ExecReadProcedureUtility.ExecReadZatsuShiryoKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else if (null == (outPrm.ZatsuShiryoTekinMeisai = ExecReadProcedureUtility.ExecReadZatsuShiryoTekinMeisai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 床資料リスト
		/// <summary>
		/// Obtaining Floor Material List Data
		/// 床資料リスト データ取得処理
		/// </summary>
		/// <param Name="prm">WsYukaShiryoListChohyoData Web Service Data Object</param>
		/// <returns>WsYukaShiryoListChohyoData Web Service Data Object</returns>
		public WsYukaShiryoListChohyoData GetYukaShiryoListChohyoData(WsYukaShiryoListChohyoData prm) {

			WsYukaShiryoListChohyoData outPrm = new WsYukaShiryoListChohyoData();

			try {
				// The same chain applies here: YukaShiryoTekinMeisai is read only after
				// YukaShiryoKeisan succeeds, and stays unset otherwise.
				if (null == (outPrm.YukaShiryoKeisan = ExecReadProcedureUtility.ExecReadYukaShiryoKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else if (null == (outPrm.YukaShiryoTekinMeisai = ExecReadProcedureUtility.ExecReadYukaShiryoTekinMeisai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 鉄骨大集計表
		/// <summary>
		/// Obtaining Steel Grand Total Data
		/// 鉄骨大集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsDaiShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsDaiShukeiChohyoData Web Service Data Object</returns>
		public WsDaiShukeiChohyoData GetTekotsuDaiShukeiChohyoData(WsDaiShukeiChohyoData prm) {

			WsDaiShukeiChohyoData outPrm = new WsDaiShukeiChohyoData();

			try {
				// The steel grand total is read with the request's print settings.
				if (null == (outPrm.DaishukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintTekotsuDaiShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 鉄骨部位別集計表
		/// <summary>
		/// Obtaining Steel Total by Part Data
		/// 鉄骨部位別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsTekotsuBuibetsuShukeiChohyoData Web Service Data Object</param>
		/// <returns>WsTekotsuBuibetsuShukeiChohyoData Web Service Data Object</returns>
		public WsTekotsuBuibetsuShukeiChohyoData GetTekotsuBuibetsuShukeiChohyoData(WsTekotsuBuibetsuShukeiChohyoData prm) {

			WsTekotsuBuibetsuShukeiChohyoData outPrm = new WsTekotsuBuibetsuShukeiChohyoData();

			try {
				// The steel total by part is independent of the grand total and has its own
				// status.
				if (null == (outPrm.BuishukeiChohyoData = ExecReadProcedureUtility.ExecReadPrintTekotsuBuibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 鉄骨計算書
		/// <summary>
		/// Obtaining Steel Calculation Sheet Data
		/// 鉄骨計算書 データ取得処理
		/// </summary>
		/// <param Name="prm">WsTekotsuKeisanChohyoData Web Service Data Object</param>
		/// <returns>WsTekotsuKeisanChohyoData Web Service Data Object</returns>
		public WsTekotsuKeisanChohyoData GetTekotsuKeisanChohyoData(WsTekotsuKeisanChohyoData prm) {

			WsTekotsuKeisanChohyoData outPrm = new WsTekotsuKeisanChohyoData();

			try {
				// The steel calculation sheet is fetched whole, with no serial-number range,
				// unlike GetKeisanshoChohyoData.
				if (null == (outPrm.TekotsuKeisanChohyoData = ExecReadProcedureUtility.ExecReadPrintTekotsuKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 小口型枠集計表
		/// <summary>
		/// Obtaining End Formwork Total Data
		/// 小口型枠集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKoguchiKataWakuShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsKoguchiKataWakuShukeihyoChohyoData Web Service Data Object</returns>
		public WsKoguchiKataWakuShukeihyoChohyoData GetKoguchiKataWakuShukeihyoChohyoData(WsKoguchiKataWakuShukeihyoChohyoData prm) {

			WsKoguchiKataWakuShukeihyoChohyoData outPrm = new WsKoguchiKataWakuShukeihyoChohyoData();

			try {
				// The end formwork total follows the shared OK/NG rule.
				if (null == (outPrm.KoguchiKatawakuShukeihyoData = ExecReadProcedureUtility.ExecReadPrintKoguchiKatawakuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 壁スリット計算書
		/// <summary>
		/// Obtaining Wall Slit Calculation Sheet Data
		/// 壁スリット計算書 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKabeSlitKeisanshoChohyoData Web Service Data Object</param>
		/// <returns>WsKabeSlitKeisanshoChohyoData Web Service Data Object</returns>
		public WsKabeSlitKeisanshoChohyoData GetKabeSlitKeisanshoChohyoData(WsKabeSlitKeisanshoChohyoData prm) {

			WsKabeSlitKeisanshoChohyoData outPrm = new WsKabeSlitKeisanshoChohyoData();

			try {
				// The wall slit calculation sheet and the wall slit total are separate calls with
				// separate statuses.
				if (null == (outPrm.KabeSlitKeisanshoChohyoData = ExecReadProcedureUtility.ExecReadPrintKabeSlitKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 壁スリット集計表
		/// <summary>
		/// Obtaining Wall Slit Total Data
		/// 壁スリット集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKabeSlitShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsKabeSlitShukeihyoChohyoData Web Service Data Object</returns>
		public WsKabeSlitShukeihyoChohyoData GetKabeSlitShukeihyoChohyoData(WsKabeSlitShukeihyoChohyoData prm) {

			WsKabeSlitShukeihyoChohyoData outPrm = new WsKabeSlitShukeihyoChohyoData();

			try {
				// The wall slit total is read with the request's print settings.
				if (null == (outPrm.KabeSlitShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintKabeSlitShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 階記号別集計表
		/// <summary>
		/// Obtaining Total by Floor and Mark Data
		/// 階記号別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKaikigobetsuShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsKaikigobetsuShukeihyoChohyoData Web Service Data Object</returns>
		public WsKaikigobetsuShukeihyoChohyoData GetKaikigobetsuShukeihyoChohyoData(WsKaikigobetsuShukeihyoChohyoData prm) {

			WsKaikigobetsuShukeihyoChohyoData outPrm = new WsKaikigobetsuShukeihyoChohyoData();

			try {
				// The floor-then-mark ordering is decided by this read, not by the client.
				if (null == (outPrm.KaikigobetsuShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintKaiKigobetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 記号別階別集計表
		/// <summary>
		/// Obtaining Total by Mark and Floor Data
		/// 記号別階別集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKigobetsuKaibetsuShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsKigobetsuKaibetsuShukeihyoChohyoData Web Service Data Object</returns>
		public WsKigobetsuKaibetsuShukeihyoChohyoData GetKigobetsuKaibetsuShukeihyoChohyoData(WsKigobetsuKaibetsuShukeihyoChohyoData prm) {

			WsKigobetsuKaibetsuShukeihyoChohyoData outPrm = new WsKigobetsuKaibetsuShukeihyoChohyoData();

			try {
				// The mark-then-floor ordering is decided by this read, not by the client.
				if (null == (outPrm.KigobetsuKaibetsuShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintKigobetsuKaibetsuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region SRCかんざし筋計算書
		/// <summary>
		/// Obtaining SRC Kanzashi Bar Calculation Sheet Data
		/// SRCかんざし筋計算書 データ取得処理
		/// </summary>
		/// <param Name="prm">WsSRCKanzashikinKeisanshoChohyoData Web Service Data Object</param>
		/// <returns>WsSRCKanzashikinKeisanshoChohyoData Web Service Data Object</returns>
		public WsSRCKanzashikinKeisanshoChohyoData GetSRCKanzasikinKeisanshoChohyoData(WsSRCKanzashikinKeisanshoChohyoData prm) {

			WsSRCKanzashikinKeisanshoChohyoData outPrm = new WsSRCKanzashikinKeisanshoChohyoData();

			try {
				// The SRC calculation data depends on the print settings passed in.
				if (null == (outPrm.SRCKanzaikinKesanshoChohyoData = ExecReadProcedureUtility.ExecReadPrintSRCKanzashiKinKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region SRCかんざし筋集計表
		/// <summary>
		/// Obtaining SRC Kanzashi Bar Total Data
		/// SRCかんざし筋集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsSRCKanzasikinShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsSRCKanzasikinShukeihyoChohyoData Web Service Data Object</returns>
		public WsSRCKanzasikinShukeihyoChohyoData GetSRCKanzasikinShukeihyoChohyoData(WsSRCKanzasikinShukeihyoChohyoData prm) {

			WsSRCKanzasikinShukeihyoChohyoData outPrm = new WsSRCKanzasikinShukeihyoChohyoData();

			try {
				// The SRC total is read independently of the calculation sheet.
				if (null == (outPrm.SRCKanzasikinShukehyoChohyoData = ExecReadProcedureUtility.ExecReadPrintSRCKanzashiKinShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region Tekin Kadai Calculation Sheet
		/// <summary>
		/// Obtaining Tekin Kadai Calculation Sheet Data
		/// </summary>
		/// <param Name="prm">WsTekinKadaiKeisanshoChohyoData Web Service Data Object</param>
		/// <returns>WsTekinKadaiKeisanshoChohyoData Web Service Data Object</returns>
		public WsTekinKadaiKeisanshoChohyoData GetTekinKadaiKeisanshoChohyoData(WsTekinKadaiKeisanshoChohyoData prm) {

			WsTekinKadaiKeisanshoChohyoData outPrm = new WsTekinKadaiKeisanshoChohyoData();

			try {
				// The result is null on failure, which sets NG.
				if (null == (outPrm.TekinKadaiKeisanshoChohyoData = ExecReadProcedureUtility.ExecReadPrintTekinKadaiKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region Tekin Kadai Total
		/// <summary>
		/// Obtaining Tekin Kadai Total Data
		/// </summary>
		/// <param Name="prm">WsTekinKadaiShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsTekinKadaiShukeihyoChohyoData Web Service Data Object</returns>
		public WsTekinKadaiShukeihyoChohyoData GetTekinKadaiShukeihyoChohyoData(WsTekinKadaiShukeihyoChohyoData prm) {

			WsTekinKadaiShukeihyoChohyoData outPrm = new WsTekinKadaiShukeihyoChohyoData();

			// The read uses the project name and the print settings from the request.
			if (null == (outPrm.TekinKadaiShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintTekinKadaiShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
				// If error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			else {
				// If the process is normal 処理が正常の場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region Kosho Formwork Total
		/// <summary>
		/// Obtaining Kosho Formwork Total Data
		/// </summary>
		/// <param Name="prm">WsKoshoKataWakuShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsKoshoKataWakuShukeihyoChohyoData Web Service Data Object</returns>
		public WsKoshoKataWakuShukeihyoChohyoData GetKoshoKataWakuShukeihyoChohyoData(WsKoshoKataWakuShukeihyoChohyoData prm) {

			WsKoshoKataWakuShukeihyoChohyoData outPrm = new WsKoshoKataWakuShukeihyoChohyoData();

			try {
				// The result is null on failure, which sets NG.
				if (null == (outPrm.KoshoKataWakuSyukeiHyoChohyoData = ExecReadProcedureUtility.ExecReadPrintKoshoKatawakuShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 計算書
		/// <summary>
		/// Obtaining Calculation Sheet Data for a range of serial numbers
		/// 計算書 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKeisanshoChohyoData Web Service Data Object</param>
		/// <returns>WsKeisanshoChohyoData Web Service Data Object</returns>
		public WsKeisanshoChohyoData GetKeisanshoChohyoData(WsKeisanshoChohyoData prm) {

			WsKeisanshoChohyoData outPrm = new WsKeisanshoChohyoData();

			try {
				// The range end is StartRenban plus GetMaxRecord, so one call fetches one page of
				// serial numbers. For example, StartRenban 1 with GetMaxRecord 100 passes 1 and
				// 101. Whether the end bound is inclusive is decided by the read procedure; the
				// next page should start from whatever bound the caller uses for it.
				if (null == (outPrm.KeisanshoChohyoData = ExecReadProcedureUtility.ExecReadPrintKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf, prm.StartRenban, prm.StartRenban + prm.GetMaxRecord))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}

		/// <summary>
		/// Obtaining the Maximum Serial Number of the Calculation Sheet
		/// 計算書 最大連番取得処理
		/// </summary>
		/// <param Name="prm">WsKeisanshoChohyoData Web Service Data Object</param>
		/// <returns>WsKeisanshoChohyoData Web Service Data Object</returns>
		public WsKeisanshoChohyoData GetKeisanshoChohyoDataMaxRenban(WsKeisanshoChohyoData prm) {

			WsKeisanshoChohyoData outPrm = new WsKeisanshoChohyoData();

			try {
				// This returns the highest serial number for the current print settings. Callers
				// can use it to know how many pages of GetKeisanshoChohyoData to request before
				// the range passes the last record.
				if (null == (outPrm.KeisanshoChohyoData = ExecReadProcedureUtility.ExecReadPrintKeisanMaxRenban(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 外構
		/// <summary>
		/// Obtaining Exterior Works Total Data
		/// 外構集計表 データ取得処理
		/// </summary>
		/// <param Name="prm">WsGaikoShukeihyoChohyoData Web Service Data Object</param>
		/// <returns>WsGaikoShukeihyoChohyoData Web Service Data Object</returns>
		public WsGaikoShukeihyoChohyoData GetGaikoShukeihyoChohyoData(WsGaikoShukeihyoChohyoData prm) {

			WsGaikoShukeihyoChohyoData outPrm = new WsGaikoShukeihyoChohyoData();

			try {
				// The exterior works total is read with the request's print settings.
				if (null == (outPrm.GaikoShukeihyoChohyoData = ExecReadProcedureUtility.ExecReadPrintGaikoShukei(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}

		/// <summary>
		/// Obtaining Exterior Works Calculation Sheet Data
		/// 外構計算書 データ取得処理
		/// </summary>
		/// <param Name="prm">WsKeisanshoChohyoData Web Service Data Object</param>
		/// <returns>WsKeisanshoChohyoData Web Service Data Object</returns>
		public WsKeisanshoChohyoData GetGaikoKeisanshoChohyoData(WsKeisanshoChohyoData prm) {

			WsKeisanshoChohyoData outPrm = new WsKeisanshoChohyoData();

			try {
				// This fills the same KeisanshoChohyoData field type as the calculation sheet but
				// reads the exterior works data, without a serial-number range.
				if (null == (outPrm.KeisanshoChohyoData = ExecReadProcedureUtility.ExecReadPrintGaikoKeisan(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 台数
		/// <summary>
		/// Obtaining Steel Column and Beam Count Data
		/// 鉄骨柱梁台数 データ取得処理
		/// </summary>
		/// <param Name="prm">WsHasiraHariDaisuChohyoData Web Service Data Object</param>
		/// <returns>WsHasiraHariDaisuChohyoData Web Service Data Object</returns>
		public WsHasiraHariDaisuChohyoData GetHasiraHariDaisuChohyoData(WsHasiraHariDaisuChohyoData prm) {

			WsHasiraHariDaisuChohyoData outPrm = new WsHasiraHariDaisuChohyoData();

			try {
				// The column and beam count is read with the request's print settings.
				if (null == (outPrm.TekotsuHashiraHariDaisuChohyoData = ExecReadProcedureUtility.ExecReadPrintTekotsuHasiraHariDaisu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}

		/// <summary>
		/// Obtaining Sleeve Count Data
		/// スリーブ台数 データ取得処理
		/// </summary>
		/// <param Name="prm">WsSleeveDaisuChohyoData Web Service Data Object</param>
		/// <returns>WsSleeveDaisuChohyoData Web Service Data Object</returns>
		public WsSleeveDaisuChohyoData GetSleeveDaisuChohyoData(WsSleeveDaisuChohyoData prm) {

			WsSleeveDaisuChohyoData outPrm = new WsSleeveDaisuChohyoData();

			try {
				// The sleeve count is read with the request's print settings.
				if (null == (outPrm.SleeveDaisuChohyoData = ExecReadProcedureUtility.ExecReadPrintSleeveDaisu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.PrintConf))) {
					// If error occurred エラーが発生した場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				else {
					// If the process is normal 処理が正常の場合
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			return base.returnResponse(outPrm);
		}
		#endregion
		#region 帳票共通データ
		/// <summary>
		/// Obtaining Data Common to the Reports
		/// 帳票共通データ取得処理
		/// </summary>
		/// <param Name="prm">VmPrintChohyo View Model</param>
		/// <returns>VmPrintChohyo View Model, null on error</returns>
		public VmPrintChohyo GetChohyoKyotsuData(VmPrintChohyo prm) {

			// A fresh view model is filled here. Nothing from prm is copied except what the reads
			// return for the selected project.
			VmPrintChohyo outPrm = new VmPrintChohyo();

			try {
				// Obtaining Concrete Strength Data コンクリート強度データの取得
				if (null == (outPrm.ConKyodo = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				else {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}

				// Obtaining Formwork Type Data 型枠種別データの取得
				if (null == (outPrm.KatawakuShubetsu = ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				// Each successful step sets the status to OK again. The status therefore reflects
				// the most recent step reached, and it ends OK only when all the reads below also
				// succeed.
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining Rebar Material Data 鉄筋材種データの取得
				if (null == (outPrm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining Wire Material Data Wire資材データの取得
				if (null == (outPrm.WireZaishu = ExecReadProcedureUtility.ExecReadWireZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining Welding Material Data 溶接資材データの取得
				if (null == (outPrm.YosetsuZaishu = ExecReadProcedureUtility.ExecReadYosetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining Calculation Condition Data 計算条件データの取得
				if (null == (outPrm.KeisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining Rebar Designation Data 鉄筋呼び名データの取得
				if (null == (outPrm.TekinYobina = ExecReadProcedureUtility.ExecReadTekinYobina(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining Building Outline Data 物件概要データの取得
				if (null == (outPrm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining TaniJuryo Data TaniJuryoデータの取得
				if (null == (outPrm.TaniJuryo = ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

				// Obtaining LossRt Data LossRtデータの取得
				if (null == (outPrm.LossRt = ExecReadProcedureUtility.ExecReadLossRt(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null))) {
					this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
					return null;
				}
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

			} catch (Exception) {
				// If an error occurred エラーが発生した場合
				this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}

			// Reached when every read succeeded or when an exception was caught. In the exception
			// case the status is NG and the object holds whatever was read before the throw.
			return base.returnResponse(outPrm);
		}
		#endregion
    }
}
