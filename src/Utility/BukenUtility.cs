/*
 * Builds and saves per-level criteria for a building through stored procedures. UpdateBukenKijun
 * sends one UdtBukenGaiyo row and an option code to a write procedure and reports success as a
 * bool. GetKaikijun reads every UdtKaiKijun row once and builds an ordered list from the
 * KAI_KOSEI_* counts of the given UdtBukenGaiyo: an F entry, B entries counting down, plain
 * numbered entries, P entries, and one closing R or PR entry. A code with no matching row gets a
 * new default entry, and KAI_SEQ and SEQ are numbered from 1 in list order.
 */
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_SERVER.Base;


namespace K_RC_SERVER.Utility
{
    public class BukenUtility
    { 
        /// <summary>
        /// Returns true only when the procedure ran and returned zero. A null optionCode, a
        /// non-zero return value and any exception all give false, so callers cannot tell these
        /// cases apart.
        /// </summary>
        public static bool UpdateBukenKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtBukenGaiyo bukenGaiyo,Int32? optionCode)
        {
            bool result = false;

            // This check runs before any connection is opened, so a missing option code never
            // reaches the database.
            if (optionCode == null)
            {
                return result;
            }


            try
            {
                // The procedure is chosen by the type name of
                // ProcedureConstant.WriteBukenKijunChange, and the using block disposes the access
                // object even when the call throws.
                using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKijunChange).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm,
                    null, "UpdateBukenKijun", "c:\\開発\\src\\fks\\K-RC-下期リリース用\\K-RC_SERVER\\Utility\\BukenUtility.cs"))
                {
                    // The single row is wrapped in a one-element list so that List2DataTable can
                    // turn it into the structured table parameter.
                    dba.SetParam("UdtBukenGaiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBukenGaiyo>(new List<UdtBukenGaiyo>() { bukenGaiyo }));
                    dba.SetParam("OPTION_CD", SqlDbType.Int, optionCode);

                    dba.ExecProcedure();

                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE._0)
                    {
                        result = true;
                    }
                }
            }
            catch
            {
                // Exceptions are swallowed here, and nothing is logged or rethrown.
                result = false;
            }


            return result;
        }

        /// <summary>
        /// Ver4.0.0②　改訂基準の取得を行う
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="bukenGaiyo"></param>
        public static List<UdtKaiKijun> GetKaikijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm,UdtBukenGaiyo bukenGaiyo)
        {
            List<UdtKaiKijun> result = new List<UdtKaiKijun>();

            // Every code below is matched against this one result set. A null read makes the whole
            // method return null rather than an empty list.
            var kijuns = ExecReadProcedureUtility.ExecReadKaiKijun(rcServiceBase, dbCon, dbNm);


            int seq = 1;

            if (kijuns == null)
            {
                return null;
            }
            //垂直
            var tmpKaikijuns = kijuns.Where(x => (x.SUICHOKU_KAI_CD ?? string.Empty).Trim() == "F").ToList();

            // Codes are trimmed before they are compared, and a null SUICHOKU_KAI_CD counts as
            // empty, so it never matches.
            if (tmpKaikijuns.Count() == 0)
            {
                //垂直改訂の記載がなかった場合
                tmpKaikijuns.Add(new UdtKaiKijun() { SUICHOKU_KAI_CD = "F", SUIHEI_KAI_CD = "F" });
            }

            // When several rows share a code, only the first one is used. Because seq starts at 1,
            // the F entry always gets KAI_SEQ 1.
            var paramKaiKijun = tmpKaikijuns.First();

            paramKaiKijun.KAI_SEQ = seq;
            paramKaiKijun.SEQ = seq;
            result.Add(paramKaiKijun);
            seq++;



            // A null KAI_KOSEI_CHIKA counts as 0. With a value of 2, the loop adds B2 and then B1,
            // which take seq 2 and 3.
            for (int i = bukenGaiyo.KAI_KOSEI_CHIKA ?? 0; i >= 1; i--)
            {
                tmpKaikijuns = kijuns.Where(x => (x.SUICHOKU_KAI_CD ?? string.Empty).Trim() == "B"+ i).ToList();

                if (tmpKaikijuns.Count() == 0)
                {
                    //垂直改訂の記載がなかった場合
                    tmpKaikijuns.Add(new UdtKaiKijun() { SUICHOKU_KAI_CD = "B" + i, SUIHEI_KAI_CD = "B" + i});
                }

                paramKaiKijun = tmpKaikijuns.First();

                paramKaiKijun.KAI_SEQ = seq;
                paramKaiKijun.SEQ = seq;
                result.Add(paramKaiKijun);
                seq++;
            }


            // A null count makes the lifted comparison false, so no entries are added.
            for (int i = 1; i <= bukenGaiyo.KAI_KOSEI_IPAN; i++)
            {
                tmpKaikijuns = kijuns.Where(x => (x.SUICHOKU_KAI_CD ?? string.Empty).Trim() == i.ToString()).ToList();

                if (tmpKaikijuns.Count() == 0)
                {
                    //垂直改訂の記載がなかった場合
                    tmpKaikijuns.Add(new UdtKaiKijun() { SUICHOKU_KAI_CD = i.ToString(), SUIHEI_KAI_CD = i.ToString() });
                }

                paramKaiKijun = tmpKaikijuns.First();

                paramKaiKijun.KAI_SEQ = seq;
                paramKaiKijun.SEQ = seq;
                result.Add(paramKaiKijun);
                seq++;
            }


            for (int i = 1; i <= bukenGaiyo.KAI_KOSEI_PENT; i++)
            {
                tmpKaikijuns = kijuns.Where(x => (x.SUICHOKU_KAI_CD ?? string.Empty).Trim() == "P" + i).ToList();

                // Only P1 falls back to SUIHEI_KAI_CD R. Later P entries default to their own
                // code.
                if (tmpKaikijuns.Count() == 0)
                {
                    //垂直改訂の記載がなかった場合
                    if (i == 1)
                    {
                        //ペント1を設定した場合
                        tmpKaikijuns.Add(new UdtKaiKijun() { SUICHOKU_KAI_CD = "P" + i, SUIHEI_KAI_CD = "R" });
                    }
                    else
                    {
                        tmpKaikijuns.Add(new UdtKaiKijun() { SUICHOKU_KAI_CD = "P" + i, SUIHEI_KAI_CD = "P" + i });
                    }
                }

                paramKaiKijun = tmpKaikijuns.First();

                paramKaiKijun.KAI_SEQ = seq;
                paramKaiKijun.SEQ = seq;
                result.Add(paramKaiKijun);
                seq++;
            }

            // Example: CHIKA 2, IPAN 3 and PENT 0 give F, B2, B1, 1, 2, 3 and then an R row whose
            // SUICHOKU_KAI_CD is null, with seq 1 to 7.
            if ((bukenGaiyo.KAI_KOSEI_PENT ?? 0) == 0)
            {
                //ペント0を設定した場合
                tmpKaikijuns = kijuns.Where(x => x.SUICHOKU_KAI_CD == null && (x.SUIHEI_KAI_CD ?? string.Empty).Trim() == "R").ToList();

                if (tmpKaikijuns.Count() == 0)
                {
                    //水平改訂がない場合
                    tmpKaikijuns.Add(new UdtKaiKijun() { SUIHEI_KAI_CD = "R"});
                }

                paramKaiKijun = tmpKaikijuns.First();

                paramKaiKijun.KAI_SEQ = seq;
                paramKaiKijun.SEQ = seq;
                result.Add(paramKaiKijun);
            }
            else
            {
                //ペント1以上を設定した場合
                tmpKaikijuns = kijuns.Where(x => (x.SUIHEI_KAI_CD ?? string.Empty).Trim() == "PR").ToList();

                // Unlike the R match above, the PR match ignores SUICHOKU_KAI_CD.
                if (tmpKaikijuns.Count() == 0)
                {
                    //ペント部分の水平が指定されていない場合
                    tmpKaikijuns.Add(new UdtKaiKijun() { SUIHEI_KAI_CD = "PR" });
                }

                paramKaiKijun = tmpKaikijuns.First();

                paramKaiKijun.KAI_SEQ = seq;
                paramKaiKijun.SEQ = seq;
                result.Add(paramKaiKijun);
                seq++;
            }


            return result;
        }


    }
}
