/*
 * Loads the CAD output files of the selected fusezu from its CAD folder into this class's list and
 * lookup fields, then fills the counters and symbol tables of dojReadDokojiFusezuXMLData. The
 * environment file must exist and deserialize; every other file falls back to an empty list when
 * LoadXML returns null, and most element records are grouped by kutai ID, whose keys are merged
 * into the caller's set. After loading, each of six element kinds (keys 0 to 5) gets a count of
 * distinct concrete and gravel thicknesses that differ from the defaults in listXMLDKEnv, which
 * this method reads but does not set. Thicknesses are divided by 1000 and rounded to two places
 * away from zero, so 55 and 60 both become 0.06 and count once, while a value equal to the
 * default, say 50, is excluded. Beam records feed two counts, split by cSpType into the G_S and
 * KOMON_S codes with their RET variants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_CAD_CLIENT_LIB.CEnv;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Resource;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 土工事伏図・ファイル取込処理
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region XMLファイル取得

        /// <summary>
        /// XMLファイルを取得
        /// </summary>
        /// <param name="kudaiDivideFlg"></param>
        /// <param name="kutaiIdList"></param>
        /// <returns></returns>
        public bool GetXMLData(bool kudaiDivideFlg, HashSet<string> kutaiIdList)
        {
            // フォルダパス
            string folderPath = Path.Combine(PathUtility.GetCadFolder(this.vmDokojiFusezu.DBConnection.InstanceName, false), vmDokojiFusezu.SelectedFusezu.FUSEZU_NM);

            // 環境情報
            string xmlSystemEnv = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + ".xml";
            // Each element file name is the fusezu name followed by a class constant suffix, so
            // every file of one fusezu shares that prefix inside the same folder.
            string xmlFnd = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cDOKURTSUKISO_XML;
            string xmlBeam = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cHARI_XML;
            string xmlPlw = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cSUKITORI_XML;
            string xmlFlr = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cYUKA_XML;
            string xmlBfrl = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cSOBAN_XML;
            string xmlAfnd = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cRENZOKUKISO_XML;
            string xmlDelFnd = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cDEL_DOKURITSUKISO_XML;
            string xmlDelAfnd = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cDEL_RENZOKUKISO_XML;
            string xmlDelBeam = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cDEL_HARI_XML;
            string xmlSohoriRt = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cSOHORI_XML;
            string xmlNormalFnd = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cNormal_DOKURITSUKISO_XML;
            string xmlNormalAfnd = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cNormal_RENZOKUKISO_XML;
            string xmlNormalBeam = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cNormal_HARI_XML;
            string xmlNormalBfrl = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cNormal_SOBAN_XML;
            string xmlNormalFlr = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cNormal_YUKA_XML;
            string xmlNormalPlr = vmDokojiFusezu.SelectedFusezu.FUSEZU_NM + cNormal_HASHIRA_XML;

            // These three list files are named by the constant alone, without the fusezu name
            // prefix, yet they are still read from the fusezu's folder.
            string xmlListFlr = cList_YUKA_XML;
            string xmlListBfrl = cList_SOBAN_XML;
            string xmlListBeam = cList_HARI_XML;
            try
            {

                // 環境情報
                string xmlPath = Path.Combine(folderPath, xmlSystemEnv);
                // A missing environment file ends the load with false before any field is
                // assigned, and unlike the failures caught below it adds no message to
                // EMessageList.
                if (File.Exists(xmlPath) == false)
                {
                    return false;
                }
                XmlSerializer xmlSerializer = null;
                StreamReader streamReader = null;
                // The serializer reads the whole environment file as one CEnvData; a malformed
                // file throws from Deserialize and is reported by the outer catch.
                xmlSerializer = new XmlSerializer(typeof(CEnvData));
                try
                {
                    // Read as UTF-8; StreamReader still detects a byte-order mark if the file has
                    // one.
                    streamReader = new StreamReader(xmlPath, new UTF8Encoding(false));
                    // listXMLSystemEnv holds a single CEnvData object, unlike the list and lookup
                    // fields filled below.
                    this.listXMLSystemEnv = (CEnvData)xmlSerializer.Deserialize(streamReader);
                }
                finally
                {
                    // Closing in finally releases the file even when Deserialize throws, before
                    // the exception reaches the outer catch.
                    if (streamReader != null)
                    {
                        streamReader.Close();
                    }
                }

                // From here on each field is replaced wholesale by its file's contents; a null
                // result from LoadXML becomes an empty list so later queries never see null.
                this.listXMLRappleOutPut = CommonUtility.LoadXML<CRap>(folderPath, P070_DokojiFusezuTorikomi.cRAPPLE_XML) ?? new List<CRap>();

                // Key rule for every lookup: with kudaiDivideFlg false all records go under the
                // empty string; with it true a blank or whitespace cKutaiID maps to "1" and any
                // other value is kept, so records with "", " " and "1" all land in group "1".
                this.listXMLDokuritsuKisoOutPut = (CommonUtility.LoadXML<CFndRt>(folderPath, xmlFnd) ?? new List<CFndRt>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                // Delete records stay as flat lists, so they add no kutai IDs to the caller's set.
                this.listXMLDokuritsuKisoDelete = CommonUtility.LoadXML<CDelFnd>(folderPath, xmlDelFnd) ?? new List<CDelFnd>();

                this.listXMLHariOutput = (CommonUtility.LoadXML<CBeamRt>(folderPath, xmlBeam) ?? new List<CBeamRt>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLHariDelete = CommonUtility.LoadXML<CDelBeam>(folderPath, xmlDelBeam) ?? new List<CDelBeam>();

                this.listXMLRenzokuKisoOutput = (CommonUtility.LoadXML<CAFndRt>(folderPath, xmlAfnd) ?? new List<CAFndRt>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLRenzokuKisoDelete = CommonUtility.LoadXML<CDelAFnd>(folderPath, xmlDelAfnd) ?? new List<CDelAFnd>();

                this.listXMLYukaOutput = (CommonUtility.LoadXML<CDkFlr>(folderPath, xmlFlr) ?? new List<CDkFlr>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);

                this.listXMLSobanOutput = (CommonUtility.LoadXML<CDkBFlr>(folderPath, xmlBfrl) ?? new List<CDkBFlr>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLSukitoriOutput = (CommonUtility.LoadXML<CPlow>(folderPath, xmlPlw) ?? new List<CPlow>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLSohoriOutput = (CommonUtility.LoadXML<CAlRt>(folderPath, xmlSohoriRt) ?? new List<CAlRt>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);

                // The Normal foundation lists and the Normal column list stay flat, while Normal
                // beam, base slab and floor records are grouped with the same key rule as above.
                this.listXMLNormalDokuritsuKiso = CommonUtility.LoadXML<CFnd>(folderPath, xmlNormalFnd) ?? new List<CFnd>();
                this.listXMLNormalRenzokuKiso = CommonUtility.LoadXML<CAFnd>(folderPath, xmlNormalAfnd) ?? new List<CAFnd>();
                this.listXMLNormalHariOutput = (CommonUtility.LoadXML<CBm>(folderPath, xmlNormalBeam) ?? new List<CBm>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLNormalSobanOutput = (CommonUtility.LoadXML<CFlr>(folderPath, xmlNormalBfrl) ?? new List<CFlr>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLNormalYukaOutput = (CommonUtility.LoadXML<CFlr>(folderPath, xmlNormalFlr) ?? new List<CFlr>()).ToLookup(x => kudaiDivideFlg ? (string.IsNullOrWhiteSpace(x.cKutaiID) ? "1" : x.cKutaiID) : string.Empty);
                this.listXMLNormalHashiraOutput =CommonUtility.LoadXML<CPlr>(folderPath, xmlNormalPlr) ?? new List<CPlr>();

                // All three list files share the CSpList type but are kept in separate fields.
                this.listXMLListYuka = CommonUtility.LoadXML<CSpList>(folderPath, xmlListFlr) ?? new List<CSpList>();
                this.listXMLListSoban = CommonUtility.LoadXML<CSpList>(folderPath, xmlListBfrl) ?? new List<CSpList>();
                this.listXMLListHari = CommonUtility.LoadXML<CSpList>(folderPath, xmlListBeam) ?? new List<CSpList>();

                // Adds the group keys of the ten lookups to the caller's set; flat lists
                // contribute nothing and an empty file adds no key, so with kudaiDivideFlg false
                // the set gains at most the empty string.
                kutaiIdList.UnionWith(this.listXMLHariOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLDokuritsuKisoOutPut.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLRenzokuKisoOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLYukaOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLSobanOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLSukitoriOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLSohoriOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLNormalHariOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLNormalSobanOutput.Select(x => x.Key));
                kutaiIdList.UnionWith(this.listXMLNormalYukaOutput.Select(x => x.Key));

            }
            catch (Exception ex)
            {
                // Any exception from the reads above is formatted into EMessageList and reported
                // as false; fields assigned before the failure keep their new values.
                this.EMessageList.Add(string.Format(Display.MSG_ERR, Display.TXT_GET_XML, ex.Message));
                // Returning here skips the thickness counts and symbol tables, so
                // dojReadDokojiFusezuXMLData is only filled once every file has loaded.
                return false;
            }

            #region 捨てコン厚（種類数）

            //独立基礎
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Add(
                0,
                this.listXMLDokuritsuKisoOutPut
                .SelectMany(x => x)
                .Where(x => x.dConcThk != this.listXMLDKEnv.CDkFnd.dConcThk)
                .Select(x => Math.Round((decimal)x.dConcThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //連続基礎
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Add(
                1,
                this.listXMLRenzokuKisoOutput
                .SelectMany(x => x)
                .Where(x => x.dConcThk != this.listXMLDKEnv.CDkAFnd.dConcThk)
                .Select(x => Math.Round((decimal)x.dConcThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //地中梁（大梁）
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Add(
                2,
                this.listXMLHariOutput
                .SelectMany(x => x)
                .Where(x => (x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_G_S.ToString() || x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_G_S_RET.ToString()) && x.dConcThk != this.listXMLDKEnv.CDkBmLg.dConcThk)
                .Select(x => Math.Round((decimal)x.dConcThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //地中梁（小梁）
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Add(
                3,
                this.listXMLHariOutput
                .SelectMany(x => x)
                .Where(x => (x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_KOMON_S.ToString() || x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_KOMON_S_RET.ToString()) && x.dConcThk != this.listXMLDKEnv.CDkBmSh.dConcThk)
                .Select(x => Math.Round((decimal)x.dConcThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //底盤
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Add(
                4,
                this.listXMLSobanOutput
                .SelectMany(x => x)
                .Where(x => x.dConcThk != this.listXMLDKEnv.CDkBFlr.dConcThk)
                .Select(x => Math.Round((decimal)x.dConcThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //床
            this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Add(
                5,
                this.listXMLYukaOutput
                .SelectMany(x => x)
                .Where(x => x.dConcThk != this.listXMLDKEnv.CDkEthFlr.dConcThk)
                .Select(x => Math.Round((decimal)x.dConcThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());
            #endregion

            #region 砂利厚（種類数）

            //独立基礎
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt.Add(
                0,
                this.listXMLDokuritsuKisoOutPut
                .SelectMany(x => x)
                .Where(x => x.dGravelThk != this.listXMLDKEnv.CDkFnd.dGravelThk)
                .Select(x => Math.Round((decimal)x.dGravelThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //連続基礎
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt.Add(
                1,
                this.listXMLRenzokuKisoOutput
                .SelectMany(x => x)
                .Where(x => x.dGravelThk != this.listXMLDKEnv.CDkAFnd.dGravelThk)
                .Select(x => Math.Round((decimal)x.dGravelThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //地中梁（大梁）
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt.Add(
                2,
                this.listXMLHariOutput
                .SelectMany(x => x)
                .Where(x => (x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_G_S.ToString() || x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_G_S_RET.ToString()) && x.dGravelThk != this.listXMLDKEnv.CDkBmLg.dGravelThk)
                .Select(x => Math.Round((decimal)x.dGravelThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //地中梁（小梁）
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt.Add(
                3,
                this.listXMLHariOutput
                .SelectMany(x => x)
                .Where(x => (x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_KOMON_S.ToString() || x.cSpType == RcDBValueConstant.BUI_CD.BUI_HARI_KOMON_S_RET.ToString()) && x.dGravelThk != this.listXMLDKEnv.CDkBmSh.dGravelThk)
                .Select(x => Math.Round((decimal)x.dGravelThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //底盤
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt.Add(
                4,
                this.listXMLSobanOutput
                .SelectMany(x => x)
                .Where(x => x.dGravelThk != this.listXMLDKEnv.CDkBFlr.dGravelThk)
                .Select(x => Math.Round((decimal)x.dGravelThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());

            //床
            this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt.Add(
                5,
                this.listXMLYukaOutput
                .SelectMany(x => x)
                .Where(x => x.dGravelThk != this.listXMLDKEnv.CDkEthFlr.dGravelThk)
                .Select(x => Math.Round((decimal)x.dGravelThk / 1000, 2, MidpointRounding.AwayFromZero)).Distinct().Count());
            #endregion

            #region 記号
            // Builds, for each DOKOJI_BUI value, one symbol table for concrete and one for gravel,
            // both stored under the value's integer.
            foreach (P070_DokojiFusezuTorikomi.DOKOJI_BUI bui in Enum.GetValues(typeof(P070_DokojiFusezuTorikomi.DOKOJI_BUI)))
            {
                var dicMitsuHanConKigo = new Dictionary<int, string>();
                var dicMitsuHanJyariKigo = new Dictionary<int, string>();
                // Keys 1 to 26 each get the kind's prefix letter followed by ToAlphabet(i); for F
                // the concrete prefix is F and the gravel prefix is Q, for N they are H and T.
                for (var i = 1; i <= 26; i++)
                {
                    // A DOKOJI_BUI value without a case here would still be stored below, with
                    // both of its dictionaries empty.
                    switch (bui)
                    {
                        case P070_DokojiFusezuTorikomi.DOKOJI_BUI.F:
                            dicMitsuHanConKigo.Add(i, "F" + ToAlphabet(i));
                            dicMitsuHanJyariKigo.Add(i, "Q" + ToAlphabet(i));
                            break;
                        case P070_DokojiFusezuTorikomi.DOKOJI_BUI.N:
                            dicMitsuHanConKigo.Add(i, "H" + ToAlphabet(i));
                            dicMitsuHanJyariKigo.Add(i, "T" + ToAlphabet(i));
                            break;
                        case P070_DokojiFusezuTorikomi.DOKOJI_BUI.FG:
                            dicMitsuHanConKigo.Add(i, "I" + ToAlphabet(i));
                            dicMitsuHanJyariKigo.Add(i, "V" + ToAlphabet(i));
                            break;
                        case P070_DokojiFusezuTorikomi.DOKOJI_BUI.FB:
                            dicMitsuHanConKigo.Add(i, "L" + ToAlphabet(i));
                            dicMitsuHanJyariKigo.Add(i, "W" + ToAlphabet(i));
                            break;
                        case P070_DokojiFusezuTorikomi.DOKOJI_BUI.FS:
                            dicMitsuHanConKigo.Add(i, "O" + ToAlphabet(i));
                            dicMitsuHanJyariKigo.Add(i, "X" + ToAlphabet(i));
                            break;
                        case P070_DokojiFusezuTorikomi.DOKOJI_BUI.D:
                            dicMitsuHanConKigo.Add(i, "P" + ToAlphabet(i));
                            dicMitsuHanJyariKigo.Add(i, "Y" + ToAlphabet(i));
                            break;
                    }
                }
                // Dictionary.Add throws if a key is already present, so these tables, like the
                // count dictionaries above, must start without these keys; such an exception is
                // not caught by this method.
                this.dojReadDokojiFusezuXMLData.DicSuteConKigo.Add((int)bui, dicMitsuHanConKigo);
                this.dojReadDokojiFusezuXMLData.DicJyariKigo.Add((int)bui, dicMitsuHanJyariKigo);
            }
            #endregion
            // True means every file loaded and all four dictionaries of dojReadDokojiFusezuXMLData
            // were filled.
            return true;
        }
        #endregion
    }
}
