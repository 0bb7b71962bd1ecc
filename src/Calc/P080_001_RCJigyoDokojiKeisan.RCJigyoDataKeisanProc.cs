/*
 * Builds the earthwork takeoff rows for RC ground work and saves them as one takeoff list.
 * getDBData reads the source data once into DBData and derives each beam row's clear length. Six
 * section builders then run in parallel on that shared state, and each returns its own row list.
 * The lists are renumbered one after another with dokojiHiroiHaiban and getMaxKey so display
 * orders stay in sequence, and the dependent sections are given flags saying which base sections
 * produced rows. The header and all rows go to a stored procedure as table-valued parameters in
 * one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER_LIB.Constant.Procedure;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// RC地業 土工事拾いデータ作成API
    /// </summary>
    public partial class P080_001_RCJigyoDokojiKeisan : Base.KRcServiceBase
    {
        /// <summary>
        /// RC工事実績データ作成の仕事１作成(土工事)処理
        /// </summary>
        /// <returns>実行結果</returns>
        public UdtDokojiIchiran RCJigyoDataKeisanProc(VmRCJigyoDataMake prm)
        {
            // 参照モードの場合 鉄筋RCに流している為 ここでは何もしない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                return null;
            }

            // These accumulators are fields, so they are reset here before any builder runs and
            // earlier contents do not carry into this call.
            boushitsuHiroi = new List<UdtDokojiHiroi>();
            dannetsuHiroi = new List<UdtDokojiHiroi>();
            // Must finish before the tasks start, because every builder reads DBData, and
            // getDBData assigns it only after all reads and the beam length pass are done.
            getDBData(prm);

            // Each task builds one section and reports whether it produced at least two rows;
            // those flags are passed to the dependent section builders below.
            var tasks = new Task<bool>[6];

            List<UdtDokojiHiroi> JigyoKisoHiroiList = null;
            List<UdtDokojiHiroi> JigyoGHariHiroiList = null;
            List<UdtDokojiHiroi> JigyoBHariHiroiList = null;
            List<UdtDokojiHiroi> JigyoSobanHiroiList = null;
            List<UdtDokojiHiroi> JigyoDomaHiroiList = null;
            List<UdtDokojiHiroi> JigyoTitleHiroiList = null;

            // The lambdas assign captured locals, and Task.WaitAll makes those assignments visible
            // before they are read. If any task throws, WaitAll raises an AggregateException
            // before the try block below.
            tasks[0] = Task.Factory.StartNew(() =>
            {
                JigyoKisoHiroiList = outputJigyoKiso();
                return JigyoKisoHiroiList.Count >= 2;
            });
            tasks[1] = Task.Factory.StartNew(() =>
            {
                JigyoGHariHiroiList = outputJigyoHari(HariBui.FG);
                return JigyoGHariHiroiList.Count >= 2;
            });
            tasks[2] = Task.Factory.StartNew(() =>
            {
                JigyoBHariHiroiList = outputJigyoHari(HariBui.FB);
                return JigyoBHariHiroiList.Count >= 2;
            });
            tasks[3] = Task.Factory.StartNew(() =>
            {
                JigyoSobanHiroiList = outputJigyoSoban();
                return  JigyoSobanHiroiList.Count >= 2;
            });
            tasks[4] = Task.Factory.StartNew(() =>
            {
                JigyoDomaHiroiList = outputJigyoDoma();
                return JigyoDomaHiroiList.Count >= 2;
            });
            tasks[5] = Task.Factory.StartNew(() =>
            {
                // The title task always reports true, and its flag is never passed on.
                JigyoTitleHiroiList = createJigyoTitle();
                return true;
            });
            Task.WaitAll(tasks);


            var HiroiList = new List<UdtDokojiHiroi>();
            // The title rows come first, with their display order shifted by 1.
            HiroiList.AddRange(dokojiHiroiHaiban(JigyoTitleHiroiList, 1));

            // Each later section is shifted to start after the highest display order collected so
            // far; if HiroiList tops out at 10, a row numbered 0 becomes 11 and one numbered 3
            // becomes 14.
            HiroiList.AddRange(dokojiHiroiHaiban(JigyoKisoHiroiList, getMaxKey(HiroiList) + 1));
            // 中は、複数あるのでHiroiListに入れたときに、Maxkey増えないので、増やす必要がある
            HiroiList.AddRange(dokojiHiroiHaiban(JigyoGHariHiroiList, getMaxKey(HiroiList) + 1));
            HiroiList.AddRange(dokojiHiroiHaiban(JigyoBHariHiroiList, getMaxKey(HiroiList) + 1));

            HiroiList.AddRange(dokojiHiroiHaiban(JigyoSobanHiroiList, getMaxKey(HiroiList) + 1));

            HiroiList.AddRange(dokojiHiroiHaiban(JigyoDomaHiroiList, getMaxKey(HiroiList) + 1));

            // These builders are passed the next free display order as an argument, plus the
            // base-section flags, where true means that list had two or more rows.
            HiroiList.AddRange(jigyoSuteCon(getMaxKey(HiroiList) + 1, tasks[0].Result, tasks[1].Result, tasks[2].Result, tasks[3].Result, tasks[4].Result));

            HiroiList.AddRange(jigyoSaiseki(getMaxKey(HiroiList) + 1, tasks[0].Result, tasks[1].Result, tasks[2].Result, tasks[3].Result, tasks[4].Result));

            // Only the slab-on-grade flag is passed to the moisture barrier and insulation
            // sections.
            HiroiList.AddRange(jigyoBoushitsu(getMaxKey(HiroiList) + 1, tasks[4].Result));

            HiroiList.AddRange(jigyoDannetsu(getMaxKey(HiroiList) + 1, tasks[4].Result));

            // The floor-bed section gets the flags of every base section except the slab-on-grade
            // one.
            HiroiList.AddRange(jigyoYukatsuke(getMaxKey(HiroiList) + 1, tasks[0].Result, tasks[1].Result, tasks[2].Result, tasks[3].Result));


            // First() would throw on an empty list, but getDBData always stores exactly one entry
            // here, the option from the request.
            if (DBData.DokojiOption.First().SUTE_CON_TOME_CALC_FLG == true)
            {
                //型枠
                HiroiList.AddRange(jigyoKatawaku(getMaxKey(HiroiList) + 1));
            }

            // Additional detail rows are shifted like the base sections and always come last.
            HiroiList.AddRange(dokojiHiroiHaiban(tuikaMeisai(), getMaxKey(HiroiList) + 1));

            // Header row sent with the takeoff rows; it carries only the login ID and name, and it
            // is replaced by the first row the procedure returns.
            var UdtDokojiIchiran = new UdtDokojiIchiran
            {
                LOGIN_ID = prm.SelectUserInfo.LOGIN_ID,
                NM = prm.HiroiNm,
            };
            var UdtDokojiIchiranList = new List<UdtDokojiIchiran>();
            UdtDokojiIchiranList.Add(UdtDokojiIchiran);

            try
            {
                using (var db = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiIchiranHiroi).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Both lists are turned into DataTables and passed as structured parameters,
                    // so the header and every row are written in one procedure call.
                    db.SetParam("UdtDokojiIchiran", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(UdtDokojiIchiranList));
                    db.SetParam("UdtDokojiHiroi", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(HiroiList));
                    var returndt = db.ExecProcedure<UdtDokojiIchiran>();

                    // FirstOrDefault gives null when the procedure returns no rows.
                    UdtDokojiIchiran = returndt.FirstOrDefault();

                    // A non-normal return value discards the returned row, so the caller gets null
                    // with status NG.
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        UdtDokojiIchiran = null;
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                }
            }
            catch
            {
                // The method then returns whatever UdtDokojiIchiran held when the exception
                // occurred, which can be the header built above.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return UdtDokojiIchiran;
        }

        /// <summary>
        /// Collects everything the section builders need into one DobjDokojiRCJigyoDBData. Request
        /// values are copied in, and the rest is read through ExecReadProcedureUtility for the
        /// selected building. DBData is assigned only at the end, so it is left unchanged if a read
        /// throws.
        /// </summary>
        void getDBData(VmRCJigyoDataMake prm)
        {
            var dbdata = new DobjDokojiRCJigyoDBData();

            dbdata.JigyoBuiSlab = prm.JigyoDomaKigoSel;

            var dokojioption = new List<UdtDokojiOption>();
            // DokojiOption is stored as a one-element list, which is why later code reads it with
            // First().
            dokojioption.Add(prm.DokojiOption);
            dbdata.DokojiOption = dokojioption;

            dbdata.JigyoKijun = prm.JigyoKijun;

            dbdata.KaiKijun = Utility.ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.DokuritsuKisoListSakuin = Utility.ExecReadProcedureUtility.ExecReadDokuritsuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.RenzokuKisoListSakuin = Utility.ExecReadProcedureUtility.ExecReadRenzokuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.HariListSakuin = Utility.ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.YukaListSakuin = Utility.ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.JigyoKisoHiroi = Utility.ExecReadProcedureUtility.ExecReadDokojCalcKisoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.JigyoHariHiroi = Utility.ExecReadProcedureUtility.ExecReadDokojCalcHariHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

            #region SPAN・垂れ下がり寸法の計算
            // Groups beam rows by TORI_KEY and then, within each, by INPUT_KBN, so each inner
            // group is one takeoff line whose rows keep their read order.
            var JigyoHariGroupList = dbdata.JigyoHariHiroi.GroupBy(x => x.TORI_KEY)
                                                          .SelectMany(toriGroup => toriGroup.GroupBy(x => x.INPUT_KBN), (toriGroup, inputGroup) => new { toriGroup, inputGroup })
                                                          .GroupBy(d => d.toriGroup.Key, d => d.inputGroup);
            foreach (var Item in JigyoHariGroupList)
            {
                foreach (var inputGroup in Item)
                {
                    int i = 1;
                    int priTotal = 0;
                    int priCnt = 0;
                    // Example for a line of three rows, each with SPAN 6000 and width 600 and no
                    // left or right dimensions: row 1 takes left 0 and right 300, length 5700; row
                    // 2 takes left 600 - 300 = 300 and right 300, length 5400; row 3, the last,
                    // takes left 300 and right 0, length 5700.
                    foreach (var prop in inputGroup)
                    {
                        int hidariSun = 0;
                        // An explicit left dimension always wins; otherwise the first row gets 0,
                        // and later rows take what the previous row's width leaves after its right
                        // deduction.
                        if (prop.HIDARI_SUNPO != null)
                        {
                            hidariSun = (int)prop.HIDARI_SUNPO;
                        }
                        else if (i != 1)
                        {
                            hidariSun = priTotal - priCnt;
                        }
                        // An explicit right dimension always wins; on the last row with none, the
                        // deduction stays 0.
                        int migiSun = 0;
                        if (prop.MIGI_SUNPO != null)
                        {
                            migiSun = (int)prop.MIGI_SUNPO;
                        }
                        else if (i != inputGroup.Count())
                        {
                            //右に寸法が入ってなくて、最後の行以外の時は幅（mm）／２
                            migiSun = (prop.HARI_MAHASHIRA_HABA_SUNPO ?? 0) / 2;
                        }

                        // Carry this row's right deduction and width forward for the next row's
                        // left deduction. The carried values and the row counter reset for each
                        // input group, which is one takeoff line (TORI_KEY and INPUT_KBN).
                        priCnt = migiSun;
                        priTotal = prop.HARI_MAHASHIRA_HABA_SUNPO ?? 0;
                        // Written onto the row objects held in dbdata.JigyoHariHiroi, so the
                        // section builders see the derived length.
                        prop.HARI_CHO = prop.SPAN - hidariSun - migiSun;
                        i++;
                    }
                }
            }
            #endregion

            dbdata.JigyoYukaHiroi = Utility.ExecReadProcedureUtility.ExecReadDokojCalcYukaHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.JigyoZatsuHiroi = Utility.ExecReadProcedureUtility.ExecReadDokojCalcZatsuHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            dbdata.DokojiTsuikaMeisai = Utility.ExecReadProcedureUtility.ExecReadDokojiTsuikaMeisai(this, prm.DBConnection);

            DBData = dbdata;
        }

        /// <summary>
        /// 拾い行の表示順と合計指示を指定値だけずらす
        /// </summary>
        /// <param name="list">対象の拾い行</param>
        /// <param name="hyoujijun">加算する表示順</param>
        /// <returns>表示順をずらした拾い行</returns>
        List<UdtDokojiHiroi> dokojiHiroiHaiban(List<UdtDokojiHiroi> list, int hyoujijun)
        {
            // Shifts the rows in place and returns the same list, so the caller's row objects
            // change. A null display order or total bound stays null, and a null list throws.
            foreach (UdtDokojiHiroi item in list)
            {
                item.HYOJI_JUN += hyoujijun;
                if (item.TOTAL_SHIJI_S != null)
                    item.TOTAL_SHIJI_S += hyoujijun;
                if (item.TOTAL_SHIJI_E != null)
                    item.TOTAL_SHIJI_E += hyoujijun;
            }
            return list;
        }

        /// <summary>
        /// 行の最大キーを取得する
        /// </summary>
        /// <param name="hiroi">ジャンルの行</param>
        /// <returns>行の最大キー</returns>
        int getMaxKey(IEnumerable<UdtDokojiHiroi> hiroi)
        {
            // Max skips rows whose display order is null, and an empty sequence gives 0. If every
            // value is null, Max returns null and .Value throws.
            var value = hiroi.Select(x => x.HYOJI_JUN).DefaultIfEmpty(0).Max().Value;
            return value;
        }

        /// <summary>
        /// 行の最小キーを取得する
        /// </summary>
        /// <param name="hiroi">ジャンルの行</param>
        /// <returns>行の最小キー</returns>
        int getMinKey(IEnumerable<UdtDokojiHiroi> hiroi)
        {
            // Same rules as getMaxKey, giving the lowest display order, or 0 when empty.
            var value = hiroi.Select(x => x.HYOJI_JUN).DefaultIfEmpty(0).Min().Value;
            return value;
        }

        /// <summary>
        /// 会のコードから会のSEQを取得する
        /// </summary>
        /// <param name="kaiCD">会コード</param>
        /// <returns>会のSEQ</returns>
        int getKaiSEQ(string kaiCD)
        {
            // Matches the code against either the horizontal or the vertical code and takes the
            // first hit. First throws when no KaiKijun row matches, and .Value throws if that
            // KAI_SEQ is null.
            var value = DBData.KaiKijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Select(x => x.KAI_SEQ).First().Value;
            return value;
        }

        /// <summary>
        /// Appends a blank row. Its display order defaults to one past the current maximum (max 7
        /// gives 8), while any MaxKey other than -1 is used as given (MaxKey 3 gives 3, even if
        /// that order already exists).
        /// </summary>
        void AddEmptyRow(ref List<UdtDokojiHiroi> hiroi, int MaxKey = -1)
        {
            var UdtDokojiHiroi = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = getMaxKey(hiroi) + 1,
                NM = null,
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
                KAIPAGE_SHIJI = null,
                SHITA_KEISEN_FLG = false,
            };

            if (MaxKey != -1) UdtDokojiHiroi.HYOJI_JUN = MaxKey;
            hiroi.Add(UdtDokojiHiroi);
        }

        /// <summary>
        /// Daibari shares FG's underlying value, so the two names compare equal.
        /// </summary>
        enum HariBui { FG, FB, Daibari = FG };

        /// <summary>
        /// Member order fixes the underlying values, from 0 for 地業基礎 up to 16 for 地業型枠小梁.
        /// </summary>
        enum RCjigyo
        {
            地業基礎,
            地業大梁,
            地業小梁,
            地業礎版,
            地業土間,
            捨コン,
            砕石,
            防湿,
            断熱,
            床付け,
            型枠,
            追加明細,
            根切りタイトル,
            地業型枠基礎,
            地業型枠基礎_雑,
            地業型枠大梁,
            地業型枠小梁,
        }
    }
}
