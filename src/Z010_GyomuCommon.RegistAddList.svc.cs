/*
 * Registers up to six kinds of list rows sent in one web call, giving each row a new KEY and
 * HYOJI_JUN before it is stored. For each list that is not null, one database access reads the
 * current maxima, the rows are numbered in list order starting one past those maxima, and a second
 * access passes the rows as a structured table parameter along with an empty UdtListDispNum table.
 * The six blocks run in a fixed order and share only the isError flag, which starts true and is
 * cleared by any non-OK procedure return value. The status is set once at the end: OK only if
 * isError is still true. An exception ends all remaining blocks and gives NG. In server reference
 * mode nothing is read or written and OK is returned at once.
 */
using System;
using System.Linq;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>データを登録するWebメソッド</summary>
        /// <param name="prm">データ</param>
        public void RegistAddList(WsAddList prm)
        {
            //サーバ参照モードの時は空返却する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //ステータス：OK
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // returnResponse is called here and again at the end of the method, so each path
                // out of the method answers the caller once, with the status set just before it.
                returnResponse();
                // The early return skips every database access below, so a reference-mode call
                // leaves all six lists unnumbered and unwritten.
                return;
            }
            // Despite its name, isError being true means no failure so far. Each block sets it to
            // false when a read or write procedure returns anything other than OK, and nothing
            // sets it back to true. One failing block therefore makes the whole call NG, even when
            // every later block succeeds.
            bool isError = true;
            // All six blocks share this one try. A failed return value only clears isError and
            // lets the next block run, but an exception jumps straight to the catch, so the blocks
            // after the throwing one are not attempted.
            try
            {
                #region 独立基礎の登録
                //リストに値がある場合
                if (prm.DokuritsuKisoList != null)
                {
                    // The read access is named after the ReadDokuritsuKisoListMaxValueInfo
                    // procedure type. It is given the request's instance, user, password and
                    // selected BUKEN_NM, and its result is the starting point for numbering this
                    // list.
                    using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadDokuritsuKisoListMaxValueInfo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //プロシージャ実行
                        var maxValueInfo = dbAccess.ExecProcedure<UdtMaxValueInfo>();
                        //リターンバリューが 0 以外はエラー
                        var returnValue = dbAccess.ReturnValue;
                        // Only an OK return value lets this block number and write the rows.
                        // Otherwise the else branch clears isError and this list is not written.
                        if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            // Holds the two counters. Both KEY and HYOJI_JUN are made non-null
                            // before the loop, so each pre-increment below yields a number.
                            UdtMaxValueInfo newMaxValueInfo;
                            //取得した最大値をセットする
                            if(maxValueInfo.Count() > 0)
                            {
                                // Only the first result row is used; any further rows are ignored.
                                newMaxValueInfo = maxValueInfo.First();
                                //取得した値がnullなら、0をセットする
                                if (!newMaxValueInfo.KEY.HasValue)
                                {
                                    // A null maximum counts as 0, so numbering then starts at 1.
                                    // KEY and HYOJI_JUN are checked separately, so one may be
                                    // reset to 0 while the other keeps its read value.
                                    newMaxValueInfo.KEY = 0;
                                }
                                // Example: a read row with KEY 10 and HYOJI_JUN null leaves KEY at
                                // 10 and sets HYOJI_JUN to 0.
                                if (!newMaxValueInfo.HYOJI_JUN.HasValue)
                                {
                                    newMaxValueInfo.HYOJI_JUN = 0;
                                }
                            }
                            else
                            {
                                // With no rows at all, both counters start at 0, the same as when
                                // both read maxima are null.
                                newMaxValueInfo = new UdtMaxValueInfo
                                {
                                    KEY = 0,
                                    HYOJI_JUN = 0,
                                };
                            }

                            //リストにKEYと表示順を設定する
                            foreach (UdtDokuritsuKisoList elm in prm.DokuritsuKisoList)
                            {
                                // The pre-increment assigns one past the current maximum and moves
                                // the counter on, so rows are numbered in list order. Example:
                                // with KEY 10 and HYOJI_JUN 0 and three rows, the KEYs are 11, 12
                                // and 13, and HYOJI_JUN is 1, 2 and 3. An empty list leaves the
                                // counters unchanged, and the write procedure still runs.
                                elm.KEY = ++newMaxValueInfo.KEY;
                                // HYOJI_JUN is counted independently of KEY, so the two stay
                                // offset by whatever difference the read maxima had.
                                elm.HYOJI_JUN = ++newMaxValueInfo.HYOJI_JUN;
                            }
                            //DBアクセス
                            using (DataBaseAccess da = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteDokuritsuKisoList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                //パラメータセット
                                da.SetParam("UdtDokuritsuKisoList",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(prm.DokuritsuKisoList));
                                // UdtListDispNum is always sent as a structured parameter built
                                // from a new empty list, so the procedure receives a table with no
                                // rows. The list table above is built only after the loop, so it
                                // carries the numbers just assigned.
                                da.SetParam("UdtListDispNum",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>()));

                                // Runs the write procedure. Only its return value is checked; no
                                // result rows are read.
                                da.ExecProcedure();
                                SqlServerConstant.RETURN_VALUE returnValue2 = da.ReturnValue;
                                // A non-OK write clears isError but does not stop the method. The
                                // Hashira block and the rest still run.
                                if (returnValue2 != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    isError = false;
                                }
                            }
                        }
                        else
                        {
                            // A failed maxima read clears isError and skips numbering and writing
                            // for this list only.
                            isError = false;
                        }
                    }
                }
                #endregion

                #region 柱の登録
                //リストに値がある場合
                if (prm.HashiraList != null)
                {
                    // Same steps as the DokuritsuKiso block, using the Hashira read and write
                    // procedures. This block runs whatever the earlier block's outcome was,
                    // because a failure there only cleared isError.
                    using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadHashiraListMaxValueInfo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //プロシージャ実行
                        var maxValueInfo = dbAccess.ExecProcedure<UdtMaxValueInfo>();
                        //リターンバリューが 0 以外はエラー
                        SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;
                        // The return value is read from the read access after ExecProcedure, so it
                        // reflects the maxima procedure alone.
                        if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            UdtMaxValueInfo newMaxValueInfo;
                            //取得した最大値をセットする
                            if (maxValueInfo.Count() > 0)
                            {
                                // As in every block, only the first row of the maxima result is
                                // used.
                                newMaxValueInfo = maxValueInfo.First();
                                //取得した値がnullなら、0をセットする
                                if (!newMaxValueInfo.KEY.HasValue)
                                {
                                    newMaxValueInfo.KEY = 0;
                                }
                                // The null checks are independent here too: a null HYOJI_JUN
                                // becomes 0 even when KEY has a value.
                                if (!newMaxValueInfo.HYOJI_JUN.HasValue)
                                {
                                    newMaxValueInfo.HYOJI_JUN = 0;
                                }
                            }
                            else
                            {
                                // With no result rows, Hashira numbering starts at 1 for both KEY
                                // and HYOJI_JUN.
                                newMaxValueInfo = new UdtMaxValueInfo
                                {
                                    KEY = 0,
                                    HYOJI_JUN = 0,
                                };
                            }
                            //リストにKEYと表示順を設定する
                            foreach (UdtHashiraList elm in prm.HashiraList)
                            {
                                // The counters are seeded from the Hashira maxima, not carried on
                                // from the previous block, so each list is numbered against its
                                // own read procedure's result.
                                elm.KEY = ++newMaxValueInfo.KEY;
                                elm.HYOJI_JUN = ++newMaxValueInfo.HYOJI_JUN;
                            }
                            //DBアクセス
                            using (DataBaseAccess da = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteHashiraList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                //パラメータセット
                                da.SetParam("UdtHashiraList",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(prm.HashiraList));
                                // The empty UdtListDispNum table is sent on every write, as in the
                                // other blocks.
                                da.SetParam("UdtListDispNum",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>()));

                                da.ExecProcedure();
                                SqlServerConstant.RETURN_VALUE returnValue2 = da.ReturnValue;
                                // A failed Hashira write clears isError. Rows written by an
                                // earlier block are left as they are.
                                if (returnValue2 != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    isError = false;
                                }
                            }
                        }
                        else
                        {
                            // A failed Hashira read leaves HashiraList unnumbered and unwritten.
                            isError = false;
                        }
                    }
                }
                #endregion

                #region 梁の登録
                //リストに値がある場合
                if (prm.HariList != null)
                {
                    // Same steps with the Hari read and write procedures. A new read access is
                    // opened and disposed for this block alone.
                    using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadHariListMaxValueInfo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //プロシージャ実行
                        var maxValueInfo = dbAccess.ExecProcedure<UdtMaxValueInfo>();
                        //リターンバリューが 0 以外はエラー
                        SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;
                        // Only an OK read lets Hari rows be numbered and written.
                        if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            UdtMaxValueInfo newMaxValueInfo;
                            //取得した最大値をセットする
                            if (maxValueInfo.Count() > 0)
                            {
                                // First row only; KEY and HYOJI_JUN are then null-checked one by
                                // one.
                                newMaxValueInfo = maxValueInfo.First();
                                //取得した値がnullなら、0をセットする
                                if (!newMaxValueInfo.KEY.HasValue)
                                {
                                    newMaxValueInfo.KEY = 0;
                                }
                                if (!newMaxValueInfo.HYOJI_JUN.HasValue)
                                {
                                    newMaxValueInfo.HYOJI_JUN = 0;
                                }
                            }
                            else
                            {
                                // No maxima rows means Hari numbering starts at 1.
                                newMaxValueInfo = new UdtMaxValueInfo
                                {
                                    KEY = 0,
                                    HYOJI_JUN = 0,
                                };
                            }
                            //リストにKEYと表示順を設定する
                            foreach (UdtHariList elm in prm.HariList)
                            {
                                // Example: a read KEY of 4 with two rows gives the KEYs 5 and 6.
                                elm.KEY = ++newMaxValueInfo.KEY;
                                elm.HYOJI_JUN = ++newMaxValueInfo.HYOJI_JUN;
                            }
                            //DBアクセス
                            using (DataBaseAccess da = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteHariList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                // The rows are turned into a table only here, after the loop, so
                                // the procedure receives the numbers just assigned.
                                da.SetParam("UdtHariList",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(prm.HariList));
                                // The display-number parameter is again built from a new empty
                                // list.
                                da.SetParam("UdtListDispNum",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>()));

                                //プロシージャ実行
                                da.ExecProcedure();
                                //リターンバリューが 0 以外はエラー
                                SqlServerConstant.RETURN_VALUE returnValue2 = da.ReturnValue;
                                // A failed Hari write clears isError and moves on to the Yuka
                                // block.
                                if (returnValue2 != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    isError = false;
                                }
                            }
                        }
                        else
                        {
                            // A failed Hari read clears isError and leaves HariList unwritten.
                            isError = false;
                        }
                    }
                }
                #endregion

                #region 床板の登録
                //リストに値がある場合
                if (prm.YukaList != null)
                {
                    // Same steps with the Yuka read and write procedures. The block is skipped
                    // only when YukaList is null; an empty list still reads and writes.
                    using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaListMaxValueInfo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //プロシージャ実行
                        var maxValueInfo = dbAccess.ExecProcedure<UdtMaxValueInfo>();
                        //リターンバリューが 0 以外はエラー
                        SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;
                        // Only an OK read lets Yuka rows be numbered and written.
                        if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            UdtMaxValueInfo newMaxValueInfo;
                            //取得した最大値をセットする
                            if (maxValueInfo.Count() > 0)
                            {
                                // Only the first maxima row is used.
                                newMaxValueInfo = maxValueInfo.First();
                                //取得した値がnullなら、0をセットする
                                if (!newMaxValueInfo.KEY.HasValue)
                                {
                                    newMaxValueInfo.KEY = 0;
                                }
                                if (!newMaxValueInfo.HYOJI_JUN.HasValue)
                                {
                                    newMaxValueInfo.HYOJI_JUN = 0;
                                }
                            }
                            else
                            {
                                // No maxima rows means both Yuka counters start at 0.
                                newMaxValueInfo = new UdtMaxValueInfo
                                {
                                    KEY = 0,
                                    HYOJI_JUN = 0,
                                };
                            }
                            //リストにKEYと表示順を設定する
                            foreach (UdtYukaList elm in prm.YukaList)
                            {
                                // Numbering follows the order of YukaList as sent by the caller.
                                elm.KEY = ++newMaxValueInfo.KEY;
                                elm.HYOJI_JUN = ++newMaxValueInfo.HYOJI_JUN;
                            }
                            //DBアクセス
                            using (DataBaseAccess da = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteYukaList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                //パラメータセット
                                da.SetParam("UdtYukaList",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(prm.YukaList));
                                // The UdtListDispNum table is sent empty, as for every list.
                                da.SetParam("UdtListDispNum",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>()));

                                da.ExecProcedure();
                                SqlServerConstant.RETURN_VALUE returnValue2 = da.ReturnValue;
                                // A failed Yuka write clears isError; the later blocks still run.
                                if (returnValue2 != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    isError = false;
                                }
                            }
                        }
                        else
                        {
                            // A failed Yuka read leaves YukaList unwritten.
                            isError = false;
                        }
                    }
                }
                #endregion

                #region 壁の登録
                //リストに値がある場合
                if (prm.KabeList != null)
                {
                    // Same steps with the Kabe read and write procedures and their own access
                    // objects.
                    using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKabeListMaxValueInfo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //プロシージャ実行
                        var maxValueInfo = dbAccess.ExecProcedure<UdtMaxValueInfo>();
                        //リターンバリューが 0 以外はエラー
                        SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;
                        // Only an OK read lets Kabe rows be numbered and written.
                        if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            UdtMaxValueInfo newMaxValueInfo;
                            //取得した最大値をセットする
                            if (maxValueInfo.Count() > 0)
                            {
                                // First row only; each null maximum is replaced by 0 on its own.
                                newMaxValueInfo = maxValueInfo.First();
                                //取得した値がnullなら、0をセットする
                                if (!newMaxValueInfo.KEY.HasValue)
                                {
                                    newMaxValueInfo.KEY = 0;
                                }
                                if (!newMaxValueInfo.HYOJI_JUN.HasValue)
                                {
                                    newMaxValueInfo.HYOJI_JUN = 0;
                                }
                            }
                            else
                            {
                                // No maxima rows means Kabe numbering starts at 1.
                                newMaxValueInfo = new UdtMaxValueInfo
                                {
                                    KEY = 0,
                                    HYOJI_JUN = 0,
                                };
                            }
                            //リストにKEYと表示順を設定する
                            foreach (UdtKabeList elm in prm.KabeList)
                            {
                                // Example: a read KEY of 0 and HYOJI_JUN of 7 with two rows gives
                                // KEYs 1 and 2 and HYOJI_JUN 8 and 9.
                                elm.KEY = ++newMaxValueInfo.KEY;
                                elm.HYOJI_JUN = ++newMaxValueInfo.HYOJI_JUN;
                            }
                            //DBアクセス
                            using (DataBaseAccess da = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKabeList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                //パラメータセット
                                da.SetParam("UdtKabeList",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(prm.KabeList));
                                // The UdtListDispNum table is again built from an empty list.
                                da.SetParam("UdtListDispNum",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>()));

                                da.ExecProcedure();
                                SqlServerConstant.RETURN_VALUE returnValue2 = da.ReturnValue;
                                // A failed Kabe write clears isError; the Tategu block still runs.
                                if (returnValue2 != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    isError = false;
                                }
                            }
                        }
                        else
                        {
                            // A failed Kabe read leaves KabeList unwritten.
                            isError = false;
                        }
                    }
                }
                #endregion

                #region 建具の登録
                //建具リストに値がある場合
                if (prm.TateguList != null)
                {
                    // The last block, with the Tategu read and write procedures. The steps are the
                    // same as in the blocks before it.
                    using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadTateguListMaxValueInfo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //プロシージャ実行
                        var maxValueInfo = dbAccess.ExecProcedure<UdtMaxValueInfo>();
                        //リターンバリューが 0 以外はエラー
                        SqlServerConstant.RETURN_VALUE returnValue = dbAccess.ReturnValue;
                        // Only an OK read lets Tategu rows be numbered and written.
                        if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            UdtMaxValueInfo newMaxValueInfo;
                            //取得した最大値をセットする
                            if (maxValueInfo.Count() > 0)
                            {
                                // Only the first maxima row is used.
                                newMaxValueInfo = maxValueInfo.First();
                                //取得した値がnullなら、0をセットする
                                if (!newMaxValueInfo.KEY.HasValue)
                                {
                                    newMaxValueInfo.KEY = 0;
                                }
                                if (!newMaxValueInfo.HYOJI_JUN.HasValue)
                                {
                                    newMaxValueInfo.HYOJI_JUN = 0;
                                }
                            }
                            else
                            {
                                // No maxima rows means Tategu numbering starts at 1.
                                newMaxValueInfo = new UdtMaxValueInfo
                                {
                                    KEY = 0,
                                    HYOJI_JUN = 0,
                                };
                            }
                            //建具リストにKEYと表示順を設定する
                            foreach (UdtTateguList elm in prm.TateguList)
                            {
                                // The numbers are written into the TateguList rows of the request,
                                // and the table built below is taken from them.
                                elm.KEY = ++newMaxValueInfo.KEY;
                                elm.HYOJI_JUN = ++newMaxValueInfo.HYOJI_JUN;
                            }
                            //DBアクセス
                            using (DataBaseAccess da = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteTateguList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                            {
                                //パラメータセット
                                da.SetParam("UdtTateguList",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(prm.TateguList));
                                //リストのパラメータセット
                                da.SetParam("UdtListDispNum",
                                            System.Data.SqlDbType.Structured,
                                            (object)DataObjectUtility.List2DataTable(new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtListDispNum>()));

                                //プロシージャ実行
                                da.ExecProcedure();
                                //リターンバリューが 0 以外はエラー
                                SqlServerConstant.RETURN_VALUE returnValue2 = da.ReturnValue;
                                // A failed Tategu write clears isError just before the final
                                // status is set.
                                if (returnValue2 != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    isError = false;
                                }
                            }
                        }
                        else
                        {
                            // After this block the status is set once from isError, so the reply
                            // carries a single OK or NG for all six lists together.
                            isError = false;
                        }
                    }
                }
                #endregion
                //ステータス設定
                if (isError)
                {
                    //ステータス：OK
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //ステータス：NG
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //ステータス：NG
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            //返却
            returnResponse();
        }
    }
}
