/*
 * Builds the row list for the GL下ｺﾝｸﾘｰﾄ section and stores it in dicDokojiHiroi under
 * RCjigyo.GL下ｺﾝｸﾘｰﾄ. It starts with addEmptyRow and a heading row, then runs seven input routines,
 * whose counts decide which formula terms and which rows from dicDokojiHiroi_TMP go in. It ends
 * with a summary row whose formula joins those terms. HYOJI_JUN and each numberingHiroiList start
 * value come from the running row count, so rows must be added in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using SYMETEC_COMMON_LIB;
namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// RC工事：GL下ｺﾝｸﾘｰﾄ
        /// </summary>
        /// <returns>True:正常、False:異常</returns>
        private bool inputGLshitaConcrete()
        {
            List<UdtDokojiHiroi> listRimaster = new List<UdtDokojiHiroi>();

            bool blnRet = true;

            // Runs before the heading is built, so whatever it adds is counted in the heading's
            // HYOJI_JUN.
            addEmptyRow(ref listRimaster, -1);

            #region GL下ｺﾝｸﾘｰﾄ見出し
            UdtDokojiHiroi newHiroi = new UdtDokojiHiroi();
            newHiroi.DOKOJI_KEY = null;
            // HYOJI_JUN is the number of rows already in the list, so it follows on from the rows
            // that addEmptyRow added.
            newHiroi.HYOJI_JUN = listRimaster.Count();
            newHiroi.NM = STR_GL_DOWN_CONCRETE;
            newHiroi.CALC_SHIKI = null;
            newHiroi.TOTAL_SHIJI_S = null;
            newHiroi.TOTAL_SHIJI_E = null;
            newHiroi.MEMORY_KIGO = null;
            newHiroi.ZOKUSEI = null;
            newHiroi.CALC_KEKA = null;
            newHiroi.ROW_TOTAL = null;
            newHiroi.TANI_NM = null;
            newHiroi.BUI_CD = null;
            newHiroi.KAMOKU_CD = null;
            newHiroi.KAIPAGE_FLG = null;
            newHiroi.SHITA_KEISEN_FLG = false;
            listRimaster.Add(newHiroi);
            #endregion

            #region データ取得
            // Each slot holds the count from one input routine, and the slot order sets the order
            // of formula terms and row groups below. All seven routines run, even when an earlier
            // one returns zero.
            int[] Counts = new int[7];
            Counts[0] = inputGLCon_Kiso();
            Counts[1] = inputGL_Hashira();
            // The same routine is called twice, once for DOKOJI_BUI.FG and once for DOKOJI_BUI.FB;
            // their rows are read below from the 基礎大梁 and 基礎小梁 keys.
            Counts[2] = inputGLCon_Hari(DOKOJI_BUI.FG);
            Counts[3] = inputGLCon_Hari(DOKOJI_BUI.FB);
            Counts[4] = inputGL_Soban();
            Counts[5] = inputGL_Doma();
            Counts[6] = inputGL_Kabe();

            // Stays null unless at least one count is positive. In that case the summary row gets
            // a null CALC_SHIKI.
            string sCalcShiki = null;
            if (Counts[0] > 0)
            {
                // The first positive count sets the formula to its st constant, and each later
                // positive count appends a "+" literal. For example, with Counts = {0, 3, 0, 0, 2,
                // 0, 0} the result is stGB followed by "+GE".
                sCalcShiki = stGA;

                // A positive count adds a formula term even when no rows are stored for the key.
                // Rows are copied only when the key exists and its list is not empty.
                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎].Count() > 0)
                {
                    // The current row count is passed in, which places this group after everything
                    // added so far. The returned list replaces the stored one, so
                    // dicDokojiHiroi_TMP keeps the renumbered rows.
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎], listRimaster.Count);


                    // The same row objects are added, not copies, so later changes to them show in
                    // both collections.
                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            if (Counts[1] > 0)
            {
                // Each block below repeats the first one with its own constant, literal and key.
                // Moving a block changes both the formula term order and the row order.
                if (string.IsNullOrEmpty(sCalcShiki))
                    sCalcShiki = stGB;
                else
                    sCalcShiki += "+GB";

                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン柱)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン柱].Count() > 0)
                {
                    // Uses the count after any 基礎 rows, so this group follows them.
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン柱] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン柱], listRimaster.Count);
     
                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン柱])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            if (Counts[2] > 0)
            {
                if (string.IsNullOrEmpty(sCalcShiki))
                    sCalcShiki = stGC;
                else
                    sCalcShiki += "+GC";

                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎大梁)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁].Count() > 0)
                {
                    // Rows for the DOKOJI_BUI.FG call are read from the 基礎大梁 key.
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁], listRimaster.Count);

                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            if (Counts[3] > 0)
            {
                if (string.IsNullOrEmpty(sCalcShiki))
                    sCalcShiki = stGD;
                else
                    sCalcShiki += "+GD";

                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎小梁)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁].Count() > 0)
                {
                    // Rows for the DOKOJI_BUI.FB call are read from the 基礎小梁 key.
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁], listRimaster.Count);

                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            if (Counts[4] > 0)
            {
                if (string.IsNullOrEmpty(sCalcShiki))
                    sCalcShiki = stGE;
                else
                    sCalcShiki += "+GE";

                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン礎版)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン礎版].Count() > 0)
                {
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン礎版] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン礎版], listRimaster.Count);

                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン礎版])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            if (Counts[5] > 0)
            {
                if (string.IsNullOrEmpty(sCalcShiki))
                    sCalcShiki = stGF;
                else
                    sCalcShiki += "+GF";

                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン土間)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン土間].Count() > 0)
                {
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン土間] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン土間], listRimaster.Count);

                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン土間])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            if (Counts[6] > 0)
            {
                if (string.IsNullOrEmpty(sCalcShiki))
                    sCalcShiki = stGG;
                else
                    sCalcShiki += "+GG";

                if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン壁)
                    && this.dicDokojiHiroi_TMP[RCjigyo.GLコン壁].Count() > 0)
                {
                    // This is the last group, so its numbering starts after every earlier group's
                    // rows.
                    this.dicDokojiHiroi_TMP[RCjigyo.GLコン壁] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.GLコン壁], listRimaster.Count);

                    foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.GLコン壁])
                    {
                        listRimaster.Add(hiroi);
                    }
                }
            }
            #endregion

            #region GLｺﾝ下合計
            UdtDokojiHiroi kiso = new UdtDokojiHiroi();
            kiso.DOKOJI_KEY = null;
            // Placed after every copied row, so the summary is always the last row in the list.
            kiso.HYOJI_JUN = listRimaster.Count();
            kiso.NM = STR_GL_SHITA_SUM;
            // Joins the terms for every routine with a positive count, in slot order. Its value is
            // null when all seven counts are zero.
            kiso.CALC_SHIKI = sCalcShiki;
            kiso.TOTAL_SHIJI_S = null;
            kiso.TOTAL_SHIJI_E = null;
            // The summary row is the only row here with a memory symbol and a unit.
            kiso.MEMORY_KIGO = stEQUAL_GZ;
            kiso.ZOKUSEI = null;
            kiso.CALC_KEKA = null;
            kiso.ROW_TOTAL = null;
            kiso.TANI_NM = stTANI_RYUBEI;
            kiso.BUI_CD = null;
            kiso.KAMOKU_CD = null;
            kiso.KAIPAGE_FLG = null;
            kiso.SHITA_KEISEN_FLG = false;
            listRimaster.Add(kiso);

            // Assigning through the indexer replaces any list already stored under this key.
            this.dicDokojiHiroi[RCjigyo.GL下ｺﾝｸﾘｰﾄ] = listRimaster;
            #endregion

            return blnRet;
        }
    }
}
