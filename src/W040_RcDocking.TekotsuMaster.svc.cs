/*
 * Writes master data from a docking view model to the database through one stored procedure,
 * passing four lists as structured table parameters. Every path sets an OK or NG status with
 * setStatus and then calls returnResponse, which sends only that status. On a reference-mode
 * server nothing is written and OK is returned.
 */
using System;
using System.Data;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_SERVER
{
	public partial class W040_RcDocking : K_RC_SERVER.Base.KRcServiceBase, IW040_RcDocking
	{
		public void WriteTekotsuMaster(K_RC_COMMON_LIB.DataObject.ViewModel.VmRcDocking prm)
		{
			// リファレンスモードは保存せず成功(true)で応答
			if (prm.DBConnection.IsReferenceModeServer) {
				setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
				returnResponse();
				return;
			}
			try {
				// The single jidotanju record is wrapped in a one-element array so it can be
				// turned into a table the same way as the other three lists.
				var jidotanju = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtSJidotanju[] { prm.motoJidoTanju };
				var zaishitsu = prm.motoZaishitsu;
				var zaishu = prm.motoBukenZaishu;
				var zairyo = prm.motoBukenZairyo;
				// A missing list answers NG before any database access is opened.
				if (jidotanju == null || zaishitsu == null || zaishu == null || zairyo == null)
				{
					setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
					returnResponse();
					return;
				}
				// 使用ストアドを取得 
				using (var dbAccess = getDataBaseAccess(
							  typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTekotsuBuzai).Name,
							  prm.DBConnection.InstanceName,
							  prm.DBConnection.UserName,
							  prm.DBConnection.Password,
							  prm.SelectedBuken.BUKEN_NM
				   ))
				{
					// ストアドプロシージャに設定
					dbAccess.SetParam("UdtSZaishu", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(zaishu));
					dbAccess.SetParam("UdtSZairyo", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(zairyo));
					dbAccess.SetParam("UdtSZaishitsu", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(zaishitsu));
					// Each list is bound by name as a structured parameter, so these names must
					// match the procedure's parameters.
					dbAccess.SetParam("UdtSJidotanju", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(jidotanju));

					// ストアド実行
					dbAccess.ExecProcedure();
					var returnCode = dbAccess.ReturnValue;

					// Any return value other than SUCCESS counts as a failure and is answered with
					// NG.
					if (returnCode == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
					{
						// 正常終了時はTrue(OK)のみ応答
						setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);

					}
					else
					{
						// 異常終了時はFalse(NG)のみ応答
						setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
					}
				}
			}
			catch (Exception)
			{
				// 異常終了時はFalse(NG)のみ応答
				setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			// Reached after success, after a non-success return value, or after a caught
			// exception, so whichever status was set on that path is the one sent.
			returnResponse();
		}
	}
}
