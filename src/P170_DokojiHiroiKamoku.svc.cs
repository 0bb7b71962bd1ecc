/*
 * Reads and saves DokojiHiroiKamoku rows for one DOKOJI_KEY under the selected BUKEN_NM.
 * ReadDokojiHiroiKamoku returns a new model that holds only the rows it read.
 * WriteDokojiHiroiKamoku sends the rows together with the owning DokojiIchiran record to one
 * procedure. It always returns a null model, so callers learn the outcome only from the status.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace K_RC_SERVER
{
    public class P170_DokojiHiroiKamoku : KRcServiceBase, IP170_DokojiHiroiKamoku
    {
        public VmDokojiHiroiKamokuInf ReadDokojiHiroiKamoku( VmDokojiHiroiKamokuInf prm )
        {
            // 内容抽出
            var vmModel = new VmDokojiHiroiKamokuInf();

            try
            {
                // DOKOJI_KEY.Value throws when the key is null, and a null list from the helper
                // makes the collection constructor throw. Both cases land in the catch as NG.
                vmModel.DokojiHiroiKamokuData
                    = new ObservableCollection<UdtDokojiHiroiKamoku>( ExecReadProcedureUtility.ExecReadDokojiHiroiKamoku( this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.DokojiIchiran.DOKOJI_KEY.Value ) );

                if( vmModel.DokojiHiroiKamokuData != null )
                {
                    setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                }
                else
                {
                    setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                }
            }
            catch 
            {
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
            }

            // A new model is returned instead of prm, so the caller gets back only
            // DokojiHiroiKamokuData.
            return returnResponse( vmModel );
        }

        public VmDokojiHiroiKamokuInf WriteDokojiHiroiKamoku( VmDokojiHiroiKamokuInf prm )
        {
            if( prm.DBConnection.IsReferenceModeServer )
            {
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                // In reference mode OK is reported without writing, and the same null model is
                // returned as on the normal path.
                return returnResponse<VmDokojiHiroiKamokuInf>( null );
            }

            try
            {
                using( DataBaseAccess cda = getDataBaseAccess( typeof( ProcedureConstant.WriteDokojiHiroiKamoku ).Name,
                                                               prm.DBConnection.InstanceName,
                                                               prm.DBConnection.UserName,
                                                               prm.DBConnection.Password,
                                                               prm.SelectedBuken.BUKEN_NM,
                                                               null ) )
                {
                    // The single DokojiIchiran record is wrapped in a one-item list so
                    // List2DataTable can convert it like the rows list. This gives the procedure a
                    // one-row table.
                    var TmpUdtDokojiIchiran = new List<UdtDokojiIchiran>();

                    TmpUdtDokojiIchiran.Add( prm.DokojiIchiran );

                    cda.SetParam( "UdtDokojiHiroiKamoku",  SqlDbType.Structured, prm.DokojiHiroiKamokuData.List2DataTable() );
                    cda.SetParam( "UdtDokojiIchiran",      SqlDbType.Structured, TmpUdtDokojiIchiran.List2DataTable() );

                    cda.ExecProcedure();

                    // Any return value other than NORMAL_RETURN reports NG.
                    if( cda.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL_RETURN )
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                    else
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                }
            }
            catch
            {
                // An exception from connecting, converting or executing ends here as NG, and the
                // null response below is still returned.
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
            }

            return returnResponse<VmDokojiHiroiKamokuInf>( null );
        }
    }
}
