/*
 * Turns each CAD entry in cadZatsu into one UdtZatsuToriInfo record plus its concrete, formwork
 * and rebar rows. Each record takes keys from the shared counters in Sansho.ZatsuKeyMax and gets
 * KAI_CD_S from rules that depend on the part code in BUI_MOJI. The record is added to
 * RegistData.ZatsuTori, and the entry's rows are sorted into three lists. Those lists go to
 * registZatsu together with a running display-order value, and each call's return value feeds the
 * next entry. An exception ends the loop, adds a formatted message to EMessageList and makes the
 * method return false, while records already added stay in place.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_SERVER.Resource;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 伏図取込み処理クラス
    /// </summary>
    public partial class L020_FusezuTorikomi
    {
        #region 各処理メイン

        /// <summary>
        /// 雑を生成する
        /// </summary>
        /// <returns></returns>
        private bool createZatsuHiroi()
        {
            // This stays true unless the catch block runs, so a failure on any one entry fails the
            // whole call.
            bool isSucceeded = true;

            try
            {
                // This display-order value is threaded through registZatsu. It starts at 0, and
                // each call's result is passed to the next call, so the order keeps running across
                // CAD entries.
                int? hyoujiJun = 0;

                // Each entry that does not throw produces exactly one ZatsuTori record, even when
                // none of its rows hold any text.
                foreach (var cad in cadZatsu)
                {
                    #region 取り合い情報を設定
                    var info = new UdtZatsuToriInfo();

                    info.UPDATE_CD = "I";
                    // The shared maximum is incremented before use. If KEY was 10, this record
                    // gets 11 and the next gets 12, and the counter on Sansho is left advanced.
                    info.TORI_KEY = ++this.Sansho.ZatsuKeyMax.KEY;
                    info.HYOJI_JUN = ++this.Sansho.ZatsuKeyMax.HYOJI_JUN;
                    info.INPUT_KBN = this.Sansho.InputKbn;
                    // When stringToInt gives null for cKutaiID, 1 is passed to convertKutaiKbn
                    // instead.
                    info.KUTAI_KBN_CD = convertKutaiKbn(stringToInt(cad.cKutaiID) ?? 1, null);
                    info.BUI_MOJI = emptyToNull(cad.cCalSp);
                    info.KIGO = emptyToNull(cad.cMark);

                    //CADの部位によって工区登録方法が変わる
                    if (info.BUI_MOJI == RcDBValueConstant.BUI_CD.HABARA.ToString())
                    {
                        //伏図取込み条件の基礎工区取込みフラグがONか？
                        if (Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG.GetValueOrDefault() && Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG.HasValue)
                        {
                            // A null flag counts as off, so this "F" branch needs the flag to be
                            // set and true; otherwise the vertical CAD floor is used.
                            info.KAI_CD_S = "F";
                        }
                        else
                        {
                            //CADの垂直引用床を工区に登録
                            info.KAI_CD_S = emptyToNull(cad.cVfloor);
                        }
                    }
                    else if (info.BUI_MOJI == RcDBValueConstant.BUI_CD.JYOHARI1_2.ToString() ||
                        info.BUI_MOJI == RcDBValueConstant.BUI_CD.JYOHARI3.ToString())
                    {
                        //伏図取込み条件の基礎工区取込みフラグがONか？
                        if (Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG.GetValueOrDefault() && Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG.HasValue)
                        {
                            // The flag test is the same as in the first branch, but when the flag
                            // is off these part codes take the horizontal floor cHfloor.
                            info.KAI_CD_S = "F";
                        }
                        else
                        {
                            //CADの水平引用床を工区に登録
                            info.KAI_CD_S = emptyToNull(cad.cHfloor);
                        }
                    }
                    else if (info.BUI_MOJI == RcDBValueConstant.BUI_CD.KABEHARI.ToString())
                    {
                        // The column is looked up by lSpartID. The "F" branch needs it to be found
                        // and to have a blank cConFndMark, so a missing column always falls back
                        // to cVfloor.
                        CPlr findPLR = serchCadHashira(cad.lSpartID);

                        //伏図取込み条件の基礎工区取込みフラグがONか？＆＆結合部材符号がNULLか
                        if (Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG.GetValueOrDefault() && Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG.HasValue && findPLR != null && string.IsNullOrWhiteSpace(findPLR.cConFndMark))
                        {
                            info.KAI_CD_S = "F";
                        }
                        else
                        {
                            //CADの垂直引用床を工区に登録
                            info.KAI_CD_S = emptyToNull(cad.cVfloor);
                        }
                    }
                    else if (info.BUI_MOJI == RcDBValueConstant.BUI_CD.SENPAKOBARI.ToString() ||
                        info.BUI_MOJI == RcDBValueConstant.BUI_CD.BENKEIBARI.ToString())
                    {
                        //CADの水平引用床が基礎の場合
                        if (emptyToNull(cad.cHfloor) == "F")
                        {
                            //2番目の階の水平階コードを登録
                            info.KAI_CD_S = getKaiSeqToKaiKiun(2).SUIHEI_KAI_CD;
                        }
                        else
                        {
                            //CADの水平引用床を工区に登録
                            info.KAI_CD_S = emptyToNull(cad.cHfloor);
                        }
                    }
                    else if (isSuiHeiBui(info.BUI_MOJI))
                    {
                        //CADの水平引用床を登録
                        info.KAI_CD_S = emptyToNull(cad.cHfloor);
                    }
                    else
                    {
                        //CADの垂直引用床を登録
                        info.KAI_CD_S = emptyToNull(cad.cVfloor);
                    }

                    // Text fields pass through emptyToNull in the same way as BUI_MOJI and KIGO
                    // above.
                    info.TORI_NM = emptyToNull(cad.cBasyo);
                    info.PC_KBN = emptyToNull(cad.cPC);
                    info.MEMO = emptyToNull(cad.cMemo);

                    // The record is added before its rows are parsed, so it is already registered
                    // if parsing below throws.
                    RegistData.ZatsuTori.Add(info);
                    #endregion
                    #region 雑を生成
                    // New lists are made for each entry, so rows never carry over from one CAD
                    // entry to the next.
                    var conRows = new List<UdtZatsuHiroi>();
                    var wakuRows = new List<UdtZatsuHiroi>();
                    var tekiRows = new List<UdtZatsuHiroi>();

                    //コンクリート・型枠
                    foreach (var cRow in cad.CConFrmRow)
                    {
                        // Null rows are skipped without touching the column arrays.
                        if (cRow == null)
                            continue;

                        // Columns 0 to 5 hold concrete and 6 to 10 hold formwork, so one CAD row
                        // can give a concrete row, a formwork row, both, or neither.
                        const int C_MIN = 0;
                        const int C_MAX = 5;
                        const int W_MIN = 6;
                        const int W_MAX = 10;

                        {
                            // The six concrete cells are joined with nulls read as empty text, and
                            // the concrete row is skipped only when every cell is blank or
                            // whitespace.
                            string checkS = string.Empty;
                            for (int i = C_MIN; i <= C_MAX; i++)
                            {
                                checkS += cRow.cCol[i] ?? string.Empty;
                            }

                            if (!string.IsNullOrWhiteSpace(checkS))
                            {
                                int idx = C_MIN;
                                var con_frm = new UdtZatsuHiroi();

                                // Fields are read in a fixed order through idx++: strength code,
                                // minus marker, height, width, length, count.
                                con_frm.CON_KYODO_CD = emptyToNull(cRow.cCol[idx++]);
                                // Any non-empty text in the minus column becomes "-"; otherwise
                                // the field is null.
                                con_frm.CON_MINUS_SHIJI = emptyToNull(cRow.cCol[idx++]) != null ? "-" : null;
                                con_frm.CON_TAKASA = stringToInt(cRow.cCol[idx++]);
                                con_frm.CON_HABA = stringToInt(cRow.cCol[idx++]);
                                con_frm.CON_LEN = stringToInt(cRow.cCol[idx++]);
                                con_frm.CON_KASHO = stringToInt(cRow.cCol[idx++]);

                                conRows.Add(con_frm);
                            }
                        }

                        //型枠
                        {
                            string checkW = string.Empty;
                            for (int i = W_MIN; i <= W_MAX; i++)
                            {
                                checkW += cRow.cCol[i] ?? string.Empty;
                            }

                            if (!string.IsNullOrWhiteSpace(checkW))
                            {
                                int idx = W_MIN;
                                var waku = new UdtZatsuHiroi();

                                // Formwork columns run in this order: type code, minus marker,
                                // width, length, count.
                                waku.KATASHU_CD = emptyToNull(cRow.cCol[idx++]);
                                waku.WAKU_MINUS_SHIJI = emptyToNull(cRow.cCol[idx++]) != null ? "-" : null;
                                waku.WAKU_HABA = stringToInt(cRow.cCol[idx++]);
                                // When stringToInt gives null for the width, the raw cell is kept
                                // as the formula text. Since idx has already moved on, idx - 1
                                // points back at the cell just read; for example, the width is
                                // column 8 and idx is 9 after reading it.
                                if (waku.WAKU_HABA == null)
                                {
                                    waku.WAKU_HABA_SHIKI = emptyToNull(cRow.cCol[idx - 1]);
                                }
                                waku.WAKU_LEN = stringToInt(cRow.cCol[idx++]);
                                // The same fallback applies to length, here column 9.
                                if (waku.WAKU_LEN == null)
                                {
                                    waku.WAKU_LEN_SHIKI = emptyToNull(cRow.cCol[idx - 1]);
                                }
                                waku.WAKU_KASHO = stringToInt(cRow.cCol[idx++]);

                                wakuRows.Add(waku);
                            }
                        }

                    }

                    //鉄筋
                    foreach (var cRow in cad.CTekkinRow)
                    {
                        if (cRow == null)
                            continue;

                        // Unlike the concrete and formwork checks, this one joins every column in
                        // the rebar row.
                        string check = string.Empty;
                        foreach (string s in cRow.cCol)
                        {
                            check += s ?? string.Empty;
                        }

                        if (!string.IsNullOrWhiteSpace(check))
                        {
                            // Rebar columns run in this order: 0 member type, 1 name, 2 spiral, 3
                            // material, 4 and 5 diameters, 6 minus marker, 7 length, 8 and 9
                            // length formulas, 10 stack count, 11 HON, 12 KASHO.
                            int idx = 0;
                            var tek_rows = new UdtZatsuHiroi();

                            tek_rows.BUZAI_SHUBETSU_KBN = emptyToNull(cRow.cCol[idx++]);
                            tek_rows.TEKIN_NM = emptyToNull(cRow.cCol[idx++]);
                            tek_rows.SPIRAL_KBN = emptyToNull(cRow.cCol[idx++]);
                            tek_rows.TEKIN_ZAI_CD = emptyToNull(cRow.cCol[idx++]);
                            tek_rows.TEKIN_KEI_1 = stringToInt(cRow.cCol[idx++]);
                            tek_rows.TEKIN_KEI_2 = stringToInt(cRow.cCol[idx++]);
                            tek_rows.TEKIN_MINUS_SHIJI = emptyToNull(cRow.cCol[idx++]) != null ? "-" : null;
                            tek_rows.TEKIN_LEN = stringToInt(cRow.cCol[idx++]);
                            // A length that gives null keeps column 7's raw text as
                            // TEKIN_LEN_SHIKI, using the same idx - 1 pattern as the formwork
                            // fields.
                            if (tek_rows.TEKIN_LEN == null)
                            {
                                tek_rows.TEKIN_LEN_SHIKI = emptyToNull(cRow.cCol[idx - 1]);
                            }
                            // Both formula columns go through emptyToNull and then replaceStoL
                            // before they are stored.
                            tek_rows.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cRow.cCol[idx++]));
                            tek_rows.TGT_LEN_SHIKI = replaceStoL(emptyToNull(cRow.cCol[idx++]));

                            decimal kasho;
                            // If column 10 does not parse as a decimal, TGT_KASHO is left
                            // unassigned here.
                            if (decimal.TryParse(emptyToNull(cRow.cCol[idx++]), out kasho))
                            {
                                tek_rows.TGT_KASHO = kasho;

                                //0.0以下なら積み重ねれない
                                if (tek_rows.TGT_KASHO <= 0.0M && tek_rows.TGT_KASHO.HasValue)
                                {
                                    tek_rows.TGT_KASHO = null;
                                }

                                //99.9を超える場合も積み重ねれない
                                if (tek_rows.TGT_KASHO > 99.9M && tek_rows.TGT_KASHO.HasValue)
                                {
                                    tek_rows.TGT_KASHO = null;
                                }
                            }
                            // HON comes from column 11 and KASHO from column 12.
                            tek_rows.HON = stringToInt(cRow.cCol[idx++]);
                            tek_rows.KASHO = stringToInt(cRow.cCol[idx++]);

                            tekiRows.Add(tek_rows);
                        }
                    }

                    // All three lists are passed even when they are empty. The returned display
                    // order replaces hyoujiJun for the next CAD entry.
                    hyoujiJun = this.registZatsu(conRows, wakuRows, tekiRows, hyoujiJun, cad.lSpartID, null);
                    #endregion
                }
            }
            catch (Exception e)
            {
                // The message is built from the error format, the zatsu-creation label and the
                // exception text, and entries after the failing one are not processed.
                EMessageList.Add(string.Format(Display.MSG_ERR, Display.TXT_CREATE_ZATSU, e.Message));
                isSucceeded = false;
            }

            // This returns false only when the catch block ran.
            return isSucceeded;
        }
        #endregion
    }
}
