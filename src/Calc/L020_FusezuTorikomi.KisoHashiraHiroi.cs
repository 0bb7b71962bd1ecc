/*
 * Turns the CAD lists `cadKiso`, `cadRenzokuKiso` and `cadHashira` into insert rows (UPDATE_CD
 * "I") in `RegistData`: foundation line and pick-up rows, then column line and pick-up rows.
 * `Sansho.KisoKeyMax` and `Sansho.HashiraKeyMax` are advanced in place, so each new line row takes
 * the next key and display order after the current maximum. Each pick-up row reads the same,
 * already advanced KEY to link to its line row. Each method catches any exception, adds a
 * formatted message to `EMessageList` and returns false, but rows added before the failure stay in
 * `RegistData`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// 基礎の登録データを作成
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool createKisoHiroi()
        {
            // Stays true unless the catch block runs.
            bool ret = true;

            try
            {
                //登録データ作成（通常）
                int wHiroiKey = 0;
                // `wHiroiKey` is shared by this loop and the continuous loop, so pick-up keys do
                // not restart. For example, if two normal foundations give keys 1 and 2, the first
                // continuous foundation gets 3.
                foreach (CFnd cFnd in cadKiso)
                {
                    //通常タイプの枚数を取得、1枚以上の場合登録データ作成
                    int wDaisu = this.getKisoDaisu(cFnd);
                    // Only foundations with a count above zero get rows. Skipped ones use up
                    // neither a line key nor a pick-up key.
                    if (0 < wDaisu)
                    {
                        //基礎通り共通登録データ作成
                        UdtKisoToriInfo udtKisoTori = new UdtKisoToriInfo()
                        {
                            UPDATE_CD = "I",                              // データ更新区分
                            TORI_KEY = ++this.Sansho.KisoKeyMax.KEY,      // 通りキー
                            HYOJI_JUN = ++this.Sansho.KisoKeyMax.HYOJI_JUN,   // 表示順
                            INPUT_KBN = this.Sansho.InputKbn,             // 入力区分コード
                            KUTAI_KBN_CD = this.convertKutaiKbn(cFnd.nKutaiID),    // 躯体区分コード
                            KIGO = this.emptyToNull(cFnd.cSpMark),                 // 記号
                            KAI_CD = this.getKisoKaiCd(cFnd.cVfloor)       // 階コード
                        };
                        // The line key was pre-incremented in the initializer above. The pick-up
                        // row below reads `KisoKeyMax.KEY` without incrementing, so it points to
                        // this line row.
                        this.RegistData.KisoTori.Add(udtKisoTori);

                        //基礎拾いデータ作成
                        UdtKisoHiroi udtKisoHiroi = new UdtKisoHiroi()
                        {
                            UPDATE_CD = "I",                                                   // データ更新区分
                            TORI_KEY = this.Sansho.KisoKeyMax.KEY,                             // 通りキー
                            HIROI_KEY = ++wHiroiKey,                                        // 拾いキー
                            HYOJI_JUN = wHiroiKey,                                          // 表示順
                            INPUT_KBN = this.Sansho.InputKbn,                              // 入力区分コード
                            DAISU = wDaisu,                                                       // 台数
                            KATASHU_CD_1 = this.emptyToNull(cFnd.cFrmCode[0]),                     // 形状コード1
                            KATASHU_CD_2 = this.emptyToNull(cFnd.cFrmCode[1]),                     // 形状コード2
                            KATASHU_CD_3 = this.emptyToNull(cFnd.cFrmCode[2]),                     // 形状コード3
                            KATASHU_CD_4 = this.emptyToNull(cFnd.cFrmCode[3]),                     // 形状コード4
                            KATASHU_CD_5 = this.emptyToNull(cFnd.cFrmCode[4]),                     // 形状コード5
                            KATASHU_CD_6 = this.emptyToNull(cFnd.cFrmCode[5]),                     // 形状コード6
                            KATASHU_CD_7 = this.emptyToNull(cFnd.cFrmCode[6]),                     // 形状コード7
                            KATASHU_CD_8 = this.emptyToNull(cFnd.cFrmCode[7]),                     // 形状コード8
                            KOBAI_KISO_TANPEN = this.getDiffValue(true, cFnd.nPlrX, cFnd.nPlrY),    // 勾配基礎寸法（短辺）
                            KOBAI_KISO_CHOHEN = this.getDiffValue(false, cFnd.nPlrX, cFnd.nPlrY),   // 勾配基礎寸法（長辺）
                            ID = this.zeroToNull(cFnd.lID)                                 // 図形ID
                        };
                        // Each normal foundation with a positive count yields exactly one line row
                        // and one pick-up row. The short and long slope sizes both come from
                        // `getDiffValue` on `nPlrX`/`nPlrY`, told apart only by the true/false
                        // flag.
                        this.RegistData.KisoHiroi.Add(udtKisoHiroi);
                    }
                }

                //登録データ作成（連続）
                foreach (CAFnd cRenzokuFnd in cadRenzokuKiso)
                {
                    //基礎通り共通登録データ作成
                    UdtKisoToriInfo udtKisoTori = new UdtKisoToriInfo()
                    {
                        UPDATE_CD = "I",                              // データ更新区分
                        TORI_KEY = ++this.Sansho.KisoKeyMax.KEY,      // 通りキー
                        HYOJI_JUN = ++this.Sansho.KisoKeyMax.HYOJI_JUN,   // 表示順
                        INPUT_KBN = this.Sansho.InputKbn,             // 入力区分コード
                        KUTAI_KBN_CD = this.convertKutaiKbn(cRenzokuFnd.nKutaiID),    // 躯体区分コード
                        KIGO = this.emptyToNull(cRenzokuFnd.cSpMark),                 // 記号
                        KAI_CD = this.getKisoKaiCd(cRenzokuFnd.cVfloor),       // 階コード
                        TORI_NM = this.emptyToNull(cRenzokuFnd.cXname + " " + cRenzokuFnd.cYname) // 通り名称
                    };
                    // Continuous foundations are not filtered by count. Each one always gets a
                    // line row, with a name made of the X and Y names joined by a space, and a
                    // pick-up row with DAISU 1.
                    this.RegistData.KisoTori.Add(udtKisoTori);

                    //基礎拾いデータ作成
                    UdtKisoHiroi udtKisoHiroi = new UdtKisoHiroi()
                    {
                        UPDATE_CD = "I",                                       // データ更新区分
                        TORI_KEY = this.Sansho.KisoKeyMax.KEY,                 // 通りキー
                        HIROI_KEY = ++wHiroiKey,                            // 拾いキー
                        HYOJI_JUN = wHiroiKey,                              // 表示順
                        INPUT_KBN = this.Sansho.InputKbn,                  // 入力区分コード
                        DAISU = 1,                                            // 台数
                        KATASHU_CD_1 = this.emptyToNull(cRenzokuFnd.cFrmCode[0]),  // 形状コード1
                        KATASHU_CD_2 = this.emptyToNull(cRenzokuFnd.cFrmCode[1])   // 形状コード2
                    };

                    // 左端部
                    udtKisoHiroi.HIDARI_KBN = this.getKisoTanbuKbn(cRenzokuFnd.nLRedgeTypIn[0], cRenzokuFnd.cAFConType[0]);
                    // Index 0 of each end array is the left end and index 1 the right end. The end
                    // kind must be set first, because the mark and size lookups both take it as
                    // input, and the mark lookup also falls back on the line's own mark.
                    udtKisoHiroi.HIDARI_KIGO = this.getKisoTanbuKigo(udtKisoHiroi.HIDARI_KBN, cRenzokuFnd.cLRconMarkIn[0], cRenzokuFnd.cLRconMark[0], udtKisoTori.KIGO);
                    // The size comes from the same inner connection mark array as the mark,
                    // filtered by the end kind.
                    udtKisoHiroi.HIDARI_SUNPO = this.getKisoTanbuSunpo(udtKisoHiroi.HIDARI_KBN, cRenzokuFnd.cLRconMarkIn[0]);

                    // 右端部
                    udtKisoHiroi.MIGI_KBN = this.getKisoTanbuKbn(cRenzokuFnd.nLRedgeTypIn[1], cRenzokuFnd.cAFConType[1]);
                    // Mirrors the left end, using index 1 of the same arrays.
                    udtKisoHiroi.MIGI_KIGO = this.getKisoTanbuKigo(udtKisoHiroi.MIGI_KBN, cRenzokuFnd.cLRconMarkIn[1], cRenzokuFnd.cLRconMark[1], udtKisoTori.KIGO);
                    udtKisoHiroi.MIGI_SUNPO = this.getKisoTanbuSunpo(udtKisoHiroi.MIGI_KBN, cRenzokuFnd.cLRconMarkIn[1]);

                    // 芯寸法
                    udtKisoHiroi.SHIN_SUNPO = cRenzokuFnd.nAFndLength;
                    // The core size starts at the CAD length, and each end's correction is added
                    // to it. The corrections depend on the kind, mark and size set above, so they
                    // must run after them.
                    udtKisoHiroi.SHIN_SUNPO += this.getKisoShinHoseiLen(udtKisoHiroi.HIDARI_KBN, udtKisoHiroi.HIDARI_KIGO, udtKisoTori.KIGO, cRenzokuFnd.cVfloor, udtKisoHiroi.HIDARI_SUNPO);
                    udtKisoHiroi.SHIN_SUNPO += this.getKisoShinHoseiLen(udtKisoHiroi.MIGI_KBN, udtKisoHiroi.MIGI_KIGO, udtKisoTori.KIGO, cRenzokuFnd.cVfloor, udtKisoHiroi.MIGI_SUNPO);

                    // 連基礎_梁巾
                    udtKisoHiroi.RENKISO_HARI_HABA = this.stringToInt(cRenzokuFnd.cBeamW);

                    // 左側の接続連続基礎
                    CAFnd cHidariFnd = this.serchCadRenzokuKiso(cRenzokuFnd.lConAFndID[0]);
                    // The left neighbour is found by `lConAFndID[0]`. Its beam width is copied
                    // only when it exists and the left end kind is not "F"; otherwise
                    // `HIDARI_HARI_HABA` stays unset.
                    if (cHidariFnd != null && udtKisoHiroi.HIDARI_KBN != "F")
                    {
                        udtKisoHiroi.HIDARI_HARI_HABA = this.stringToInt(cHidariFnd.cBeamW);        // 左_梁巾
                    }
                    // The neighbour's structure ID is used only when a neighbour exists and
                    // `zeroToNull` turns this end's own `nKutaiIDIn[0]` into null. In every other
                    // case the end's own ID is converted. Both calls pass the line's
                    // `KUTAI_KBN_CD` as the second argument.
                    if (cHidariFnd != null && this.zeroToNull(cRenzokuFnd.nKutaiIDIn[0]) == null)
                    {
                        udtKisoHiroi.KUTAI_KBN_CD_HIDARI = this.convertKutaiKbn(cHidariFnd.nKutaiID, udtKisoTori.KUTAI_KBN_CD);    // 左_躯体区分
                    }
                    else
                    {
                        udtKisoHiroi.KUTAI_KBN_CD_HIDARI = this.convertKutaiKbn(cRenzokuFnd.nKutaiIDIn[0], udtKisoTori.KUTAI_KBN_CD);
                    }

                    // 右側の接続連続基礎
                    CAFnd cMigiFnd = this.serchCadRenzokuKiso(cRenzokuFnd.lConAFndID[1]);
                    // Same rule as the left side, applied to `lConAFndID[1]` and `MIGI_KBN`.
                    if (cMigiFnd != null && udtKisoHiroi.MIGI_KBN != "F")
                    {
                        udtKisoHiroi.MIGI_HARI_HABA = this.stringToInt(cMigiFnd.cBeamW);            // 右_梁巾
                    }
                    // Same choice as the left side, using `nKutaiIDIn[1]`.
                    if (cMigiFnd != null && this.zeroToNull(cRenzokuFnd.nKutaiIDIn[1]) == null)
                    {
                        udtKisoHiroi.KUTAI_KBN_CD_MIGI = this.convertKutaiKbn(cMigiFnd.nKutaiID, udtKisoTori.KUTAI_KBN_CD);      // 右_躯体区分
                    }
                    else
                    {
                        udtKisoHiroi.KUTAI_KBN_CD_MIGI = this.convertKutaiKbn(cRenzokuFnd.nKutaiIDIn[1], udtKisoTori.KUTAI_KBN_CD);
                    }

                    udtKisoHiroi.KATASHU_CD_HIDARI_KOGUCHI = this.emptyToNull(cRenzokuFnd.cFrmConCode[0]);                          // 左_小口形状コード
                    udtKisoHiroi.KATASHU_CD_MIGI_KOGUCHI = this.emptyToNull(cRenzokuFnd.cFrmConCode[1]);                            // 右_小口形状コード
                    udtKisoHiroi.ID = this.zeroToNull(cRenzokuFnd.lID);                                                             // 図形ID
                    // The pick-up row is added only after both ends, the core size and the
                    // neighbour data are filled in.
                    this.RegistData.KisoHiroi.Add(udtKisoHiroi);
                }
            }
            catch (Exception ex)
            {
                // The message is built from the shared error format and the foundation label, plus
                // the exception text.
                this.EMessageList.Add(String.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_CREATE_KISO, ex.Message));
                ret = false;
            }

            // A false result does not remove any rows already added to `KisoTori` or `KisoHiroi`.
            return ret;
        }

        /// <summary>
        /// 柱の登録データを作成
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool createHashiraHiroi()
        {
            // Stays true unless the catch block runs.
            bool ret = true;

            try
            {
                // Starts as null, so the first column always opens a new line row.
                int? wGourpNo = null;
                // Counts up from 1 across all columns and is not reset when the group changes, so
                // pick-up keys are unique within this call.
                int? wHiroiKey = 0;
                // Holds the line row of the current group. It is passed to the base-height lookup
                // and to the extra-concrete step for every column in that group.
                UdtHashiraToriInfo udtHashiraKyo = null;

                //スパン最大値情報
                this.maxHariSlDic = new Dictionary<string, int>();

                // Sorting by group number, then by floor order, keeps each group together, so
                // comparing with the previous group number finds each group boundary. For example,
                // groups 2, 1, 2 become 1, 2, 2: two line rows with keys K+1 and K+2, and pick-up
                // rows 1, 2, 3 pointing to K+1, K+2, K+2. `maxHariSl` is updated for each column
                // before its rows are built.
                foreach (CPlr cHashira in this.cadHashira.OrderBy(x => x.nGroupNo).ThenBy(x => this.serchSuichokuKaiSeq(x.cVfloor)))
                {
                    // True only for the first column of a group, the one that opened the line row.
                    // It is reset to false for every other column.
                    bool flgKyo = false;

                    //スパン最大値取得
                    this.setMaxHariSl(cHashira);

                    //柱通り登録データ作成
                    if (cHashira.nGroupNo != wGourpNo || wGourpNo == null)
                    {
                        //柱通り登録データ作成
                        UdtHashiraToriInfo udtHashiraTori = new UdtHashiraToriInfo()
                        {
                            UPDATE_CD = "I",                                     // データ更新区分
                            TORI_KEY = ++this.Sansho.HashiraKeyMax.KEY,          // 通りキー
                            HYOJI_JUN = ++this.Sansho.HashiraKeyMax.HYOJI_JUN,       // 表示順
                            INPUT_KBN = this.Sansho.InputKbn,                    // 入力区分コード
                            TORI_NM = this.emptyToNull(cHashira.cXname + " " + cHashira.cYname), // 通り名称
                            MAHASHIRA_KBN = this.getHashiraMabashiraKbn(cHashira.nPlrBit) // 間柱区分
                        };
                        // The line row's key and display order come from `HashiraKeyMax`, advanced
                        // in place.
                        this.RegistData.HashiraTori.Add(udtHashiraTori);
                        // Remembering the group here makes the following columns of the same group
                        // reuse this line row.
                        wGourpNo = cHashira.nGroupNo;
                        udtHashiraKyo = udtHashiraTori;
                        flgKyo = true;
                    }

                    //柱拾い登録データ作成
                    UdtHashiraHiroi udtHashiraHiroi = new UdtHashiraHiroi()
                    {
                        UPDATE_CD = "I",                                                   // データ更新区分
                        TORI_KEY = this.Sansho.HashiraKeyMax.KEY,                     // 通りキー
                        HIROI_KEY = (wHiroiKey == null) ? (int?)null : ++wHiroiKey,                                       // 拾いキー
                        HYOJI_JUN = wHiroiKey,                                          // 表示順
                        INPUT_KBN = this.Sansho.InputKbn,                              // 入力区分コード
                        KUTAI_KBN_CD = this.convertKutaiKbn(cHashira.nKutaiID),   // 躯体区分コード
                        KIGO = this.emptyToNull(cHashira.cSpMark),                 // 記号
                        KAI_CD_S = this.emptyToNull(cHashira.cVfloor)                   // 階コード（上）
                    };
                    // These lookups read fields already set in the initializer, such as `KIGO` and
                    // `KAI_CD_S`. `PANEL_ZONE_TAKASA` also reads `HARI_SEI_SUNPO`, so it must stay
                    // after that line.
                    udtHashiraHiroi.KAIDAKA = this.getHashiraKaidaka(udtHashiraHiroi, cHashira); // 階高
                    udtHashiraHiroi.KISO_DAKA = this.getHashiraKisodaka(flgKyo, cHashira, udtHashiraKyo); // 基礎高
                    udtHashiraHiroi.HARI_SEI_SUNPO = this.getHashiraHarisei(udtHashiraHiroi, cHashira);
                    // The CAD shape codes are not in order: indexes 0 and 2 go to X, and indexes 1
                    // and 3 go to Y.
                    udtHashiraHiroi.KATASHU_CD_X_1 = this.emptyToNull(cHashira.cFrmCode[0]);        // 形状コードX_1
                    udtHashiraHiroi.KATASHU_CD_X_2 = this.emptyToNull(cHashira.cFrmCode[2]);        // 形状コードX_2
                    udtHashiraHiroi.KATASHU_CD_Y_1 = this.emptyToNull(cHashira.cFrmCode[1]);        // 形状コードY_1
                    udtHashiraHiroi.KATASHU_CD_Y_2 = this.emptyToNull(cHashira.cFrmCode[3]);        // 形状コードY_2
                    // `nTPlate[0]` gives the mid-span support and `nTPlate[1]` the column-base
                    // support.
                    udtHashiraHiroi.PLATE_CHUTO_SHIJI = this.getPlateShiji(cHashira.nTPlate[0]);
                    udtHashiraHiroi.PLATE_CHUKYAKU_SHIJI = this.getPlateShiji(cHashira.nTPlate[1]);
                    udtHashiraHiroi.PANEL_ZONE_TAKASA = this.getPanelZoneTakasa(cHashira.cPanelH, cHashira.nConBmH, udtHashiraHiroi.HARI_SEI_SUNPO, udtHashiraHiroi.KIGO, udtHashiraHiroi.KAI_CD_S);
                    udtHashiraHiroi.KOSHO_BUN_TAKASA = this.getKoshotakasa(cHashira.cKousyoH, cHashira.nSumKousyoH);
                    // The summary floor code is built from the upper floor code, the CAD summary
                    // floor and the connected foundation mark.
                    udtHashiraHiroi.SHUKEI_KAI_CD = this.getHashiraShukeiKaiCd(udtHashiraHiroi.KAI_CD_S, cHashira.cSumFlr, cHashira.cConFndMark);
                    udtHashiraHiroi.ID = this.zeroToNull(cHashira.lID);                             // 図形ID
                    this.RegistData.HashiraHiroi.Add(udtHashiraHiroi);

                    //増打ち登録データ作成
                    if (this.target.InZatsu)
                    {
                        // Extra-concrete rows are built only when `target.InZatsu` is set. They
                        // use the group's line row, the pick-up row just added and the CAD column.
                        this.createHashiraMashiuchi(udtHashiraKyo, udtHashiraHiroi, cHashira);
                    }

                }
            }
            catch (Exception ex)
            {
                // The message is built from the shared error format and the column label, plus the
                // exception text.
                this.EMessageList.Add(String.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_CREATE_HASHIRA, ex.Message));
                ret = false;
            }

            // A false result leaves rows already added to `HashiraTori` and `HashiraHiroi` in
            // place, and `maxHariSlDic` keeps whatever was recorded.
            return ret;
        }
    }
}
