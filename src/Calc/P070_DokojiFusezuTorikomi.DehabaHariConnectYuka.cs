/*
 * Counts how many of the two ends of one Hari record in the current kutaiId sit below the Soban
 * record they connect to. The Hari's float value comes from a matching listXMLListHari entry plus
 * a plus-thickness, and is subtracted from each end's cSL level. Each connected Soban's cFlatval
 * minus its listXMLListSoban size gives the level it is compared with. An end with no connected
 * Soban ID counts directly, and an unknown Hari ID yields 1.
 */
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB;
using System;
using System.Data;
using System.Linq;
namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        private int GetDehaba_HariConnectYuka(int HariID)
        {
            var nCount = 0;
            // Only the current kutaiId's outputs are searched for the Hari, and a missing ID
            // returns 1 instead of a count.
            var WK_Normal_Hari_Out = listXMLNormalHariOutput[kutaiId].Where(y => y.lID == HariID).FirstOrDefault();
            if (WK_Normal_Hari_Out == null)
                return 1;

            decimal decHariFloatValue;
            // A Hari list entry matches on type, mark and floor, comparing the output's cHfloor
            // against the list's cSpFloor, and with no match the base float value is 0.
            if (listXMLListHari.FirstOrDefault(x => x.cSpType == WK_Normal_Hari_Out.cSpType
                                              && x.cSpMark == WK_Normal_Hari_Out.cSpMark
                                              && x.cSpFloor == WK_Normal_Hari_Out.cHfloor) != null)
            {
                decHariFloatValue = listXMLListHari.FirstOrDefault(x => x.cSpType == WK_Normal_Hari_Out.cSpType
                                                                      && x.cSpMark == WK_Normal_Hari_Out.cSpMark
                                                                      && x.cSpFloor == WK_Normal_Hari_Out.cHfloor)
                                                                      .nSize[1];
            }
            else
            {
                decHariFloatValue = 0;
            }

            // An empty third plus-thickness reads as 0, so for example nSize[1] of 30 plus
            // thickness "5" gives 35, which is subtracted from both ends' levels below.
            decHariFloatValue = decHariFloatValue + decimal.Parse(string.IsNullOrEmpty(WK_Normal_Hari_Out.CPlus.cPlusThick[2]) ? "0" : WK_Normal_Hari_Out.CPlus.cPlusThick[2]);
            var decHariFloatValue2 = decHariFloatValue;

            CFlr WK_Soban_CSV = null;
            decimal decSobanFloatValue = 0.0m;
            decimal decHariSiten, decSobanSiten;
            // A zero connected-Soban ID means no Soban at this end, so the end counts
            // unconditionally.
            if (WK_Normal_Hari_Out.nConBFlrID[0] != 0)
            {
                decHariSiten = decimal.Parse(string.IsNullOrEmpty(WK_Normal_Hari_Out.cSL[0]) ? "0" : WK_Normal_Hari_Out.cSL[0]) - decHariFloatValue2;
                WK_Soban_CSV = listXMLNormalSobanOutput[kutaiId].Where(y => y.lID == WK_Normal_Hari_Out.nConBFlrID[0]).FirstOrDefault();

                // Falls back to every kutaiId key in enumeration order and keeps the first Soban
                // with this ID.
                if (WK_Soban_CSV == null)
                {
                    foreach (var keyValue in listXMLNormalSobanOutput.Select(x => x.Key))
                    {
                        WK_Soban_CSV = listXMLNormalSobanOutput[keyValue].Where(y => y.lID == WK_Normal_Hari_Out.nConBFlrID[0]).FirstOrDefault();
                        if (WK_Soban_CSV != null)
                        {
                            break;
                        }
                    }
                }

                // decSobanFloatValue stays 0 when no Soban list entry matches both mark and floor.
                if (listXMLListSoban.Where(x => x.cSpMark == WK_Soban_CSV.cSpMark &&
                                               x.cSpFloor == WK_Soban_CSV.cHfloor).Count() > 0)
                {
                    decSobanFloatValue = listXMLListSoban.Where(x => x.cSpMark == WK_Soban_CSV.cSpMark &&
                                               x.cSpFloor == WK_Soban_CSV.cHfloor).FirstOrDefault().nSize[0];
                }
                decSobanSiten = decimal.Parse(string.IsNullOrEmpty(WK_Soban_CSV.cFlatval) ? "0" : WK_Soban_CSV.cFlatval) - decSobanFloatValue;

                // For example, cSL "100" minus float 30 gives 70 and cFlatval "90" minus size 10
                // gives 80, so 70 < 80 and this end counts, while equal levels do not count.
                if (decHariSiten < decSobanSiten)
                {
                    nCount++;
                }
            }
            else
            {
                nCount++;
            }

            if (WK_Normal_Hari_Out.nConBFlrID[1] != 0)
            {
                decHariSiten = decimal.Parse(string.IsNullOrEmpty(WK_Normal_Hari_Out.cSL[1]) ? "0" : WK_Normal_Hari_Out.cSL[1]) - decHariFloatValue2;
                // Reset so the first end's Soban size does not carry over when the second Soban
                // has no list match.
                decSobanFloatValue = 0.0m;
                WK_Soban_CSV = listXMLNormalSobanOutput[kutaiId].Where(y => y.lID == WK_Normal_Hari_Out.nConBFlrID[1]).FirstOrDefault();

                if (WK_Soban_CSV == null)
                {
                    foreach (var keyValue in listXMLNormalSobanOutput.Select(x => x.Key))
                    {
                        WK_Soban_CSV = listXMLNormalSobanOutput[keyValue].Where(y => y.lID == WK_Normal_Hari_Out.nConBFlrID[1]).FirstOrDefault();
                        if (WK_Soban_CSV != null)
                        {
                            break;
                        }
                    }
                }

                if (listXMLListSoban.Where(x => x.cSpMark == WK_Soban_CSV.cSpMark &&
                                               x.cSpFloor == WK_Soban_CSV.cHfloor).Count() > 0)
                {
                    decSobanFloatValue = listXMLListSoban.Where(x => x.cSpMark == WK_Soban_CSV.cSpMark &&
                                               x.cSpFloor == WK_Soban_CSV.cHfloor).FirstOrDefault().nSize[0];
                }

                decSobanSiten = decimal.Parse(string.IsNullOrEmpty(WK_Soban_CSV.cFlatval) ? "0" : WK_Soban_CSV.cFlatval) - decSobanFloatValue;

                // Same comparison as the first end, using cSL[1] and the second connected Soban.
                if (decHariSiten < decSobanSiten)
                {
                    nCount++;
                }
            }
            else
            {
                nCount++;
            }



            // Each end adds at most one, so a found Hari yields 0, 1 or 2.
            return nCount;
        }
    }
}
