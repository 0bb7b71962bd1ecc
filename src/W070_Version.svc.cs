/*
 * Reads the version for the selected property through ExecReadVersion and returns it in a
 * WsVersion with an OK or NG status; a null version or an exception both answer NG.
 */
using System;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;
namespace K_RC_SERVER
{
	public class W070_Version : K_RC_SERVER.Base.KRcServiceBase, IW070_Version
	{
		public K_RC_COMMON_LIB.DataObject.WebService.WsVersion ReadVersion(K_RC_COMMON_LIB.DataObject.WebService.WsStringData prm)
		{
			try
			{
				var version = new K_RC_COMMON_LIB.DataObject.WebService.WsVersion();
				version.Version = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadVersion(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
				// バージョン取得できない場合失敗で応答。
				if(version.Version == null)
				{
					// A null version still returns a WsVersion object, with its Version left null.
					setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
				}
				// バージョン取得できた場合成功で応答。
				else
				{
					setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
				}
				return returnResponse(version);
			}
			catch
			{
				// バージョン取得できない場合失敗で応答。
				setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
				// On an exception the response body itself is null, not an empty WsVersion.
				return returnResponse((K_RC_COMMON_LIB.DataObject.WebService.WsVersion)null);
			}
		}
	}
}
