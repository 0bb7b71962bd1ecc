/*
 * Web service operations that run stored procedures against the database of the selected buken
 * (prm.SelectedBuken.BUKEN_NM) and report the outcome through setStatus followed by
 * returnResponse. Each operation opens a DataBaseAccess from getDataBaseAccess, taking the
 * procedure name from a nested ProcedureConstant type, and runs it. The Sum and Create operations
 * send OK straight back on a reference-mode server without touching the database. The Check
 * operations have no such guard and return a three-way EXIST_DATA, NO_DATA or ERROR status from
 * the procedure's return value.
 */
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using System;
using System.ServiceModel;
using K_RC_SERVER_LIB.Constant.Procedure;
namespace K_RC_SERVER
{
	public partial class N010_Keisan : KRcServiceBase, IN010_Keisan
	{
		/// <summary>
		/// Runs the five teijaku totalling procedures only when the buken's calculation condition
		/// has TEIJAKU_CALC_TYPE equal to 1. For any other value, nothing is executed and the
		/// caller still receives OK.
		/// </summary>
		public void SumTeijaku(WsStringData prm)
		{
			// returnResponse must be called before the early return, or this path would send no
			// response.
			if (prm.DBConnection.IsReferenceModeServer)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				returnResponse();
				return;
			}

			try
			{

				// The condition is read inside the try, so a failed read also produces NG rather
				// than an unhandled exception.
				UdtKeisanJoken udtKeiJ = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

				// 積上計算
				if (udtKeiJ.TEIJAKU_CALC_TYPE == 1)
				{
					// Each procedure gets its own DataBaseAccess, which is disposed before the
					// next one is opened. The order is fixed: the overall total first, then per
					// bui-kai, per bui, per kai and per buzai. If one throws, the later ones are
					// skipped, but the earlier ones have already run.
					using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumTeijaku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
					{
						dba.ExecProcedure();
					}

					using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumBuiKaiBetsuTeijaku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
					{
						dba.ExecProcedure();
					}

					using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumBuiBetsuTeijaku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
					{
						dba.ExecProcedure();
					}

					using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumKaiBetsuTeijaku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
					{
						dba.ExecProcedure();
					}

					using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumBuzaiBetsuTeijaku).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
					{
						dba.ExecProcedure();
					}
				}

				// OK is reached in two cases: the calculation type is not 1, or all five
				// procedures finished without throwing.
				setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
			}
			catch(Exception e)
			{
				// Any exception is absorbed here and becomes NG, so the returnResponse below still
				// runs.
				setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			returnResponse();
		}

		/// <summary>
		/// Follows the same guard and try pattern as SumTeijaku, but runs a single procedure with
		/// no calculation-condition check.
		/// </summary>
		public void SumTekkotsuDai(WsStringData prm)
		{
			if (prm.DBConnection.IsReferenceModeServer)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				returnResponse();
				return;
			}

			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumTekkotsuDai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					// OK is set before the using block disposes dba. If disposal throws, the catch
					// overwrites it with NG.
					setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			}
			catch(Exception e)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			returnResponse();
		}

		/// <summary>
		/// Runs the per-buzai steel totalling procedure, using the same guard and status handling
		/// as SumTekkotsuDai.
		/// </summary>
		public void SumTekkotsuBuzaibetsu(WsStringData prm)
		{
			if (prm.DBConnection.IsReferenceModeServer)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				returnResponse();
				return;
			}

			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumTekkotsuBuzaibetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			}
			catch (Exception e)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			returnResponse();
		}

		/// <summary>
		/// Runs the per-bui steel totalling procedure, using the same guard and status handling as
		/// SumTekkotsuDai.
		/// </summary>
		public void SumTekkotsuBuibetsu(WsStringData prm)
		{
			if (prm.DBConnection.IsReferenceModeServer)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				returnResponse();
				return;
			}

			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumTekkotsuBuibetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			}
			catch (Exception e)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			returnResponse();
		}

		/// <summary>
		/// Builds the check list by running the SumCheckBuiKaiKigoBetsu procedure.
		/// </summary>
		public void CreateKigoBetsuCheckList(WsStringData prm)
		{
			if (prm.DBConnection.IsReferenceModeServer)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				returnResponse();
				return;
			}

			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.SumCheckBuiKaiKigoBetsu).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
				}
			}
			catch (Exception e)
			{
				setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
			}
			returnResponse();
		}

		/// <summary>
		/// Unlike the Sum operations, this check has no reference-mode guard, so it always queries
		/// the database.
		/// </summary>
		public void CheckTanjuUnMatch(WsStringData prm)
		{
			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.CheckExistTaniJuryoUnmatchList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					// Only EXEC_GOOD_END_EXIST maps to EXIST_DATA. Any other return value falls
					// through to NO_DATA, including every return code other than
					// EXEC_GOOD_END_EXIST.
					if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.EXEC_GOOD_END_EXIST)
					{
						setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.EXIST_DATA);
					}
					else
					{
						setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NO_DATA);
					}
				}
			}
			catch (Exception e)
			{
				// ERROR is separate from NO_DATA, so the caller can tell a failed check from a
				// check that found nothing.
				setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.ERROR);
			}
			returnResponse();
		}

		/// <summary>
		/// Same three-way check as CheckTanjuUnMatch, run against the minus-quantity procedure for
		/// bui-kai totals.
		/// </summary>
		public void CheckMinusSuryo(WsStringData prm)
		{
			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.CheckExistMinusSuryoOnBuiKaiShukei).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.EXEC_GOOD_END_EXIST)
					{
						setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.EXIST_DATA);
					}
					else
					{
						setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NO_DATA);
					}
				}
			}
			catch (Exception e)
			{
				setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.ERROR);
			}
			returnResponse();
		}

		/// <summary>
		/// Same three-way check as CheckMinusSuryo, using the gaiko variant of the bui-kai total
		/// procedure.
		/// </summary>
		public void CheckMinusSuryoGaiko(WsStringData prm)
		{
			try
			{
				using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.CheckExistMinusSuryoOnGaikoBuiKaiShukei).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
				{
					dba.ExecProcedure();
					if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.EXEC_GOOD_END_EXIST)
					{
						setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.EXIST_DATA);
					}
					else
					{
						setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.NO_DATA);
					}
				}
			}
			catch (Exception e)
			{
				setStatus(ServiceStatusConstant.STATUS_ERRORCHECK.ERROR);
			}
			returnResponse();
		}

	}
}
