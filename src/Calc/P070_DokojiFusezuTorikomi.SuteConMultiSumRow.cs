/*
 * Builds the block of 捨コン total rows and stores it in dicDokojiHiroi under RCjigyo.捨コン計作成,
 * replacing any entry already there. It checks six categories in a fixed order: 独立基礎, 連続基礎, 基礎大梁,
 * 基礎小梁, 礎版 and 土間. For each category that is present, it appends formula rows and records the
 * first and last row numbers those rows occupy. A category's formula rows are either one row built
 * from the thickness in listXMLDKEnv, or one row per distinct non-empty ZOKUSEI built from
 * DicSuteConKigo symbols and GetAtsu. The recorded ranges then feed optional per-category subtotal
 * rows and a final grand total row spanning all formula rows. The method needs
 * dojReadDokojiFusezuData.DokojiOption: when it is null, the method returns false before building
 * anything.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;

using RcCmnLib = K_RC_COMMON_LIB;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : Base.KRcServiceBase
    {
        /// <summary>捨コン合計行作成
        /// <para>Date         : 2019/12/18</para>
        /// <para>Description  : 捨コン合計行の作成</para>
        /// </summary>
        /// <returns>true(正常終了) fale(異常終了)</returns>
        private Boolean createSuteConMultiSumRow()
        {
            // ret starts as true and is never reassigned, so the only false result is the early
            // return when the option object is missing.
            Boolean ret = true;

            // These twelve counters hold, per category, the start (Shita) and end (Sima) row
            // numbers of that category's formula rows. They stay 0 for any category that is
            // skipped, and the grand total later relies on a start of 0 meaning that no category
            // produced rows.
            Int32 intSuteConDokuritsuShitaSum = 0;
            Int32 intSuteConDokuritsuSimaSum = 0;
            Int32 intSuteConRenzokuShitaSum = 0;
            Int32 intSuteConRenzokuSimaSum = 0;
            Int32 intSuteConOoharisShitaSum = 0;
            Int32 intSuteConOoharisSimaSum = 0;
            Int32 intSuteConKoharisShitaSum = 0;
            Int32 intSuteConKoharisSimaSum = 0;
            Int32 intSuteConSobansShitaSum = 0;
            Int32 intSuteConSobansSimaSum = 0;
            Int32 intSuteConDommasShitaSum = 0;
            Int32 intSuteConDommasSimaSum = 0;

            // Rows are collected in this local list and written to dicDokojiHiroi only at the very
            // end, so an early return leaves the dictionary's 捨コン計作成 entry as it was.
            List<RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi> DokojiUserdataList = new List<RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi>() { };

            //捨ｺﾝ合計計算式作成
            RcCmnLib.DataObject.UserDataType.UdtDokojiOption udtRcOption = null;

            // The option object is fetched before any row is built because its subtotal flag
            // decides, after the formula rows, whether per-category subtotal rows are added.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                udtRcOption = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                // Nothing has been added to the list yet at this point, and dicDokojiHiroi has not
                // been written.
                return false;
            }

            //捨ｺﾝ計行前の空白行
            addEmptyRow(ref DokojiUserdataList, -1);

            // A category counts as present only when its key exists and it holds more than one
            // entry, so a category with exactly one entry is treated like a missing one. The same
            // two-part test is repeated for the subtotal rows and for the start and end of the
            // grand total; changing it in one place but not the others would make those rows point
            // at ranges that were never filled.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
            {
                //捨ｺﾝの厚さが0または27の場合(適切計算の場合)
                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[0] == 0 || 27 <= dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[0])
                {
                    // In this single-row branch, the category gets one row whose formula is "A*"
                    // followed by the foundation thickness CDkFnd.dConcThk divided by 1000 and
                    // formatted with stFORMAT_KEISAN_RESULT. For example, a thickness of 50
                    // becomes 0.05 before formatting.
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDokojiHiroi = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDokojiHiroi.DOKOJI_KEY = null;
                    // HYOJI_JUN takes the list count before the Add, which is the zero-based index
                    // this row will have in DokojiUserdataList.
                    udtDokojiHiroi.HYOJI_JUN = DokojiUserdataList.Count();
                    // The leading spaces in NM are part of the label text and are copied as
                    // written into every row of this category.
                    udtDokojiHiroi.NM = "    (捨ｺﾝ)独立基礎";
                    udtDokojiHiroi.CALC_SHIKI = "A*" + (listXMLDKEnv.CDkFnd.dConcThk / 1000d).ToString(stFORMAT_KEISAN_RESULT); //表示オプションによって変わるが現在はこの表示で固定
                    udtDokojiHiroi.TOTAL_SHIJI_S = null;
                    udtDokojiHiroi.TOTAL_SHIJI_E = null;
                    udtDokojiHiroi.MEMORY_KIGO = null;
                    udtDokojiHiroi.ZOKUSEI = null;
                    udtDokojiHiroi.CALC_KEKA = null;
                    udtDokojiHiroi.ROW_TOTAL = null;
                    // The unit name stTANI_RYUBEI is set on every formula, subtotal and total row
                    // built here.
                    udtDokojiHiroi.TANI_NM = stTANI_RYUBEI;
                    udtDokojiHiroi.BUI_CD = null;
                    udtDokojiHiroi.KAMOKU_CD = null;
                    udtDokojiHiroi.KAIPAGE_FLG = null;
                    udtDokojiHiroi.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDokojiHiroi);
                    // Start and end are both the count after the Add, which is one more than the
                    // row's HYOJI_JUN. For example, with 1 row already in the list, the new row
                    // gets HYOJI_JUN 1 and both values become 2. The subtotal and grand total rows
                    // reuse these numbers as they are, so they follow this count-after-Add
                    // convention rather than HYOJI_JUN.
                    intSuteConDokuritsuShitaSum = DokojiUserdataList.Count();
                    intSuteConDokuritsuSimaSum = DokojiUserdataList.Count();
                }
                //厚さが指定されている場合
                else
                {
                    // In this attribute branch, the start is fixed before any row is added as
                    // count plus one. That equals the count-after-Add value the first attribute
                    // row will produce: for example, count 2 gives start 3.
                    intSuteConDokuritsuShitaSum = DokojiUserdataList.Count() + 1;

                    // GroupBy yields groups in the order their keys first appear, so this list
                    // holds each distinct ZOKUSEI once, in first-occurrence order. A null or empty
                    // value forms its own group, which the loop below passes over.
                    List<string> zokueiList = dicDokojiHiroi[RCjigyo.捨コン独立基礎].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    // tempcnt starts at 1 and advances only when a row is actually written. The
                    // n-th attribute row therefore always uses symbol n from DicSuteConKigo[0], no
                    // matter where empty attributes fell in the list.
                    Int32 tempcnt = 1;
                    foreach (string dkZokuSei in zokueiList)
                    {
                        if (!string.IsNullOrEmpty(dkZokuSei))
                        {
                            RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                            udtDkgSum.DOKOJI_KEY = null;
                            udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                            udtDkgSum.NM = "    (捨ｺﾝ)独立基礎";
                            // The formula joins this attribute's symbol, "*", and the text GetAtsu
                            // returns for prefix "A" and this attribute. The attribute drives the
                            // formula, but the row's own ZOKUSEI is still left null below.
                            udtDkgSum.CALC_SHIKI = dojReadDokojiFusezuXMLData.DicSuteConKigo[0][tempcnt] + "*" + GetAtsu("A", dkZokuSei);
                            udtDkgSum.TOTAL_SHIJI_S = null;
                            udtDkgSum.TOTAL_SHIJI_E = null;
                            udtDkgSum.MEMORY_KIGO = null;
                            udtDkgSum.ZOKUSEI = null;
                            udtDkgSum.CALC_KEKA = null;
                            udtDkgSum.ROW_TOTAL = null;
                            udtDkgSum.TANI_NM = stTANI_RYUBEI;
                            udtDkgSum.BUI_CD = null;
                            udtDkgSum.KAMOKU_CD = null;
                            udtDkgSum.KAIPAGE_FLG = null;
                            udtDkgSum.SHITA_KEISEN_FLG = false;
                            DokojiUserdataList.Add(udtDkgSum);
                            tempcnt++;
                        }
                    }

                    // The end is the count after the last attribute row. For example, two
                    // non-empty attributes added to a list of 2 rows give start 3 and end 4, which
                    // match the HYOJI_JUN values 2 and 3 plus one.
                    intSuteConDokuritsuSimaSum = DokojiUserdataList.Count();
                }
            }

            // This block has the same structure as the 独立基礎 block, using index 1 of
            // DicSuteConAtsuCnt and DicSuteConKigo. Because it appends straight after the previous
            // category with nothing in between, its start is always one past the previous present
            // category's end.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
            {
                //捨ｺﾝの厚さが0または27の場合(適切計算の場合)
                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[1] == 0 || 27 <= dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[1])
                {
                    // In this single-row branch for 連続基礎, the formula prefix is "AR" and the
                    // thickness comes from CDkAFnd.dConcThk, scaled by 1000 and formatted the same
                    // way as the first category.
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDokojiHiroi = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDokojiHiroi.DOKOJI_KEY = null;
                    udtDokojiHiroi.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDokojiHiroi.NM = "    (捨ｺﾝ)連続基礎";
                    udtDokojiHiroi.CALC_SHIKI = "AR*" + (listXMLDKEnv.CDkAFnd.dConcThk / 1000d).ToString(stFORMAT_KEISAN_RESULT); //表示オプションによって変わるが現在はこの表示で固定
                    udtDokojiHiroi.TOTAL_SHIJI_S = null;
                    udtDokojiHiroi.TOTAL_SHIJI_E = null;
                    udtDokojiHiroi.MEMORY_KIGO = null;
                    udtDokojiHiroi.ZOKUSEI = null;
                    udtDokojiHiroi.CALC_KEKA = null;
                    udtDokojiHiroi.ROW_TOTAL = null;
                    udtDokojiHiroi.TANI_NM = stTANI_RYUBEI;
                    udtDokojiHiroi.BUI_CD = null;
                    udtDokojiHiroi.KAMOKU_CD = null;
                    udtDokojiHiroi.KAIPAGE_FLG = null;
                    udtDokojiHiroi.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDokojiHiroi);
                    // Both start and end become the count after the Add, following the same
                    // convention as the other categories.
                    intSuteConRenzokuShitaSum = DokojiUserdataList.Count();
                    intSuteConRenzokuSimaSum = DokojiUserdataList.Count();
                }
                //厚さが指定されている場合
                else
                {
                    // The start is set to count plus one before the attribute loop, as in the
                    // first category.
                    intSuteConRenzokuShitaSum = DokojiUserdataList.Count() + 1;

                    // This gives the distinct ZOKUSEI values of the 連続基礎 entries in
                    // first-occurrence order, including a possible null or empty group that the
                    // loop skips.
                    List<string> zokueiList = dicDokojiHiroi[RCjigyo.捨コン連続基礎].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    Int32 tempcnt = 1;
                    foreach (string dkZokuSei in zokueiList)
                    {
                        if (!string.IsNullOrEmpty(dkZokuSei))
                        {
                            RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                            udtDkgSum.DOKOJI_KEY = null;
                            udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                            udtDkgSum.NM = "    (捨ｺﾝ)連続基礎";
                            // Attribute rows here pass the constant stAR to GetAtsu, while the
                            // single-row formula above writes the literal "AR" directly.
                            udtDkgSum.CALC_SHIKI = dojReadDokojiFusezuXMLData.DicSuteConKigo[1][tempcnt] + "*" + GetAtsu(stAR, dkZokuSei);
                            udtDkgSum.TOTAL_SHIJI_S = null;
                            udtDkgSum.TOTAL_SHIJI_E = null;
                            udtDkgSum.MEMORY_KIGO = null;
                            udtDkgSum.ZOKUSEI = null;
                            udtDkgSum.CALC_KEKA = null;
                            udtDkgSum.ROW_TOTAL = null;
                            udtDkgSum.TANI_NM = stTANI_RYUBEI;
                            udtDkgSum.BUI_CD = null;
                            udtDkgSum.KAMOKU_CD = null;
                            udtDkgSum.KAIPAGE_FLG = null;
                            udtDkgSum.SHITA_KEISEN_FLG = false;
                            DokojiUserdataList.Add(udtDkgSum);
                            tempcnt++;
                        }
                    }

                    // The end is the count after the last 連続基礎 attribute row.
                    intSuteConRenzokuSimaSum = DokojiUserdataList.Count();
                }
            }

            // This is the 基礎大梁 block, using index 2 of DicSuteConAtsuCnt and DicSuteConKigo,
            // prefix "B", and the thickness CDkBmLg.dConcThk.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
            {
                //捨ｺﾝの厚さが0または27の場合(適切計算の場合)
                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[2] == 0 || 27 <= dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[2])
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDokojiHiroi = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDokojiHiroi.DOKOJI_KEY = null;
                    udtDokojiHiroi.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDokojiHiroi.NM = "    (捨ｺﾝ)基礎大梁";
                    udtDokojiHiroi.CALC_SHIKI = "B*" + (listXMLDKEnv.CDkBmLg.dConcThk / 1000d).ToString(stFORMAT_KEISAN_RESULT); //表示オプションによって変わるが現在はこの表示で固定
                    udtDokojiHiroi.TOTAL_SHIJI_S = null;
                    udtDokojiHiroi.TOTAL_SHIJI_E = null;
                    udtDokojiHiroi.MEMORY_KIGO = null;
                    udtDokojiHiroi.ZOKUSEI = null;
                    udtDokojiHiroi.CALC_KEKA = null;
                    udtDokojiHiroi.ROW_TOTAL = null;
                    udtDokojiHiroi.TANI_NM = stTANI_RYUBEI;
                    udtDokojiHiroi.BUI_CD = null;
                    udtDokojiHiroi.KAMOKU_CD = null;
                    udtDokojiHiroi.KAIPAGE_FLG = null;
                    udtDokojiHiroi.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDokojiHiroi);
                    // Start and end are the same value because exactly one row was added.
                    intSuteConOoharisShitaSum = DokojiUserdataList.Count();
                    intSuteConOoharisSimaSum = DokojiUserdataList.Count();
                }
                //厚さが指定されている場合
                else
                {
                    // The start is set one past the current count before the loop, so it lines up
                    // with the first attribute row.
                    intSuteConOoharisShitaSum = DokojiUserdataList.Count() + 1;

                    List<string> zokueiList = dicDokojiHiroi[RCjigyo.捨コン基礎大梁].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    Int32 tempcnt = 1;
                    foreach (string dkZokuSei in zokueiList)
                    {
                        if (!string.IsNullOrEmpty(dkZokuSei))
                        {
                            RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                            udtDkgSum.DOKOJI_KEY = null;
                            udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                            udtDkgSum.NM = "    (捨ｺﾝ)基礎大梁";
                            // The symbol comes from DicSuteConKigo[2], indexed from 1 by tempcnt,
                            // and the thickness text comes from GetAtsu with prefix "B".
                            udtDkgSum.CALC_SHIKI = dojReadDokojiFusezuXMLData.DicSuteConKigo[2][tempcnt] + "*" + GetAtsu("B", dkZokuSei);
                            udtDkgSum.TOTAL_SHIJI_S = null;
                            udtDkgSum.TOTAL_SHIJI_E = null;
                            udtDkgSum.MEMORY_KIGO = null;
                            udtDkgSum.ZOKUSEI = null;
                            udtDkgSum.CALC_KEKA = null;
                            udtDkgSum.ROW_TOTAL = null;
                            udtDkgSum.TANI_NM = stTANI_RYUBEI;
                            udtDkgSum.BUI_CD = null;
                            udtDkgSum.KAMOKU_CD = null;
                            udtDkgSum.KAIPAGE_FLG = null;
                            udtDkgSum.SHITA_KEISEN_FLG = false;
                            DokojiUserdataList.Add(udtDkgSum);
                            tempcnt++;
                        }
                    }

                    // The end is the count after the last 基礎大梁 attribute row.
                    intSuteConOoharisSimaSum = DokojiUserdataList.Count();
                }
            }

            // This is the 基礎小梁 block, using index 3 of DicSuteConAtsuCnt and DicSuteConKigo,
            // prefix "C", and the thickness CDkBmSh.dConcThk.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
            {
                //捨ｺﾝの厚さが0または27の場合(適切計算の場合)
                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[3] == 0 || 27 <= dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[3])
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDokojiHiroi = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDokojiHiroi.DOKOJI_KEY = null;
                    udtDokojiHiroi.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDokojiHiroi.NM = "    (捨ｺﾝ)基礎小梁";
                    udtDokojiHiroi.CALC_SHIKI = "C*" + (listXMLDKEnv.CDkBmSh.dConcThk / 1000d).ToString(stFORMAT_KEISAN_RESULT); //表示オプションによって変わるが現在はこの表示で固定
                    udtDokojiHiroi.TOTAL_SHIJI_S = null;
                    udtDokojiHiroi.TOTAL_SHIJI_E = null;
                    udtDokojiHiroi.MEMORY_KIGO = null;
                    udtDokojiHiroi.ZOKUSEI = null;
                    udtDokojiHiroi.CALC_KEKA = null;
                    udtDokojiHiroi.ROW_TOTAL = null;
                    udtDokojiHiroi.TANI_NM = stTANI_RYUBEI;
                    udtDokojiHiroi.BUI_CD = null;
                    udtDokojiHiroi.KAMOKU_CD = null;
                    udtDokojiHiroi.KAIPAGE_FLG = null;
                    udtDokojiHiroi.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDokojiHiroi);
                    // Start and end both point at the single row just added.
                    intSuteConKoharisShitaSum = DokojiUserdataList.Count();
                    intSuteConKoharisSimaSum = DokojiUserdataList.Count();
                }
                //厚さが指定されている場合
                else
                {
                    // The start is fixed before the attribute rows are added, using the
                    // count-plus-one rule.
                    intSuteConKoharisShitaSum = DokojiUserdataList.Count() + 1;

                    List<string> zokueiList = dicDokojiHiroi[RCjigyo.捨コン基礎小梁].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    Int32 tempcnt = 1;
                    foreach (string dkZokuSei in zokueiList)
                    {
                        if (!string.IsNullOrEmpty(dkZokuSei))
                        {
                            RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                            udtDkgSum.DOKOJI_KEY = null;
                            udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                            udtDkgSum.NM = "    (捨ｺﾝ)基礎小梁";
                            // The symbol comes from DicSuteConKigo[3], and the thickness text
                            // comes from GetAtsu with prefix "C".
                            udtDkgSum.CALC_SHIKI = dojReadDokojiFusezuXMLData.DicSuteConKigo[3][tempcnt] + "*" + GetAtsu("C", dkZokuSei);
                            udtDkgSum.TOTAL_SHIJI_S = null;
                            udtDkgSum.TOTAL_SHIJI_E = null;
                            udtDkgSum.MEMORY_KIGO = null;
                            udtDkgSum.ZOKUSEI = null;
                            udtDkgSum.CALC_KEKA = null;
                            udtDkgSum.ROW_TOTAL = null;
                            udtDkgSum.TANI_NM = stTANI_RYUBEI;
                            udtDkgSum.BUI_CD = null;
                            udtDkgSum.KAMOKU_CD = null;
                            udtDkgSum.KAIPAGE_FLG = null;
                            udtDkgSum.SHITA_KEISEN_FLG = false;
                            DokojiUserdataList.Add(udtDkgSum);
                            tempcnt++;
                        }
                    }

                    // The end is the count after the last 基礎小梁 attribute row.
                    intSuteConKoharisSimaSum = DokojiUserdataList.Count();
                }
            }

            // This is the 礎版 block, using index 4 of DicSuteConAtsuCnt and DicSuteConKigo, prefix
            // "D", and the thickness CDkBFlr.dConcThk.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
            {
                //捨ｺﾝの厚さが0または27の場合(適切計算の場合)
                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4] == 0 || 27 <= dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[4])
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDokojiHiroi = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDokojiHiroi.DOKOJI_KEY = null;
                    udtDokojiHiroi.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDokojiHiroi.NM = "    (捨ｺﾝ)礎版";
                    udtDokojiHiroi.CALC_SHIKI = "D*" + (listXMLDKEnv.CDkBFlr.dConcThk / 1000d).ToString(stFORMAT_KEISAN_RESULT); //表示オプションによって変わるが現在はこの表示で固定
                    udtDokojiHiroi.TOTAL_SHIJI_S = null;
                    udtDokojiHiroi.TOTAL_SHIJI_E = null;
                    udtDokojiHiroi.MEMORY_KIGO = null;
                    udtDokojiHiroi.ZOKUSEI = null;
                    udtDokojiHiroi.CALC_KEKA = null;
                    udtDokojiHiroi.ROW_TOTAL = null;
                    udtDokojiHiroi.TANI_NM = stTANI_RYUBEI;
                    udtDokojiHiroi.BUI_CD = null;
                    udtDokojiHiroi.KAMOKU_CD = null;
                    udtDokojiHiroi.KAIPAGE_FLG = null;
                    udtDokojiHiroi.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDokojiHiroi);
                    // Start and end both point at the single row just added.
                    intSuteConSobansShitaSum = DokojiUserdataList.Count();
                    intSuteConSobansSimaSum = DokojiUserdataList.Count();
                }
                //厚さが指定されている場合
                else
                {
                    // The start is fixed before the attribute rows are added, using the
                    // count-plus-one rule.
                    intSuteConSobansShitaSum = DokojiUserdataList.Count() + 1;

                    List<string> zokueiList = dicDokojiHiroi[RCjigyo.捨コン礎版].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    Int32 tempcnt = 1;
                    foreach (string dkZokuSei in zokueiList)
                    {
                        if (!string.IsNullOrEmpty(dkZokuSei))
                        {
                            RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                            udtDkgSum.DOKOJI_KEY = null;
                            udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                            udtDkgSum.NM = "    (捨ｺﾝ)礎版";
                            // The symbol comes from DicSuteConKigo[4], and the thickness text
                            // comes from GetAtsu with prefix "D".
                            udtDkgSum.CALC_SHIKI = dojReadDokojiFusezuXMLData.DicSuteConKigo[4][tempcnt] + "*" + GetAtsu("D", dkZokuSei);
                            udtDkgSum.TOTAL_SHIJI_S = null;
                            udtDkgSum.TOTAL_SHIJI_E = null;
                            udtDkgSum.MEMORY_KIGO = null;
                            udtDkgSum.ZOKUSEI = null;
                            udtDkgSum.CALC_KEKA = null;
                            udtDkgSum.ROW_TOTAL = null;
                            udtDkgSum.TANI_NM = stTANI_RYUBEI;
                            udtDkgSum.BUI_CD = null;
                            udtDkgSum.KAMOKU_CD = null;
                            udtDkgSum.KAIPAGE_FLG = null;
                            udtDkgSum.SHITA_KEISEN_FLG = false;
                            DokojiUserdataList.Add(udtDkgSum);
                            tempcnt++;
                        }
                    }

                    // The end is the count after the last 礎版 attribute row.
                    intSuteConSobansSimaSum = DokojiUserdataList.Count();
                }
            }

            // This is the 土間 block, the last category in the order, using index 5 of
            // DicSuteConAtsuCnt and DicSuteConKigo, prefix "E", and the thickness
            // CDkEthFlr.dConcThk.
            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
            {
                //捨ｺﾝの厚さが0または27の場合(適切計算の場合)
                if (dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[5] == 0 || 27 <= dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[5])
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDokojiHiroi = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDokojiHiroi.DOKOJI_KEY = null;
                    udtDokojiHiroi.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDokojiHiroi.NM = "    (捨ｺﾝ)土間";
                    udtDokojiHiroi.CALC_SHIKI = "E*" + (listXMLDKEnv.CDkEthFlr.dConcThk / 1000d).ToString(stFORMAT_KEISAN_RESULT); //表示オプションによって変わるが現在はこの表示で固定
                    udtDokojiHiroi.TOTAL_SHIJI_S = null;
                    udtDokojiHiroi.TOTAL_SHIJI_E = null;
                    udtDokojiHiroi.MEMORY_KIGO = null;
                    udtDokojiHiroi.ZOKUSEI = null;
                    udtDokojiHiroi.CALC_KEKA = null;
                    udtDokojiHiroi.ROW_TOTAL = null;
                    udtDokojiHiroi.TANI_NM = stTANI_RYUBEI;
                    udtDokojiHiroi.BUI_CD = null;
                    udtDokojiHiroi.KAMOKU_CD = null;
                    udtDokojiHiroi.KAIPAGE_FLG = null;
                    udtDokojiHiroi.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDokojiHiroi);
                    // Start and end both point at the single row just added.
                    intSuteConDommasShitaSum = DokojiUserdataList.Count();
                    intSuteConDommasSimaSum = DokojiUserdataList.Count();
                }
                //厚さが指定されている場合
                else
                {
                    // The start is fixed before the attribute rows are added, using the
                    // count-plus-one rule.
                    intSuteConDommasShitaSum = DokojiUserdataList.Count() + 1;

                    List<string> zokueiList = dicDokojiHiroi[RCjigyo.捨コン土間].GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                    Int32 tempcnt = 1;
                    foreach (string dkZokuSei in zokueiList)
                    {
                        if (!string.IsNullOrEmpty(dkZokuSei))
                        {
                            RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                            udtDkgSum.DOKOJI_KEY = null;
                            udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                            udtDkgSum.NM = "    (捨ｺﾝ)土間";
                            // The symbol comes from DicSuteConKigo[5], and the thickness text
                            // comes from GetAtsu with prefix "E".
                            udtDkgSum.CALC_SHIKI = dojReadDokojiFusezuXMLData.DicSuteConKigo[5][tempcnt] + "*" + GetAtsu("E", dkZokuSei);
                            udtDkgSum.TOTAL_SHIJI_S = null;
                            udtDkgSum.TOTAL_SHIJI_E = null;
                            udtDkgSum.MEMORY_KIGO = null;
                            udtDkgSum.ZOKUSEI = null;
                            udtDkgSum.CALC_KEKA = null;
                            udtDkgSum.ROW_TOTAL = null;
                            udtDkgSum.TANI_NM = stTANI_RYUBEI;
                            udtDkgSum.BUI_CD = null;
                            udtDkgSum.KAMOKU_CD = null;
                            udtDkgSum.KAIPAGE_FLG = null;
                            udtDkgSum.SHITA_KEISEN_FLG = false;
                            DokojiUserdataList.Add(udtDkgSum);
                            tempcnt++;
                        }
                    }

                    // The end is the count after the last 土間 attribute row, which is also the last
                    // formula row in the list.
                    intSuteConDommasSimaSum = DokojiUserdataList.Count();
                }
            }

            // The flag is nullable, and a null value is treated as false, so subtotal rows are
            // added only when it is explicitly true. These rows come after all formula rows and
            // after another addEmptyRow call, so they fall outside every recorded range and are
            // not counted again by the grand total.
            if (udtRcOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG ?? false)
            {
                //捨ｺﾝ計行前の空白行
                addEmptyRow(ref DokojiUserdataList, -1);

                // Each subtotal row is guarded by the same presence test as its formula rows, so a
                // subtotal is written only for a category whose start and end counters were
                // actually set.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
                {
                    // A subtotal row has no formula. It points at its category's formula rows
                    // through the TOTAL_SHIJI_S and TOTAL_SHIJI_E pair: for example, a single 独立基礎
                    // row recorded at 2 gives a range of 2 to 2.
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDkgSum.DOKOJI_KEY = null;
                    udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDkgSum.NM = STR_DOKURITSU_SUM;
                    udtDkgSum.CALC_SHIKI = null;
                    udtDkgSum.TOTAL_SHIJI_S = intSuteConDokuritsuShitaSum;
                    udtDkgSum.TOTAL_SHIJI_E = intSuteConDokuritsuSimaSum;
                    udtDkgSum.MEMORY_KIGO = null;
                    udtDkgSum.ZOKUSEI = null;
                    udtDkgSum.CALC_KEKA = null;
                    udtDkgSum.ROW_TOTAL = null;
                    udtDkgSum.TANI_NM = stTANI_RYUBEI;
                    // BUI_CD is set to a fixed value for each category's subtotal: 1 for both 独立基礎
                    // and 連続基礎, then 3, 4, 2 and 9 for the rest, as written in each block.
                    udtDkgSum.BUI_CD = 1;
                    udtDkgSum.KAMOKU_CD = null;
                    udtDkgSum.KAIPAGE_FLG = null;
                    udtDkgSum.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDkgSum);
                }


                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDkgSum.DOKOJI_KEY = null;
                    udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDkgSum.NM = STR_RENZOKU_SUM;
                    udtDkgSum.CALC_SHIKI = null;
                    // The 連続基礎 subtotal uses the range recorded in that category's own block,
                    // which always starts after the 独立基礎 rows when both categories are present.
                    udtDkgSum.TOTAL_SHIJI_S = intSuteConRenzokuShitaSum;
                    udtDkgSum.TOTAL_SHIJI_E = intSuteConRenzokuSimaSum;
                    udtDkgSum.MEMORY_KIGO = null;
                    udtDkgSum.ZOKUSEI = null;
                    udtDkgSum.CALC_KEKA = null;
                    udtDkgSum.ROW_TOTAL = null;
                    udtDkgSum.TANI_NM = stTANI_RYUBEI;
                    udtDkgSum.BUI_CD = 1;
                    udtDkgSum.KAMOKU_CD = null;
                    udtDkgSum.KAIPAGE_FLG = null;
                    udtDkgSum.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDkgSum);
                }

                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDkgSum.DOKOJI_KEY = null;
                    udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDkgSum.NM = STR_OOHARI_SUM;
                    udtDkgSum.CALC_SHIKI = null;
                    // The 基礎大梁 subtotal points at the range recorded for that category.
                    udtDkgSum.TOTAL_SHIJI_S = intSuteConOoharisShitaSum;
                    udtDkgSum.TOTAL_SHIJI_E = intSuteConOoharisSimaSum;
                    udtDkgSum.MEMORY_KIGO = null;
                    udtDkgSum.ZOKUSEI = null;
                    udtDkgSum.CALC_KEKA = null;
                    udtDkgSum.ROW_TOTAL = null;
                    udtDkgSum.TANI_NM = stTANI_RYUBEI;
                    udtDkgSum.BUI_CD = 3;
                    udtDkgSum.KAMOKU_CD = null;
                    udtDkgSum.KAIPAGE_FLG = null;
                    udtDkgSum.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDkgSum);
                }

                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDkgSum.DOKOJI_KEY = null;
                    udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDkgSum.NM = STR_KOHARI_SUM;
                    udtDkgSum.CALC_SHIKI = null;
                    // The 基礎小梁 subtotal points at the range recorded for that category.
                    udtDkgSum.TOTAL_SHIJI_S = intSuteConKoharisShitaSum;
                    udtDkgSum.TOTAL_SHIJI_E = intSuteConKoharisSimaSum;
                    udtDkgSum.MEMORY_KIGO = null;
                    udtDkgSum.ZOKUSEI = null;
                    udtDkgSum.CALC_KEKA = null;
                    udtDkgSum.ROW_TOTAL = null;
                    udtDkgSum.TANI_NM = stTANI_RYUBEI;
                    udtDkgSum.BUI_CD = 4;
                    udtDkgSum.KAMOKU_CD = null;
                    udtDkgSum.KAIPAGE_FLG = null;
                    udtDkgSum.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDkgSum);
                }

                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDkgSum.DOKOJI_KEY = null;
                    udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDkgSum.NM = STR_SOBAN_SUM;
                    udtDkgSum.CALC_SHIKI = null;
                    // The 礎版 subtotal points at the range recorded for that category.
                    udtDkgSum.TOTAL_SHIJI_S = intSuteConSobansShitaSum;
                    udtDkgSum.TOTAL_SHIJI_E = intSuteConSobansSimaSum;
                    udtDkgSum.MEMORY_KIGO = null;
                    udtDkgSum.ZOKUSEI = null;
                    udtDkgSum.CALC_KEKA = null;
                    udtDkgSum.ROW_TOTAL = null;
                    udtDkgSum.TANI_NM = stTANI_RYUBEI;
                    udtDkgSum.BUI_CD = 2;
                    udtDkgSum.KAMOKU_CD = null;
                    udtDkgSum.KAIPAGE_FLG = null;
                    udtDkgSum.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDkgSum);
                }

                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
                {
                    RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                    udtDkgSum.DOKOJI_KEY = null;
                    udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                    udtDkgSum.NM = STR_DOMA_SUM;
                    udtDkgSum.CALC_SHIKI = null;
                    // The 土間 subtotal points at the range recorded for that category.
                    udtDkgSum.TOTAL_SHIJI_S = intSuteConDommasShitaSum;
                    udtDkgSum.TOTAL_SHIJI_E = intSuteConDommasSimaSum;
                    udtDkgSum.MEMORY_KIGO = null;
                    udtDkgSum.ZOKUSEI = null;
                    udtDkgSum.CALC_KEKA = null;
                    udtDkgSum.ROW_TOTAL = null;
                    udtDkgSum.TANI_NM = stTANI_RYUBEI;
                    udtDkgSum.BUI_CD = 9;
                    udtDkgSum.KAMOKU_CD = null;
                    udtDkgSum.KAIPAGE_FLG = null;
                    udtDkgSum.SHITA_KEISEN_FLG = false;
                    DokojiUserdataList.Add(udtDkgSum);
                }
            }

            // The grand-total start comes from an else-if chain in the same order the categories
            // were appended, so the first present category wins. Its start is the smallest
            // recorded start.
            Int32 intSuteConStrt = 0;

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
            {
                intSuteConStrt = intSuteConDokuritsuShitaSum;
            }
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
            {
                intSuteConStrt = intSuteConRenzokuShitaSum;
            }
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
            {
                intSuteConStrt = intSuteConOoharisShitaSum;
            }
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
            {
                intSuteConStrt = intSuteConKoharisShitaSum;
            }
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
            {
                intSuteConStrt = intSuteConSobansShitaSum;
            }
            else if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
            {
                intSuteConStrt = intSuteConDommasShitaSum;
            }

            // The end uses separate ifs rather than else-if, so each present category overwrites
            // the value and the last present category's end remains. That is the largest recorded
            // end. Because the formula rows of present categories sit next to each other, this
            // start and end together cover every formula row and no subtotal row.
            Int32 intSuteConEnd = 0;

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン独立基礎) && dicDokojiHiroi[RCjigyo.捨コン独立基礎].Count() > 1)
            {
                intSuteConEnd = intSuteConDokuritsuSimaSum;
            }

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン連続基礎) && dicDokojiHiroi[RCjigyo.捨コン連続基礎].Count() > 1)
            {
                intSuteConEnd = intSuteConRenzokuSimaSum;
            }

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎大梁) && dicDokojiHiroi[RCjigyo.捨コン基礎大梁].Count() > 1)
            {
                intSuteConEnd = intSuteConOoharisSimaSum;
            }

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン基礎小梁) && dicDokojiHiroi[RCjigyo.捨コン基礎小梁].Count() > 1)
            {
                intSuteConEnd = intSuteConKoharisSimaSum;
            }

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン礎版) && dicDokojiHiroi[RCjigyo.捨コン礎版].Count() > 1)
            {
                intSuteConEnd = intSuteConSobansSimaSum;
            }

            if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン土間) && dicDokojiHiroi[RCjigyo.捨コン土間].Count() > 1)
            {
                intSuteConEnd = intSuteConDommasSimaSum;
            }

            // This separator call comes after any subtotal rows, just before the grand total row.
            addEmptyRow(ref DokojiUserdataList, -1);

            // The start can only still be 0 when no category is present, because every recorded
            // start is at least 1: it is either a count after an Add or a count plus one. In that
            // case the total row is still written, but without a range.
            if (intSuteConStrt == 0)
            {
                RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                udtDkgSum.DOKOJI_KEY = null;
                udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                udtDkgSum.NM = STR_SUTECON_SUM;
                udtDkgSum.CALC_SHIKI = null;
                udtDkgSum.TOTAL_SHIJI_S = null;
                udtDkgSum.TOTAL_SHIJI_E = null;
                // MEMORY_KIGO and KAMOKU_CD are set the same way in both branches, and these are
                // the fields that set the grand total apart from the subtotal rows, which leave
                // them null.
                udtDkgSum.MEMORY_KIGO = stEQUAL_SZ;
                udtDkgSum.ZOKUSEI = null;
                udtDkgSum.CALC_KEKA = null;
                udtDkgSum.ROW_TOTAL = null;
                udtDkgSum.TANI_NM = stTANI_RYUBEI;
                udtDkgSum.BUI_CD = null;
                udtDkgSum.KAMOKU_CD = "30";
                udtDkgSum.KAIPAGE_FLG = null;
                udtDkgSum.SHITA_KEISEN_FLG = false;
                DokojiUserdataList.Add(udtDkgSum);
            }
            else
            {
                RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi udtDkgSum = new RcCmnLib.DataObject.UserDataType.UdtDokojiHiroi();
                udtDkgSum.DOKOJI_KEY = null;
                udtDkgSum.HYOJI_JUN = DokojiUserdataList.Count();
                udtDkgSum.NM = STR_SUTECON_SUM;
                udtDkgSum.CALC_SHIKI = null;
                // For example, a single-row 独立基礎 at 2 followed by two 連続基礎 attribute rows at 3 and
                // 4 gives a grand total range of 2 to 4.
                udtDkgSum.TOTAL_SHIJI_S = intSuteConStrt;
                udtDkgSum.TOTAL_SHIJI_E = intSuteConEnd;
                udtDkgSum.MEMORY_KIGO = stEQUAL_SZ;
                udtDkgSum.ZOKUSEI = null;
                udtDkgSum.CALC_KEKA = null;
                udtDkgSum.ROW_TOTAL = null;
                udtDkgSum.TANI_NM = stTANI_RYUBEI;
                udtDkgSum.BUI_CD = null;
                udtDkgSum.KAMOKU_CD = "30";
                udtDkgSum.KAIPAGE_FLG = null;
                udtDkgSum.SHITA_KEISEN_FLG = false;
                DokojiUserdataList.Add(udtDkgSum);
            }

            // The indexer assignment adds the 捨コン計作成 entry or replaces an existing one. This is
            // the only write to dicDokojiHiroi here, and it happens after every read of the other
            // category entries.
            dicDokojiHiroi[RCjigyo.捨コン計作成] = DokojiUserdataList;

            // At this point the option object was present and the rows have been stored, so the
            // result is always true.
            return ret;
        }
    }
}
