/*
 * Decides whether gravel-bed thickness output is needed and builds the title rows for it.
 * checkJyariJigyouAtsu reports whether any of the six thickness counts in the loaded data is
 * within 1 to 26. createJyariTitle builds a row list of leading rows plus one title row named
 * STR_JYARI_JIGYO. It stores that list in the shared dicDokojiHiroi under the 砕石タイトル key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// P070砕石読込み処理
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : K_RC_SERVER.Base.KRcServiceBase
    {
        #region 全体共通

        /// <summary>
        /// 材料集計②で集計した砂利厚さ別出力数量が仕様に沿っているかチェックする
        /// </summary>
        /// <returns></returns>
        private bool checkJyariJigyouAtsu()
        {
            // The flag starts false and is only ever set to true, so the six checks act as an OR.
            // For example, counts {0,0,3,0,0,0} give true, while counts that are all 0, or only 0
            // and 27 or more, give false.
            bool isJyariAtsu = false;

            //砂利地業厚さ①
            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[0] <= 26)
            {
                isJyariAtsu = true;
            }

            //砂利地業厚さ②
            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[1] <= 26)
            {
                isJyariAtsu = true;
            }

            //砂利地業厚さ③
            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[2] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[2] <= 26)
            {
                isJyariAtsu = true;
            }

            //砂利地業厚さ④
            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[3] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[3] <= 26)
            {
                isJyariAtsu = true;
            }

            //砂利地業厚さ⑤
            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[4] <= 26)
            {
                isJyariAtsu = true;
            }
            //砂利地業厚さ⑥
            if (dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[5] >= 1
                                && dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[5] <= 26)
            {
                isJyariAtsu = true;
            }

            return isJyariAtsu;
        }

        /// <summary>
        /// 砂利地業のタイトルを作る
        /// </summary>
        /// <returns></returns>
        private bool createJyariTitle()
        {
            List<UdtDokojiHiroi> lstDokojiHiroi = new List<UdtDokojiHiroi>();

            // Leading rows are added through ref before the title is built, because the title's
            // HYOJI_JUN is read from the list's count afterwards.
            addEmptyRow(ref lstDokojiHiroi, -1);

            // HYOJI_JUN equals the number of rows already in the list, e.g. 1 if one row was added
            // above, so the title sorts after them. Apart from NM and a false SHITA_KEISEN_FLG,
            // every field is null.
            UdtDokojiHiroi UDTDokojiHiroi = new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = lstDokojiHiroi.Count(),
                NM = STR_JYARI_JIGYO,
                CALC_SHIKI = null,
                TOTAL_SHIJI_S = null,
                TOTAL_SHIJI_E = null,
                MEMORY_KIGO = null,
                ZOKUSEI = null,
                CALC_KEKA = null,
                ROW_TOTAL = null,
                TANI_NM = null,
                BUI_CD = null,
                KAMOKU_CD = null,
                KAIPAGE_FLG = null,
                SHITA_KEISEN_FLG = false
            };

            lstDokojiHiroi.Add(UDTDokojiHiroi);

            // The indexer assignment replaces any list already stored under this key instead of
            // appending to it.
            dicDokojiHiroi[RCjigyo.砕石タイトル] = lstDokojiHiroi;
            // The method has no failure path and returns true on every call.
            return true;
        }

        #endregion
    }
}
