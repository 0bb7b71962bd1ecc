/*
 * Builds key and text lists for combo boxes from master rows read through
 * ExecReadProcedureUtility. Ten of the eleven public methods follow one path: read rows for the
 * given connection and link name, optionally filter them, key them by code into a Dictionary whose
 * value is display text, copy each pair into a VmComboBoxInfo, then insert a blank entry at index
 * 0 so the first choice is empty. The methods share no state and can be called in any order.
 * GetComboListKatawakuShubetsu moves the dictionary step into a private helper, and
 * GetComboListKei takes its values from CommonUtility and adds no blank entry.
 */
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace K_RC_SERVER.Utility {
    /// <summary>
    /// Holds only static methods, and each public method builds and returns a new list, so one
    /// caller's changes to a result do not affect another call.
    /// </summary>
    public class ComboBoxUtility {

        /// <summary>
        /// 統一採用のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <param name="allFlg">全件取得</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListConKyodo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool allFlg) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtConKyodo> udtConKyodos = null;

            // The rows are read on every call; allFlg below decides whether rows whose SENTAKU_FLG
            // is not true are kept.
            udtConKyodos = ExecReadProcedureUtility.ExecReadConKyodo(rcServiceBase, dbCon, dbNm);
            if (udtConKyodos != null) {
                if (allFlg) {
                    // Keys are CON_KYODO_CD and the text is the code, a space, then HENKO_NM, so
                    // code "A1" with name "N" gives "A1 N". ToDictionary throws if two rows share
                    // a code, so codes must be unique within the rows read.
                    temp = udtConKyodos.ToDictionary(x => x.CON_KYODO_CD, x => x.CON_KYODO_CD + " " + x.HENKO_NM);
                } else {
                    // When allFlg is false, only rows whose flag equals true are kept.
                    temp = udtConKyodos.Where(x => x.SENTAKU_FLG == true).ToDictionary(x => x.CON_KYODO_CD, x => x.CON_KYODO_CD + " " + x.HENKO_NM);

                }
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            // Each code and text pair from the dictionary becomes one view model item, appended
            // after the ones before it.
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            // The blank entry here has a null Key, as in the TekinZaishu and both Tekotsu lists,
            // while the BuiNm, SuichokuKai, WireMesh, KutaiKbnNm and GaikoNm lists use
            // string.Empty. A caller that checks for "nothing selected" must test the form its own
            // list uses.
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            vmInfNone.Key = null;
            vmInfNone.Value = string.Empty;
            // The blank entry is inserted after the loop at index 0, so it comes first however
            // many items were added.
            conList.Insert(0, vmInfNone);
            return conList;
        }
        /// <summary>
        /// 型枠種別のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <param name="allFlg">全件取得</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListKatawakuShubetsu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool allFlg) {
            // Filtering and text format for this list come from the private helper below, so a
            // change there also changes this list.
            var temp = GetComboListKatawakuShubetsuDic(rcServiceBase, dbCon, dbNm, allFlg);
            List<VmComboBoxInfo> udtKatawakuShubetsu = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                udtKatawakuShubetsu.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            vmInfNone.Key = null;
            vmInfNone.Value = string.Empty;
            // As in GetComboListConKyodo, the blank first entry carries a null Key.
            udtKatawakuShubetsu.Insert(0, vmInfNone);
            return udtKatawakuShubetsu;
        }
        /// <summary>
        /// 型枠種別のコンボボックスリスト(Dictionary)を取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <param name="allFlg">全件取得</param>
        /// <returns>(key:変更労積種別CD, value:変更労積種別名)</returns>
        private static Dictionary<string, string> GetComboListKatawakuShubetsuDic(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool allFlg) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtKatawakuShubetsu> udtKatawakuShubetsus = null;

            // The helper returns null if the read returns null, and otherwise a dictionary keyed
            // by KATASHU_CD.
            udtKatawakuShubetsus = ExecReadProcedureUtility.ExecReadKatawakuShubetsu(rcServiceBase, dbCon, dbNm);
            if (udtKatawakuShubetsus != null) {
                if (allFlg) {
                    // The text is the code, a space, then HENKO_NM, e.g. code "K1" with name "N"
                    // gives "K1 N". A repeated KATASHU_CD makes ToDictionary throw.
                    temp = udtKatawakuShubetsus.ToDictionary(x => x.KATASHU_CD, x => x.KATASHU_CD + " " + x.HENKO_NM);
                } else {
                    // When allFlg is false, only rows with SENTAKU_FLG equal to true are included.
                    temp = udtKatawakuShubetsus.Where(x => x.SENTAKU_FLG == true).ToDictionary(x => x.KATASHU_CD, x => x.KATASHU_CD + " " + x.HENKO_NM);
                }
            }
            return temp;
        }

        /// <summary>
        /// 部位名のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListBuiNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtBuiNm> udtBuiNms = null;

            udtBuiNms = ExecReadProcedureUtility.ExecReadBuiNm(rcServiceBase, dbCon, dbNm);
            if (udtBuiNms != null) {
                // Rows are sorted by SEQ before keying, so entries are added to the dictionary in
                // SEQ order. BUI_MOJI is turned into a string for both key and text, e.g. "B" with
                // name "N" gives key "B" and text "B N". All rows are kept, and no SENTAKU_FLG
                // filter is applied.
                temp = udtBuiNms.OrderBy(x => x.SEQ).ToDictionary(x => x.BUI_MOJI.ToString(), x => x.BUI_MOJI.ToString() + " " + x.HENKO_NM);
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // This list's blank entry uses an empty string rather than null as its Key.
            vmInfNone.Key = string.Empty;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// 水張り階コンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <param name="SuichokuSuiheiKbn">水張り水平区分</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListSuichokuKai(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string SuichokuSuiheiKbn) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtKaiKijun> udtKaiKijuns = null;

            udtKaiKijuns = ExecReadProcedureUtility.ExecReadKaiKijun(rcServiceBase, dbCon, dbNm);
            if (udtKaiKijuns != null) {
                // Only the exact string "0" selects the SUICHOKU_KAI_CD column. Any other value,
                // including null, selects SUIHEI_KAI_CD.
                if (SuichokuSuiheiKbn == "0") {
                    // Rows with no code in the chosen column are skipped, because ToDictionary
                    // rejects a null key. Key and text are the same code, with no name appended.
                    temp = udtKaiKijuns.Where(x => x.SUICHOKU_KAI_CD != null).ToDictionary(x => x.SUICHOKU_KAI_CD, x => x.SUICHOKU_KAI_CD);
                } else {
                    // The same rules apply to the SUIHEI_KAI_CD column: null codes are skipped,
                    // and each code is both key and text.
                    temp = udtKaiKijuns.Where(x => x.SUIHEI_KAI_CD != null).ToDictionary(x => x.SUIHEI_KAI_CD, x => x.SUIHEI_KAI_CD);
                }
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            vmInfNone.Key = string.Empty;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// ワイヤーメッシュのコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <param name="inCauseWireCd">原因となるワイヤーCD</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListWireMesh(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string[] inCauseWireCd) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtWireZaishu> udtWireMeshs = null;

            udtWireMeshs = ExecReadProcedureUtility.ExecReadWireZaishu(rcServiceBase, dbCon, dbNm);
            if (udtWireMeshs != null) {
                // A null array means no filter. An empty array matches no WIRE_CD, which leaves
                // only the blank entry in the result.
                if (inCauseWireCd != null) {
                    // Where is deferred, so the Contains check runs when ToDictionary enumerates
                    // the rows.
                    udtWireMeshs = udtWireMeshs.Where(x => inCauseWireCd.Contains(x.WIRE_CD));
                }
                // The text is WIRE_CD, a space, then HENKO_NM, e.g. "W1" with "N" gives "W1 N".
                // Duplicate WIRE_CD values among the kept rows make ToDictionary throw.
                temp = udtWireMeshs.ToDictionary(x => x.WIRE_CD, x => x.WIRE_CD + " " + x.HENKO_NM);
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // This list's blank entry uses an empty string as its Key.
            vmInfNone.Key = string.Empty;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// 接合コンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <param name="allFlg">全件取得</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListTekinZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool allFlg) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtTekinZaishu> udtTekinZaishus = null;

            udtTekinZaishus = ExecReadProcedureUtility.ExecReadTekinZaishu(rcServiceBase, dbCon, dbNm);
            if (udtTekinZaishus != null) {
                if (allFlg) {
                    // Keys are ZAI_CD and the text is the code, a space, then HENKO_NM. allFlg
                    // works as in the other lists that take it.
                    temp = udtTekinZaishus.ToDictionary(x => x.ZAI_CD, x => x.ZAI_CD + " " + x.HENKO_NM);
                } else {
                    temp = udtTekinZaishus.Where(x => x.SENTAKU_FLG == true).ToDictionary(x => x.ZAI_CD, x => x.ZAI_CD + " " + x.HENKO_NM);

                }
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // As with the other null-keyed lists, the blank first entry has a null Key.
            vmInfNone.Key = null;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// コンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListKei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool? kokusaiFlg) {
            Dictionary<string, string> d = null;
            UdtBukenGaiyo udtBukenGaiyo = null;
            IEnumerable<int> keiList = null;
            // flg starts as the caller's value. It is replaced from the project overview only when
            // the caller passed null, so a non-null argument avoids the read.
            bool? flg = kokusaiFlg;

            if (kokusaiFlg == null) {
                udtBukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(rcServiceBase, dbCon, dbNm);
                // When the overview cannot be read, the method returns null rather than a list, so
                // callers must handle null as well as an empty result.
                if (udtBukenGaiyo == null) {
                    return null;
                }
                // The project overview's KOKUSAI_TEKIN_FLG becomes the flag passed to
                // CommonUtility.
                flg = udtBukenGaiyo.KOKUSAI_TEKIN_FLG;
            }

            // The integers shown in the list come from CommonUtility.GetTekinKeiList for the
            // resolved flag, not from a row read here.
            keiList = CommonUtility.GetTekinKeiList(flg);

            // Each integer becomes both key and text through ToString, so 10 gives key "10" and
            // text "10". A repeated integer would make ToDictionary throw.
            d = keiList.ToDictionary(x => x.ToString(), x => x.ToString());
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in d) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            // No blank entry is inserted, so the first item is the first value from the integer
            // list.
            return conList;
        }

        /// <summary>
        /// 屈折区分のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListKutaiKbnNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtKutaiKbnNm> udtKutaiKbnNms = null;

            udtKutaiKbnNms = ExecReadProcedureUtility.ExecReadKutaiKbnNm(rcServiceBase, dbCon, dbNm);
            if (udtKutaiKbnNms != null) {
                // Only rows with SENTAKU_FLG equal to true are kept. The text joins code and name
                // with a colon and no spaces, so code 2 with name "N" gives "2:N", unlike the
                // space used by most other lists.
                temp = udtKutaiKbnNms.Where(x => x.SENTAKU_FLG == true).ToDictionary(x => x.KUTAI_KBN_CD.ToString(), x => x.KUTAI_KBN_CD.ToString() + ":" + x.KUTAI_KBN_NM);
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // The blank entry uses an empty string as its Key.
            vmInfNone.Key = string.Empty;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// 外項名のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListGaikoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtGaikoNm> udtGaikoNms = null;

            udtGaikoNms = ExecReadProcedureUtility.ExecReadGaikoNm(rcServiceBase, dbCon, dbNm);
            if (udtGaikoNms != null) {
                // All rows are kept, with no SENTAKU_FLG filter. The key is GAIKO_CD as a string,
                // and the text is that code, a space, then GAIKO_NM.
                temp = udtGaikoNms.ToDictionary(x => x.GAIKO_CD.ToString(), x => x.GAIKO_CD + " " + x.GAIKO_NM);
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // The blank entry uses an empty string as its Key.
            vmInfNone.Key = string.Empty;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// 定着材質のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListTekotsuZaishitsu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtSZaishitsu> udtZaishitsus = null;

            //定着材質テーブル
            udtZaishitsus = ExecReadProcedureUtility.ExecReadTekotsuZaishitsu(rcServiceBase, dbCon, dbNm);
            if (udtZaishitsus != null) {
                // Only selectable rows are kept. The text joins ZAISHITSU_CD and ZAISHITSU_NM with
                // a colon, e.g. "S1" and "N" give "S1:N". A repeated code makes ToDictionary
                // throw.
                temp = udtZaishitsus.Where(x => x.SENTAKU_FLG == true).ToDictionary(x => x.ZAISHITSU_CD, x => x.ZAISHITSU_CD + ":" + x.ZAISHITSU_NM);
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // This list's blank entry has a null Key.
            vmInfNone.Key = null;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }

        /// <summary>
        /// 定着材質のコンボボックスリストを取得します。
        /// </summary>
        /// <param name="rcServiceBase">サービスクラスベース</param>
        /// <param name="dbCon">接続先DB情報</param>
        /// <param name="dbNm">パイリンク名</param>
        /// <returns>VmComboBoxInfoのリスト</returns>
        public static IEnumerable<VmComboBoxInfo> GetComboListTekotsuZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm) {
            Dictionary<string, string> temp = null;
            IEnumerable<UdtSZaishu> udtTekotsuZaishus = null;

            udtTekotsuZaishus = ExecReadProcedureUtility.ExecReadTekotsuZaishu(rcServiceBase, dbCon, dbNm);
            if (udtTekotsuZaishus != null) {
                // Only selectable rows are kept. Key and text are both ZAISHU_CD, with no name
                // appended, so a repeated code among them makes ToDictionary throw.
                temp = udtTekotsuZaishus.Where(x => x.SENTAKU_FLG == true).ToDictionary(x => x.ZAISHU_CD, x => x.ZAISHU_CD);
            }
            List<VmComboBoxInfo> conList = new List<VmComboBoxInfo>();

            VmComboBoxInfo vmInf;
            foreach (KeyValuePair<string, string> inf in temp) {
                vmInf = new VmComboBoxInfo();
                vmInf.Key = inf.Key;
                vmInf.Value = inf.Value;
                conList.Add(vmInf);
            }
            VmComboBoxInfo vmInfNone = new VmComboBoxInfo();
            // The blank first entry here has a null Key, matching GetComboListTekotsuZaishitsu.
            vmInfNone.Key = null;
            vmInfNone.Value = string.Empty;
            conList.Insert(0, vmInfNone);
            return conList;
        }
    }
}
