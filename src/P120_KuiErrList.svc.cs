/*
 * Reads and saves the 杭エラー一覧 rows for the selected BUKEN_NM through stored procedures, and reports
 * OK or NG through setStatus before each response. ReadKuiErrList fills KuiErrListData on the
 * incoming model and returns that same model. WriteKuiErrList sends the list as one table-valued
 * parameter and reports only a status.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Data;
using System.ServiceModel;

namespace K_RC_SERVER
{
    public class P120_KuiErrList : KRcServiceBase, IP120_KuiErrList
    {
        public VmKuiErrListInf ReadKuiErrList( VmKuiErrListInf prm )
        {
            // 杭エラー一覧抽出
            prm.KuiErrListData = ExecReadProcedureUtility.ExecReadKuiErrList( this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM );

            // Only a null list from the read helper counts as NG; an empty list is still OK.
            if( prm.KuiErrListData != null )
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
            else
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );

            return returnResponse( prm );
        }

        public void WriteKuiErrList( VmKuiErrListInf prm )
        {
            // In reference mode the write is skipped and OK is still reported, so the caller sees
            // success although nothing is stored.
            if( prm.DBConnection.IsReferenceModeServer )
            {
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                returnResponse();
                return;
            }

            bool result = false;

            try
            {
                using( DataBaseAccess cda = getDataBaseAccess( typeof( ProcedureConstant.WriteKuiErrList ).Name,
                                                               prm.DBConnection.InstanceName,
                                                               prm.DBConnection.UserName,
                                                               prm.DBConnection.Password,
                                                               prm.SelectedBuken.BUKEN_NM,
                                                               null ) )
                {
                    // The whole list is converted to a DataTable and passed in one call as a
                    // structured parameter.
                    cda.SetParam( "UdtKuiErrorList", SqlDbType.Structured, prm.KuiErrListData.List2DataTable() );

                    // 杭エラー一覧更新
                    cda.ExecProcedure();

                    // result stays false unless the procedure returns NORMAL_RETURN, so any other
                    // return value ends in NG.
                    if( cda.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL_RETURN )
                        result = true;

                    if( result )
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                    else
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                }
            }
            catch( Exception)
            {
                // An exception from connecting, converting or executing is swallowed here. The
                // status becomes NG, and control falls through to the single returnResponse below.
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
            }

            returnResponse();
        }

    }
}
