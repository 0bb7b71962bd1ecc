/*
 * Loads and saves DokojiHiroi rows for one BUKEN_NM. ReadDokojiHiroi builds a fresh VmDokojiHiroi
 * by chaining four reads: the rows, the BUI names, the Kamoku items and the Tani names. Each read
 * runs only if the one before it returned non-null, so a null result or an exception stops the
 * chain and reports NG. WriteDokojiHiroi passes the edited rows and the DOKOJI_KEY to one stored
 * procedure and reports only a status. In reference mode it skips the database.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace K_RC_SERVER
{
    public class P130_DokojiHiroi : KRcServiceBase, IP130_DokojiHiroi
    {
        public VmDokojiHiroi ReadDokojiHiroi( WsIntData prm )
        {
            // The result is built on a new model rather than on prm, so only the fields set below
            // reach the caller. prm supplies just the connection, BUKEN_NM and data.
            var vmModel = new VmDokojiHiroi( );

            try
            {
                // prm.data is passed through as the procedure argument. If the helper returns
                // null, the ObservableCollection constructor throws, and the catch turns that into
                // NG.
                vmModel.HiroiData
                    = new ObservableCollection<UdtDokojiHiroi>( ExecReadProcedureUtility.ExecReadDokojiHiroi( this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.data ) );

                if( vmModel.HiroiData != null )
                {
                    vmModel.BuiCmbItem = ExecReadProcedureUtility.ExecReadBuiNm( this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM );

                    if( vmModel.BuiCmbItem != null )
                    {
                        // Every BUI code except the six listed is kept. For example, codes 5 and
                        // 10 stay, while 1 and 12 are removed. The order of the conditions does
                        // not change the result.
                        vmModel.BuiCmbItem = vmModel.BuiCmbItem.Where( x => x.BUI_CD != 1 &&   // 1.総合計を排除
                                                                            x.BUI_CD != 3 &&   // 3.法定福利費不足分を排除
                                                                            x.BUI_CD != 4 &&   // 4.設計時欠落を排除
                                                                            x.BUI_CD != 2 &&   // 2.緊急対応を排除
                                                                            x.BUI_CD != 9 &&   // 9.見積比較調整用差金を排除
                                                                            x.BUI_CD != 12 )   // 12.掘上調整額を排除
                                                              .Select( x => x );

                        // 勘定科目コンボボックス内容取得
                        vmModel.KamokuCmbItem = ExecReadProcedureUtility.ExecReadDokojiKamoku( this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM );

                        if( vmModel.KamokuCmbItem != null )
                        {
                            // The Tani names are read without BUKEN_NM, unlike the other three
                            // lists.
                            vmModel.TaniCmbItem = ExecReadProcedureUtility.ExecReadTaniNm( this, prm.DBConnection );

                            if( vmModel.TaniCmbItem != null )
                            {
                                // OK is reached only when all four reads returned non-null.
                                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                            }
                            else
                            {
                                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                            }
                        }
                        else
                        {
                            setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                        }
                    }
                    else
                    {
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                    }
                }
                else
                {
                    setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                }
            }
            catch
            {
                // Any exception in the chain ends as NG, and the model is still returned with
                // whichever fields were filled before the failure.
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
            }

            return returnResponse( vmModel );
        }

        public void WriteDokojiHiroi( VmDokojiHiroi prm )
        {
            // In reference mode the write is skipped and OK is still reported.
            if( prm.DBConnection.IsReferenceModeServer )
            {
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                returnResponse();
                return;
            }

            try
            {
                using( DataBaseAccess cda = getDataBaseAccess( typeof( ProcedureConstant.WriteDokojiHiroi ).Name,
                                                               prm.DBConnection.InstanceName,
                                                               prm.DBConnection.UserName,
                                                               prm.DBConnection.Password,
                                                               prm.SelectedBuken.BUKEN_NM,
                                                               null ) )
                {

                    // The edited rows travel as one structured parameter and DOKOJI_KEY travels as
                    // an int, both in a single procedure call.
                    cda.SetParam( "UdtDokojiHiroi", System.Data.SqlDbType.Structured, prm.HiroiData.List2DataTable() );
                    cda.SetParam( "DOKOJI_KEY", System.Data.SqlDbType.Int, prm.DokojiIchiran.DOKOJI_KEY );

                    cda.ExecProcedure();

                    // Any return value other than NORMAL_RETURN reports NG. Exceptions are handled
                    // in the catch below.
                    if( cda.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL_RETURN )
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
                    else
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_OK );
                }
            }
            catch( System.Exception )
            {
                setStatus( ServiceStatusConstant.STATUS_OK_NG.STATUS_NG );
            }

            returnResponse();
        }
    }
}
