/*
 * Carries a Compass text output request and its totals as settable properties on RcWsBase, with no
 * logic: each list is whatever the caller or service assigns and stays null until set, while both
 * flags default to false.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The Compass text output: the options asked for and the totals read.
    /// </summary>
    public class WsCompassTxtOutputInf : RcWsBase
    {
        public bool GaikoOutFlg { get; set; }

        public bool TeishakuFlg { get; set; }

        /// <summary>
        /// These are plain keys; nothing here checks them against DokojiKamoku or
        /// DokojiHiroiKamoku.
        /// </summary>
        public IEnumerable<int> DokojiKeyList { get; set; }

        public IEnumerable<UdtGaikoBuzaiShukei> GaikoBuzaiBetsu { get; set; }

        public IEnumerable<UdtGaikoBuzaiShukei> BuzaiBetsu { get; set; }

        public IEnumerable<UdtSBuzaiShukei> TekotsuBuzaibetsu { get; set; }

        public string KojiNm { get; set; }

        public IEnumerable<UdtKutaiKbnNm> KutaiKbn { get; set; }

        public IEnumerable<UdtDokojiHiroiKamoku> DokojiHiroiKamoku { get; set; }

        public IEnumerable<UdtDokojiKamoku> DokojiKamoku { get; set; }

        public IEnumerable<UdtGaikoNm> GaikoNm { get; set; }

        public UdtKeisanJoken KeisanJoken { get; set; }
    }
}
