/*
 * Turns the per-face thickenings on one beam into quantity-takeoff rows. It reads up to four face
 * thicknesses from the CAD record, CBm.CPlus, and gives up if none is positive. Otherwise it
 * appends one UdtZatsuToriInfo header to RegistData.ZatsuTori, using keys taken from the shared
 * Sansho.ZatsuKeyMax counters. It then builds concrete and formwork rows for each thickened face.
 * Unless nRfUse[0] is 1, it also builds three groups of rebar rows: SHUKIN from screen slots 0–2,
 * ST from slot 3 and HARA from slot 4. All rows go to registZatsu together with the source
 * hariHiroi.ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// Faces are addressed by index 0–3 in every CPlus array, and the rebar screen arrays use
        /// indexes 0–4. cPlusThick, cPlusLeng, cPlusDist and nPlusLRflg must therefore hold at
        /// least four entries, and cRfRadi at least five. Otherwise the indexing below throws. The
        /// three parameters are only read. The header row and the shared key counters in Sansho are
        /// the state this method changes.
        /// </summary>
        private void createHariMashiuchi(UdtHariToriInfo hariTori, UdtHariHiroi hariHiroi, CBm cadData)
        {
            // Passed to registZatsu at the end as its starting key value. It is not read anywhere
            // else in this method.
            int? kiganKey = 0;

            // 面ごとの増打ち厚を格納
            List<int> mashiAtsu = new List<int>();

            // 増打ち厚が一つも0より大きくなかったら返す
            foreach (var plsThick in cadData.CPlus.cPlusThick)
            {
                // Each thickness string is parsed with stringToInt and its second argument set to
                // true. A result of null counts as 0, so a blank or unparsable face behaves like a
                // face without thickening.
                mashiAtsu.Add(stringToInt(plsThick, true) ?? 0);
            }
            // If no face has a positive thickness, the method returns before any counter is
            // incremented or any row is added. Calls for unthickened beams therefore leave no
            // trace.
            if (mashiAtsu.Where(x => x > 0).Count() <= 0)
            {
                return;
            }

            // Men is a one-letter face suffix that is appended to the header's KIGO. Only the
            // first face with a positive thickness decides it.
            string Men = string.Empty;
            // Only faces 0–3 are scanned. If the only positive thickness sits at index 4 or later,
            // Men stays empty and KIGO gets no suffix.
            for (int j = 0; j <= 3; j++)
            {
                if (mashiAtsu[j] > 0)
                {
                    // Faces 0 and 1 share the suffix "S". Face 2 uses the name of HARI_MEN.D and
                    // face 3 the name of HARI_MEN.U. For example, thicknesses {0, 0, 40, 40} give
                    // the suffix from HARI_MEN.D, because face 2 is reached first.
                    switch (j)
                    {
                        case 0:
                        case 1:
                            Men = "S";
                            break;
                        case 2:
                            Men = HARI_MEN.D.ToString();
                            break;
                        case 3:
                            Men = HARI_MEN.U.ToString();
                            break;
                    }
                }

                // 面が見つかったら抜ける
                if (!string.IsNullOrEmpty(Men))
                {
                    // The loop stops at the first face that set Men, so a later face cannot
                    // overwrite the suffix.
                    break;
                }
            }

            var tori = new UdtZatsuToriInfo();
            // The key and display order set below come from pre-incrementing
            // Sansho.ZatsuKeyMax.KEY and HYOJI_JUN. Every call that passes the early return uses
            // up one of each, and the next call sees the raised values.
            tori.UPDATE_CD = "I";

            // キー
            tori.TORI_KEY = ++Sansho.ZatsuKeyMax.KEY;

            // 表示順
            tori.HYOJI_JUN = ++Sansho.ZatsuKeyMax.HYOJI_JUN;

            // 入力区分
            tori.INPUT_KBN = Sansho.InputKbn;

            // 工区
            tori.KUTAI_KBN_CD = hariHiroi.KUTAI_KBN_CD;

            // 部位
            if (!string.IsNullOrWhiteSpace(cadData.cPlsCalSp))
            {
                // The part code has three sources in priority order: a non-blank cPlsCalSp from
                // CAD, the fixed Osaei2 code when MASHI_ZATSU_FLG is true, and otherwise the
                // beam's own BUI_MOJI.
                tori.BUI_MOJI = emptyToNull(cadData.cPlsCalSp);
                // KIGO is the beam KIGO, or "" when it is null, with Men appended. getStringFormat
                // with width 8 formats it and TrimEnd removes trailing spaces. For example, KIGO
                // "G12" with suffix "S" gives "G12S".
                tori.KIGO = getStringFormat((hariHiroi.KIGO??string.Empty) + Men, 8).TrimEnd();
            }
            else if (Sansho.FusezuTorikomiJoken.MASHI_ZATSU_FLG == true)
            {
                // In this branch the header is filed under the Osaei2 part code, so the original
                // part code moves into KIGO to keep the row identifiable.
                tori.BUI_MOJI = K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Osaei2.ToString();
                // KIGO here is the beam's BUI_MOJI, then its KIGO, then Men. For example, BUI_MOJI
                // "AB", KIGO "3" and suffix "S" give "AB3S", formatted to width 8.
                tori.KIGO = getStringFormat((hariHiroi.BUI_MOJI + hariHiroi.KIGO ?? string.Empty) + Men, 8).TrimEnd();
            }
            else
            {
                // Default case: the header keeps the beam's own part code and KIGO.
                tori.BUI_MOJI = hariHiroi.BUI_MOJI;
                tori.KIGO = getStringFormat((hariHiroi.KIGO ?? string.Empty) + Men, 8).TrimEnd();
            }
            
            // 階
            if (hariHiroi.SHUKEI_KAI_CD != null)
            {
                // A non-null SHUKEI_KAI_CD on the beam overrides any floor derived from hariTori.
                tori.KAI_CD_S = hariHiroi.SHUKEI_KAI_CD;
            }
            else if (!isSuiHeiBui(tori.BUI_MOJI)) // 部位が階連続梁以外の場合は水平階に変更
            {
                // When isSuiHeiBui rejects the chosen BUI_MOJI, the floor code from hariTori goes
                // through suiheiKaiCdToSuichokuKaicd before it is stored.
                tori.KAI_CD_S = suiheiKaiCdToSuichokuKaicd(hariTori.KAI_CD_S);
            }
            else
            {
                // Otherwise the floor code of hariTori is copied unchanged. The rebar lookups
                // further down always use hariTori.KAI_CD_S, whichever branch ran here.
                tori.KAI_CD_S = hariTori.KAI_CD_S;
            }

            // 図面名
            tori.TORI_NM = (emptyToNull(cadData.cBsLine[0]) ?? string.Empty) + " "
                            + (emptyToNull(cadData.cBsLine[1]) ?? string.Empty) + "-"
                            + (emptyToNull(cadData.cBsLine[2]) ?? string.Empty);

            // ＰＣ区分
            tori.PC_KBN = zeroToNullToString((int)cadData.nPC);

            // メモ
            tori.MEMO = Resource.Display.TXT_HARI_MASHIUCHI;
            
            // 雑工種トランのリストに格納
            RegistData.ZatsuTori.Add(tori);

            // 階基準の取得
            var tsugiteKeiYohaku = this.getKaiSeqToKaiKiun(serchSuiheiKaiSeq(hariTori.KAI_CD_S));

            //  梁リストの取得
            UdtHariList hariList = serchHariList(hariHiroi.BUI_MOJI, hariHiroi.KIGO, hariTori.KAI_CD_S,true);

            // wallCount is the span length less both span offsets. For example, nSpan 6000 with
            // offsets 300 and 300 gives 5400. It is the default run length for a face whose length
            // field is blank.
            int wallCount = cadData.nSpan - cadData.nSpanOff[0] - cadData.nSpanOff[1];
            // One concrete row per thickened face, in face order 0–3.
            List<UdtZatsuHiroi> conZatsuHiroiList = new List<UdtZatsuHiroi>();

            // 型枠のリスト
            List<UdtZatsuHiroi> wakuZatsuHiroiList = new List<UdtZatsuHiroi>();
            
            // Each face with a nonzero raw thickness yields one concrete row and one or two
            // formwork rows. The minimum-thickness filter applies only to the rebar rows further
            // down.
            for (int i = 0; i <= 3; i++)
            {
                // 厚み値無しだと次の面へ
                if (mashiAtsu[i] == 0)
                  continue;

                int tLeng = 0;
                // An explicit length in cPlusLeng wins. Otherwise the length runs from the face's
                // distance to the end of the clear span.
                if (!string.IsNullOrWhiteSpace(cadData.CPlus.cPlusLeng[i]))
                {
                    tLeng = stringToInt(cadData.CPlus.cPlusLeng[i], false) ?? 0;
                }
                else
                {
                    // For example, wallCount 5400 and cPlusDist "400" give 5000. A blank distance
                    // counts as 0, so the face runs the whole 5400.
                    tLeng = wallCount - (stringToInt(cadData.CPlus.cPlusDist[i], false) ?? 0);
                }

                // 長さが0未満の場合は0にする
                if (tLeng < 0)
                {
                    // A distance beyond the clear span would make the length negative, so it is
                    // clamped to 0. The row is still emitted, with zero length.
                    tLeng = 0;
                }

                // equalUdpDownFlgList lists the earlier faces whose thickness may widen this
                // face's base dimension. Face 0 has none, face 1 checks face 2, face 2 checks face
                // 0, and face 3 checks faces 0 and 1. cadPlusDistToHariHaba starts from HARI_SEI
                // for faces 0 and 1 and from HARI_HABA for faces 2 and 3.
                var equalUdpDownFlgList = new List<int>();
                var cadPlusDistToHariHaba = 0;
                switch (i)
                {
                    case 0:
                        // hariList comes from serchHariList using the beam's BUI_MOJI, KIGO and
                        // hariTori's floor. A missing HARI_SEI or HARI_HABA counts as 0.
                        cadPlusDistToHariHaba = hariList.HARI_SEI ?? 0;
                        break;
                    case 1:
                        equalUdpDownFlgList.Add(2);
                        cadPlusDistToHariHaba = hariList.HARI_SEI ?? 0;
                        break;
                    case 2:
                        equalUdpDownFlgList.Add(0);
                        cadPlusDistToHariHaba = hariList.HARI_HABA ?? 0;
                        break;
                    case 3:
                        equalUdpDownFlgList.Add(0);
                        equalUdpDownFlgList.Add(1);
                        cadPlusDistToHariHaba = hariList.HARI_HABA ?? 0;
                        break;
                }
                
                // 今の行と同じ面で左右距離、左右フラグ、そして壁が同じなら幅を増大させる
                foreach (var i2 in equalUdpDownFlgList)
                {
                    // 左右フラグが同じじゃなかったらパスします
                    if (cadData.CPlus.nPlusLRflg[i] != cadData.CPlus.nPlusLRflg[i2])
                    {
                        // A listed face only widens this one when all three checks below match:
                        // the left/right flag, the distance string and the length string. Null and
                        // "" compare as equal in the string checks.
                        continue;
                    }
                    // 左右距離が同じじゃなかったらパスします
                    if ((cadData.CPlus.cPlusDist[i] ?? string.Empty) != (cadData.CPlus.cPlusDist[i2] ?? string.Empty))
                    {
                        continue;
                    }
                    // 壁が同じじゃなかったらパスします
                    if ((cadData.CPlus.cPlusLeng[i] ?? string.Empty) != (cadData.CPlus.cPlusLeng[i2] ?? string.Empty))
                    {
                        // Lengths are compared as raw strings, so "5000" and "05000" count as
                        // different even though both parse to the same number.
                        continue;
                    }

                    // ここまで来たら面を加算するしかねぇ!!
                    cadPlusDistToHariHaba += mashiAtsu[i2];
                }


                // Concrete row for this face. CON_KYODO_CD is cConc, with empty turned into null.
                var data = new UdtZatsuHiroi();
                data.CON_KYODO_CD = emptyToNull(cadData.cConc);
                switch (i)
                {
                    case 0:
                    case 1:
                        // Faces 0 and 1 store the widened base dimension as height and their own
                        // thickness as width. For example, HARI_SEI 700 and thickness 50 give 700
                        // × 50.
                        data.CON_TAKASA = cadPlusDistToHariHaba;
                        data.CON_HABA = mashiAtsu[i];
                        break;
                    case 2:
                    case 3:
                        // Faces 2 and 3 swap the axes. For example, HARI_HABA 400 widened by a
                        // matching face 0 thickness of 50 gives height 50 and width 450.
                        data.CON_TAKASA = mashiAtsu[i];
                        data.CON_HABA = cadPlusDistToHariHaba;
                        break;
                }
                // Every concrete row of a face uses the clamped tLeng. Concrete and formwork rows
                // of the same face therefore always share one length.
                data.CON_LEN = tLeng;
                conZatsuHiroiList.Add(data);

                // 型枠
                var sokumenKatashu = new List<string>();
                // katashuFlg multiplies the formwork width. It becomes 2 when both formwork codes
                // of faces 2 and 3 are equal, so a single row covers both sides.
                var katashuFlg = 1;
                if (i == 0 || i == 1)
                {
                    // 底型枠種別を格納
                    if (hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.HariUchi1.ToString()
                        || hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.HariUchi2.ToString()
                        || (hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso1.ToString()
                            || hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso2.ToString())
                           && (hariHiroi.KATASHU_CD_SOKO != "0" && hariHiroi.KATASHU_CD_SOKO != null))
                    {
                        // In this condition && binds tighter than ||. The "not '0' and not null"
                        // test therefore applies only to the Kiso1/Kiso2 group. For
                        // HariUchi1/HariUchi2 the KATASHU_CD_SOKO value is added whatever it
                        // holds. Any other part code adds nothing for faces 0 and 1.
                        sokumenKatashu.Add(hariHiroi.KATASHU_CD_SOKO);
                    }
                }
                else if (i == 2 || i == 3)
                {
                    // 側面の型枠種別を格納
                    sokumenKatashu.Add(hariHiroi.KATASHU_CD_SOKUMEN_1);
                    
                    // 側面２が違う場合は追加
                    if (hariHiroi.KATASHU_CD_SOKUMEN_1 != hariHiroi.KATASHU_CD_SOKUMEN_2)
                    {
                        sokumenKatashu.Add(hariHiroi.KATASHU_CD_SOKUMEN_2);
                    }
                    // 同じ場合は幅を２倍にする
                    else
                    {
                        // For example, thickness 50 with equal codes gives one row 100 wide. With
                        // different codes it gives two rows, each 50 wide.
                        katashuFlg = 2;
                    }
                }

                // 型枠種別ごとに格納
                foreach (string sokumenKatashuCode in sokumenKatashu)
                {
                    // One formwork row per collected code, with the same length as the face's
                    // concrete row.
                    var info = new UdtZatsuHiroi();
                    // 型枠種別が0でなければ格納
                    if (sokumenKatashuCode != "0")
                    {
                        // A code of "0" leaves KATASHU_CD unset, but the row is still added with
                        // its width and length. A null code is stored as null.
                        info.KATASHU_CD = sokumenKatashuCode;
                    }
                    info.WAKU_HABA = mashiAtsu[i] * katashuFlg;
                    info.WAKU_LEN = tLeng;
                    wakuZatsuHiroiList.Add(info);
                }
            }


            // 配筋情報のリスト
            var shukinTekinList = new List<UdtZatsuHiroi>();


            // 計算パターンによる増打ち基準の取得
            UdtHariMashiuchiKijun shukinTgtlRyoshu = null;
            // cTkCalcPtn selects a rule row from Sansho.AllHariMashiuchiKijun by KEY. The
            // condition accepts any parsed value other than 0 that is at most 4, negatives
            // included. Blank, 0 or larger values fall back to Sansho.HariMashiuchiKijun.
            int? calPtn = stringToInt(cadData.cTkCalcPtn, false);
            if (calPtn.HasValue
                && (calPtn != 0
                    || calPtn == null)
                && calPtn <= 4)
            {
                // FirstOrDefault yields null when no row has that KEY. Every rebar group below
                // dereferences shukinTgtlRyoshu, so the table must hold a row for each accepted
                // pattern value.
                shukinTgtlRyoshu = Sansho.AllHariMashiuchiKijun.Where(x => x.KEY == calPtn).FirstOrDefault();
            }
            else
            {
                // Default rule row used when CAD gives no usable calculation pattern.
                shukinTgtlRyoshu = Sansho.HariMashiuchiKijun;
            }
            
            // 配筋
            if (cadData.CPlus.nRfUse[0] != 1)
            {
                // Rebar rows are only produced when nRfUse[0] is not 1. Otherwise shukinTekinList
                // stays empty and only concrete and formwork are registered. The three groups
                // below share this gate.
                var teikinInfo = false;
                var checkI = new List<int>();
                // Screen slots 0–2 carry SHUKIN rebar input. A slot counts as entered only when
                // its diameter parses to more than 0, and each such slot yields its own set of
                // rows.
                for (int i = 0; i <= 2; i++)
                {
                    if ((stringToInt(cadData.CPlus.cRfRadi[i], false) ?? 0) > 0)
                    {
                        teikinInfo = true;
                        // For example, diameters {"", "22", "19"} give checkI {1, 2} and two row
                        // sets, one taking diameter 22 and one taking 19.
                        checkI.Add(i);
                    }
                }

                // 配筋が無かった場合
                if (!teikinInfo)
                {
                    // 画面入力なし
                    checkI.Add(-1);
                }

                // 増打ち厚が最小増打ち厚未満の場合は０で扱う
                var mashiAtsuRenum = new List<int>();
                // Faces thinner than MIN_MASHI_ATSU count as unthickened for rebar. For example,
                // MIN 30 and thicknesses {50, 20, 0, 40} give {50, 0, 0, 40}. The same filter is
                // rebuilt before each of the three groups.
                foreach (var mashi in mashiAtsu)
                {
                    if (mashi < shukinTgtlRyoshu.MIN_MASHI_ATSU)
                    {
                        mashiAtsuRenum.Add(0);
                    }
                    else
                    {
                        mashiAtsuRenum.Add(mashi);
                    }
                }

                // 増打ち厚と長さの設定
                var shukinHariHaba = new List<int>();
                // maxSum and shukinHariHaba hold only the active faces, packed in face order.
                // Index ptn below therefore means the ptn-th active face, not face ptn. For
                // example, thicknesses {50, 60, 0, 0} give maxSum {50, 60} with each face's length
                // alongside.
                var maxSum = new List<int>();
                // Lengths here use the same rule as tLeng (explicit length, else wallCount minus
                // distance) but are recomputed from the raw CAD strings.
                for (int i = 0; i <= 3; i++)
                {
                    // 厚み値無しだと次の面へ
                    if (mashiAtsuRenum[i] != 0)
                    {
                        // 厚み値を追加
                        maxSum.Add(mashiAtsuRenum[i]);

                        // 長さ
                        var yoshiLength = 0;
                        if (!string.IsNullOrWhiteSpace(cadData.CPlus.cPlusLeng[i]))
                        {
                            yoshiLength = stringToInt(cadData.CPlus.cPlusLeng[i], false) ?? 0;
                        }
                        else
                        {
                            yoshiLength = wallCount - (stringToInt(cadData.CPlus.cPlusDist[i], false) ?? 0);
                        }
                        shukinHariHaba.Add(yoshiLength);
                    }
                }

                // 増打ちのある面の数でパターンを決める
                var mashiCount = mashiAtsuRenum.Where(x => x > 0).Count();
                // The number of active faces and which faces they are choose three values. The
                // length mode says whether each row uses its own face length or the longest one.
                // The count formula is chosen by the HON type. type is the number of row sets per
                // screen slot.
                var shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.NONE;
                var shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.NONE;
                var type = 0;
                // The count of active faces is the switch key. A count of 0, when every face fell
                // below the minimum, leaves type at 0 and no SHUKIN rows are produced.
                switch (mashiCount)
                {
                    case 1:
                        if (mashiAtsuRenum[0] > 0 || mashiAtsuRenum[1] > 0)
                        {
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MY;
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE1;
                            // A single active face gives one row per slot with that face's own
                            // length. Faces 0 and 1 take TYPE1 and faces 2 and 3 take TYPE2.
                            type = 1;
                        }
                        else
                        {
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MY;
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE2;
                            type = 1;
                        }
                        break;
                    case 2:
                        if (mashiAtsuRenum[0] > 0 && mashiAtsuRenum[1] > 0)
                        {
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MY;
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE1;
                            // Faces 0 and 1 both active gives two rows per slot. Each row uses its
                            // own face's thickness from maxSum and its own length.
                            type = 2;
                        }
                        else if (mashiAtsuRenum[2] > 0 && mashiAtsuRenum[3] > 0)
                        {
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MY;
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE2;
                            type = 2;
                        }
                        else
                        {
                            // The remaining two-face case is one face from {0, 1} plus one from
                            // {2, 3}. It gives a single row with the longer length and the
                            // combined TYPE3 count.
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MAX;
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE3;
                            type = 1;
                        }
                        break;
                    case 3:
                        if (mashiAtsuRenum[0] > 0 && mashiAtsuRenum[1] > 0)
                        {
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MAX;
                            // Three faces with both 0 and 1 active means exactly one of faces 2
                            // and 3 is active as well.
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE4;
                            type = 1;
                        }
                        else
                        {
                            shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MAX;
                            shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE5;
                            type = 1;
                        }
                        break;
                    case 4:
                        // All four faces active reuses the TYPE5 count with the longest length.
                        shukinLenType = HARI_MASHI_SHUKIN_LEN_TYPE.MAX;
                        shukinHonType = HARI_MASHI_SHUKIN_HON_TYPE.TYPE5;
                        type = 1;
                        break;
                }

                if (type > 0)
                {
                    // checkPtn is -1 when nothing was entered on screen. Every screen array read
                    // below is guarded by teikinInfo first, so index -1 is never dereferenced.
                    foreach (int checkPtn in checkI)
                    {
                        for (int ptn = 0; ptn < type; ptn++)
                        {
                            var data = new UdtZatsuHiroi();

                            // 画面で入力した本数
                            if (teikinInfo
                                && !string.IsNullOrWhiteSpace(cadData.CPlus.cRfNum[checkPtn]))
                            {
                                // A count entered on screen for this slot overrides every table
                                // rule. If it does not parse, HON stays null and the row is
                                // dropped below.
                                data.HON = stringToInt(cadData.CPlus.cRfNum[checkPtn], false);
                            }
                            else if (shukinTgtlRyoshu.SHUKIN_HON_TYPE == 1)
                            {
                                // SHUKIN_HON_TYPE 1 gives a fixed small or large count, chosen by
                                // comparing beam width with SHUKIN_HON_HARI_HABA. For example,
                                // threshold 500 and width 400 give SHUKIN_SHO_HON.
                                if ((hariList.HARI_HABA ?? 0) < (shukinTgtlRyoshu.SHUKIN_HON_HARI_HABA ?? 0))
                                    data.HON = shukinTgtlRyoshu.SHUKIN_SHO_HON;
                                else
                                    data.HON = shukinTgtlRyoshu.SHUKIN_DAI_HON;
                            }
                            else if (shukinTgtlRyoshu.SHUKIN_HON_TYPE == 2)
                            {
                                // SHUKIN_HON_TYPE 2 derives the count from a pitch. A pitch of 0
                                // or null skips the formulas, so HON stays null and no row is
                                // added.
                                var haraRyousouPicth = (decimal)(shukinTgtlRyoshu.SHUKIN_HON_PITCH ?? 0);

                                // パターンごとに計算式が違う
                                if (haraRyousouPicth != 0)
                                {
                                    switch (shukinHonType)
                                    {
                                        case HARI_MASHI_SHUKIN_HON_TYPE.TYPE1:
                                            // TYPE1 is (thickness / pitch, rounded, + 1) × 2. For
                                            // example, thickness 400 and pitch 200 give (2 + 1) ×
                                            // 2 = 6.
                                            data.HON = (((int)CommonUtility.M_Round(((decimal)maxSum[ptn]) / haraRyousouPicth, 0, 1)) + 1) * 2;
                                            break;
                                        case HARI_MASHI_SHUKIN_HON_TYPE.TYPE2:
                                            // TYPE2 ignores the thickness and uses beam width /
                                            // pitch + 1. For example, width 400 and pitch 200 give
                                            // 3.
                                            data.HON = (int)CommonUtility.M_Round(((decimal)(hariList.HARI_HABA ?? 0)) / haraRyousouPicth, 0, 1) + 1;
                                            break;
                                        case HARI_MASHI_SHUKIN_HON_TYPE.TYPE3:
                                            // TYPE3 adds two terms. The first is (width + face 0 +
                                            // face 1) / pitch + 1 and the second is (face 0 + face
                                            // 1) / pitch + 1. For example, width 300, face 0 at
                                            // 100, face 1 at 0 and pitch 100 give (4 + 1) + (1 +
                                            // 1) = 7.
                                            data.HON = (int)CommonUtility.M_Round(((decimal)((hariList.HARI_HABA ?? 0) + mashiAtsuRenum[0] + mashiAtsuRenum[1]))
                                                                                / haraRyousouPicth, 0, 1) + 1
                                                  + (int)CommonUtility.M_Round(((decimal)(mashiAtsuRenum[0] + mashiAtsuRenum[1]))
                                                                                / haraRyousouPicth, 0, 1) + 1;
                                            break;
                                        case HARI_MASHI_SHUKIN_HON_TYPE.TYPE4:
                                            // TYPE4 adds three terms: the widened width term, then
                                            // separate terms for face 0 and face 1, each rounded
                                            // and each plus 1. For example, width 300, faces 0 and
                                            // 1 at 100 each and pitch 100 give 6 + 2 + 2 = 10.
                                            data.HON = (int)CommonUtility.M_Round(((decimal)((hariList.HARI_HABA ?? 0) + mashiAtsuRenum[0] + mashiAtsuRenum[1]))
                                                                                / haraRyousouPicth, 0, 1) + 1
                                                  + (int)CommonUtility.M_Round(((decimal)mashiAtsuRenum[0]) / haraRyousouPicth, 0, 1) + 1
                                                  + (int)CommonUtility.M_Round(((decimal)mashiAtsuRenum[1]) / haraRyousouPicth, 0, 1) + 1;
                                            break;
                                        case HARI_MASHI_SHUKIN_HON_TYPE.TYPE5:
                                            // TYPE5 is (widened width / pitch + 1) × 2. For
                                            // example, width 400, face 0 at 100, face 1 at 100 and
                                            // pitch 200 give (3 + 1) × 2 = 8.
                                            data.HON = (((int)CommonUtility.M_Round(((decimal)((hariList.HARI_HABA ?? 0)
                                                                                                + mashiAtsuRenum[0]
                                                                                                + mashiAtsuRenum[1])) / haraRyousouPicth, 0, 1)) + 1) * 2;
                                            break;
                                    }
                                }
                             }
                            // 固定本数
                            else
                            {
                                // Any other SHUKIN_HON_TYPE takes the fixed SHUKIN_KOTEI_HON.
                                data.HON = shukinTgtlRyoshu.SHUKIN_KOTEI_HON;
                            }

                            // 補強金物数量の本数に値があれば配筋テーブルには情報を入れる
                            if ((data.HON ?? 0) > 0)
                            {
                                // Only rows with a positive count are filled in and kept. A null
                                // or zero count discards the row entirely.
                                data.TEKIN_NM = shukinTgtlRyoshu.SHUKIN_NM;

                                if (teikinInfo)
                                {
                                    // 画面
                                    data.TEKIN_ZAI_CD = emptyToNull(cadData.CPlus.cRfTypCode[checkPtn]);
                                    // The screen slot supplies both the material code and the
                                    // diameter. The material code is null when the screen leaves
                                    // it empty, which sends the lookup below to the strength and
                                    // diameter table.
                                    data.TEKIN_KEI_1 = stringToInt(cadData.CPlus.cRfRadi[checkPtn], false);
                                }
                                else 
                                {
                                    if (shukinTgtlRyoshu.SHUKIN_KEI_TYPE == 1)
                                    {
                                        // SHUKIN_KEI_TYPE 1 and 2 pass the beam list diameter
                                        // through TekinKeiSizeOchiHosei with step 1 or 2 and raise
                                        // the result to at least 16. A null result stays null,
                                        // because a lifted comparison with null is false.
                                        data.TEKIN_KEI_1 = CommonUtility.TekinKeiSizeOchiHosei(hariList.SHUKIN_1_KEI, 1, Sansho.BukenGaiyo.KOKUSAI_TEKIN_FLG.Value);
                                        if (data.TEKIN_KEI_1 < 16)
                                        {
                                            data.TEKIN_KEI_1 = 16;
                                        }
                                    }
                                    else if (shukinTgtlRyoshu.SHUKIN_KEI_TYPE == 2)
                                    {
                                        data.TEKIN_KEI_1 = CommonUtility.TekinKeiSizeOchiHosei(hariList.SHUKIN_1_KEI, 2, Sansho.BukenGaiyo.KOKUSAI_TEKIN_FLG.Value);
                                        if (data.TEKIN_KEI_1 < 16)
                                        {
                                            data.TEKIN_KEI_1 = 16;
                                        }
                                    }
                                    else if (shukinTgtlRyoshu.SHUKIN_KEI_TYPE == 3)
                                    {
                                        // SHUKIN_KEI_TYPE 3 uses the table's fixed diameter. Any
                                        // other value copies the beam list diameter unchanged.
                                        data.TEKIN_KEI_1 = shukinTgtlRyoshu.SHUKIN_KOTEI_KEI;
                                    }
                                    else
                                    {
                                        data.TEKIN_KEI_1 = hariList.SHUKIN_1_KEI;
                                    }
                                }

                                // 長さ
                                switch (shukinLenType)
                                {
                                    // MY takes the length of the ptn-th active face. MAX takes the
                                    // longest active face length for every row.
                                    case HARI_MASHI_SHUKIN_LEN_TYPE.MY:
                                        data.TEKIN_LEN = shukinHariHaba[ptn];
                                        break;
                                    case HARI_MASHI_SHUKIN_LEN_TYPE.MAX:
                                        data.TEKIN_LEN = shukinHariHaba.Max();
                                        break;
                                }
                                // 有効定着長式
                                if (teikinInfo
                                    && !string.IsNullOrWhiteSpace(cadData.CPlus.cRfFix[checkPtn]))
                                {
                                    // A screen anchorage formula for this slot overrides the table
                                    // formula after passing through replaceStoL.
                                    data.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cadData.CPlus.cRfFix[checkPtn]));
                                }
                                else
                                {
                                    data.TEI_LEN_SHIKI = shukinTgtlRyoshu.SHUKIN_TEI_LEN_SHIKI;
                                }

                                // The bar length is converted from millimetres to metres and
                                // rounded by MRnd20 before the joint count is computed.
                                var ryo = CommonUtility.MRnd20((decimal)(data.TEKIN_LEN ?? 0) / 1000);
                                // Concrete strength comes from CAD when given. Otherwise it is the
                                // floor value found through getKaiSeqToKaiKiun for hariTori's
                                // floor.
                                var conKyodo = emptyToNull(cadData.cConc) ?? tsugiteKeiYohaku.SUIHEI_KAI_CON_KYODO_CD;
                                
                                // Without a screen material code, the first TekinKeiBetsuZaishu
                                // row matching strength and diameter supplies it. If nothing
                                // matches, zaiCd is null.
                                var zaiCd = data.TEKIN_ZAI_CD ?? Sansho.TekinKeiBetsuZaishu
                                    .Where(x=>x.CON_KYODO_CD == conKyodo && x.KEI == data.TEKIN_KEI_1)
                                    .Select(x => x.ZAI_CD)
                                    .FirstOrDefault();
                                var teiLenKasha = CalTeichakuTsugiteNagasaShiki(data.TEI_LEN_SHIKI, conKyodo, zaiCd, data.TEKIN_KEI_1);

                                // CalTsugiteKasho turns diameter, rounded length and the anchorage
                                // or joint length into the joint count stored on the row.
                                data.TGT_KASHO = CalTsugiteKasho(data.TEKIN_KEI_1 ?? 0, (decimal)ryo, (decimal)teiLenKasha);

                                UdtZatsuHiroi data2 = null;
                                // A zero joint count is stored as null. A nonzero count either
                                // goes to a separate "G" row or keeps the joint length formula on
                                // this row.
                                if (data.TGT_KASHO != 0)
                                {
                                    // 圧接の場合は圧接箇所を別行にする
                                    if (shukinTgtlRyoshu.SHUKIN_ASETSU_FLG == true
                                        && data.TEKIN_KEI_1 >= 19)
                                    {
                                        // With SHUKIN_ASETSU_FLG set and diameter 19 or more, the
                                        // joints move to their own row of kind "G". That row
                                        // carries the same diameter and count, and this row's
                                        // joint count is cleared so the joints are not counted
                                        // twice.
                                        data2 = new UdtZatsuHiroi();
                                        data2.BUZAI_SHUBETSU_KBN = "G";
                                        data2.TEKIN_KEI_1 = data.TEKIN_KEI_1;
                                        data2.HON = data.HON;
                                        data2.TGT_KASHO = data.TGT_KASHO;
                                        data.TGT_KASHO = null;
                                    }
                                    else
                                    {
                                        // Ordinary joints keep their count here and record the
                                        // table's joint length formula, defaulting to "L1".
                                        data.TGT_LEN_SHIKI = shukinTgtlRyoshu.SHUKIN_TGT_LEN_SHIKI ?? "L1";
                                    }
                                }
                                else
                                {
                                    data.TGT_KASHO = null;
                                }

                                // The main row is added before its "G" companion, so the two stay
                                // next to each other in the list.
                                shukinTekinList.Add(data);
                                if (data2 != null)
                                {
                                    shukinTekinList.Add(data2);
                                }
                            }
                        }
                    }
                }

                // The ST group repeats the slot scan with screen slot 3 only, and the same -1
                // sentinel when nothing is entered there.
                teikinInfo = false;
                checkI = new List<int>();
                for (int i = 3; i <= 3; i++)
                {
                    if ((stringToInt(cadData.CPlus.cRfRadi[i], false) ?? 0) > 0)
                    {
                        teikinInfo = true;
                        checkI.Add(i);
                    }
                }

                // 配筋が無かった場合
                if (!teikinInfo)
                {
                    // 画面入力なし
                    checkI.Add(-1);
                }

                // 増打ち厚が最小増打ち厚未満の場合は０で扱う
                mashiAtsuRenum = new List<int>();
                // The filter and packed face lists are rebuilt from the same mashiAtsu and
                // MIN_MASHI_ATSU as in the SHUKIN group.
                foreach (var mashi in mashiAtsu)
                {
                    if (mashi < shukinTgtlRyoshu.MIN_MASHI_ATSU)
                    {
                        mashiAtsuRenum.Add(0);
                    }
                    else
                    {
                        mashiAtsuRenum.Add(mashi);
                    }
                }

                // 増打ち厚と長さの設定
                shukinHariHaba = new List<int>();
                maxSum = new List<int>();
                for (int i = 0; i <= 3; i++)
                {
                    // 厚み値無しだと次の面へ
                    if (mashiAtsuRenum[i] != 0)
                    {
                        // 厚み値を追加
                        maxSum.Add(mashiAtsuRenum[i]);

                        // 長さ
                        var yoshiLength = 0;
                        if (!string.IsNullOrWhiteSpace(cadData.CPlus.cPlusLeng[i]))
                        {
                            yoshiLength = stringToInt(cadData.CPlus.cPlusLeng[i], false) ?? 0;
                        }
                        else
                        {
                            yoshiLength = wallCount - (stringToInt(cadData.CPlus.cPlusDist[i], false) ?? 0);
                        }
                        shukinHariHaba.Add(yoshiLength);
                    }
                }

                // 増打ちのある面の数でパターンを決める
                mashiCount = mashiAtsuRenum.Where(x => x > 0).Count();
                // sokumenNokori and daimenNokori count how many beam widths and beam depths go
                // into one ST bar length. pitch is the multiplier on the thickness, 2 unless
                // ST_LEN_TYPE 1 sets it to 1.
                var stLenType = HARI_MASHI_ST_LEN_TYPE.NONE;
                var stHonType = HARI_MASHI_ST_HON_TYPE.NONE;
                type = 0;
                var sokumenNokori = 0;
                var daimenNokori = 0;
                var pitch = 2;
                // Same face cases as the SHUKIN group. For example, a single active face 2 gives
                // one width and no depth, and all four faces give two of each.
                switch (mashiCount)
                {
                    case 1:
                        if (mashiAtsuRenum[0] > 0 || mashiAtsuRenum[1] > 0)
                        {
                            sokumenNokori = 0;
                            daimenNokori = 1;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE1;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MY;
                            type = 1;
                        }
                        else
                        {
                            sokumenNokori = 1;
                            daimenNokori = 0;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE1;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MY;
                            type = 1;
                        }
                        break;
                    case 2:
                        if (mashiAtsuRenum[0] > 0 && mashiAtsuRenum[1] > 0)
                        {
                            sokumenNokori = 0;
                            daimenNokori = 1;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE1;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MY;
                            type = 2;
                        }
                        else if (mashiAtsuRenum[2] > 0 && mashiAtsuRenum[3] > 0)
                        {
                            sokumenNokori = 1;
                            daimenNokori = 0;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE1;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MY;
                            type = 2;
                        }
                        else
                        {
                            sokumenNokori = 1;
                            daimenNokori = 1;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE2;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MAX;
                            type = 1;
                        }
                        break;
                    case 3:
                        if (mashiAtsuRenum[0] > 0 && mashiAtsuRenum[1] > 0)
                        {
                            sokumenNokori = 1;
                            daimenNokori = 2;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE2;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MAX;
                            type = 1;
                        }
                        else
                        {
                            sokumenNokori = 2;
                            daimenNokori = 1;
                            stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE2;
                            stHonType = HARI_MASHI_ST_HON_TYPE.MAX;
                            type = 1;
                        }
                        break;
                    case 4:
                        sokumenNokori = 2;
                        daimenNokori = 2;
                        stLenType = HARI_MASHI_ST_LEN_TYPE.TYPE2;
                        stHonType = HARI_MASHI_ST_HON_TYPE.MAX;
                        type = 1;
                        break;
                }

                if (type > 0)
                {
                    // As before, checkPtn -1 means table rules only, and type gives the number of
                    // rows per slot.
                    foreach (int checkPtn in checkI)
                    {
                        for (int ptn = 0; ptn < type; ptn++)
                        {
                            var data = new UdtZatsuHiroi();

                            // 数量情報
                            int maxval = 0;
                            // maxval is the span the ST bars are spread along: the ptn-th active
                            // face length, or the longest one.
                            switch (stHonType)
                            {
                                case HARI_MASHI_ST_HON_TYPE.MY:
                                    maxval = shukinHariHaba[ptn];
                                    break;
                                case HARI_MASHI_ST_HON_TYPE.MAX:
                                    maxval = shukinHariHaba.Max();
                                    break;
                            }

                            // The ST pitch is taken from the first source that applies: the screen
                            // pitch, the table pitch when ST_HON_TYPE is 1, the beam list's
                            // CHUO_GAISHU_ST_PITCH when positive, or HariKijun's pitch for
                            // Kiso1/Kiso2 or for other parts.
                            int stPitch = 0;
                            if (teikinInfo
                                && !string.IsNullOrWhiteSpace(cadData.CPlus.cRfPitch[checkPtn]))
                            {
                                stPitch = stringToInt(cadData.CPlus.cRfPitch[checkPtn], false) ?? 0;
                            }
                            else if (shukinTgtlRyoshu.ST_HON_TYPE == 1)
                            {
                                stPitch = shukinTgtlRyoshu.ST_HON_PITCH ?? 0;
                            }
                            else if ((hariList.CHUO_GAISHU_ST_PITCH ?? 0) > 0)
                            {
                                // 梁リストの外周STピッチに値があったら
                                stPitch = hariList.CHUO_GAISHU_ST_PITCH ?? 0;
                            }
                            else
                            {
                                // 基礎梁とそれ以外で異なる
                                if (hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso1.ToString()
                                 || hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso2.ToString())
                                {
                                    // Kiso1 and Kiso2 parts use the KBARI pitch. Every other part
                                    // code uses the IBARI pitch.
                                    stPitch = Sansho.HariKijun.KBARI_CHUO_ST_PITCH ?? 0;
                                }
                                else
                                {
                                    stPitch = Sansho.HariKijun.IBARI_CHUO_ST_PITCH ?? 0;
                                }
                            }

                            // m単位に換算
                            var maxvalDecimal = (decimal)maxval / 1000;
                            var stPitchDecimal = (decimal)stPitch / 1000;
                            // Both values are in metres, so the ratio matches millimetres. For
                            // example, 5000 mm at a 200 mm pitch gives 25 + 1 = 26 bars. A pitch
                            // of 0 or less leaves HON null and the row is dropped.
                            if (stPitchDecimal > 0)
                            {
                                // 本数
                                data.HON = (int)CommonUtility.M_Round(maxvalDecimal / stPitchDecimal, 0, 1) + 1;
                            }

                            // 本数が一本以上の値だったら
                            if ((data.HON ?? 0) > 0)
                            {
                                // 鉄筋名称
                                data.TEKIN_NM = shukinTgtlRyoshu.ST_NM;

                                // 鉄筋径
                                if (teikinInfo)
                                {
                                    // 画面で入力しているデータはソレを格納
                                    data.TEKIN_ZAI_CD = emptyToNull(cadData.CPlus.cRfTypCode[checkPtn]);
                                    // The ST diameter follows the same priority as its pitch:
                                    // screen slot, the fixed table diameter when ST_KEI_TYPE is 1,
                                    // the beam list value, then HariKijun by part code.
                                    data.TEKIN_KEI_1 = stringToInt(cadData.CPlus.cRfRadi[checkPtn], false);
                                }
                                else if (shukinTgtlRyoshu.ST_KEI_TYPE == 1)
                                {
                                    // 固定径
                                    data.TEKIN_KEI_1 = shukinTgtlRyoshu.ST_KOTEI_KEI;
                                }
                                else
                                {
                                    // The beam list diameter is used only when it is not null.
                                    // Unlike the pitch, it has no test for being positive.
                                    if (hariList.CHUO_GAISHU_ST_KEI != null)
                                    {
                                        // 梁リストの外周ST径
                                        data.TEKIN_KEI_1 = hariList.CHUO_GAISHU_ST_KEI;
                                    }
                                    else
                                    {
                                        // 基礎梁とそれ以外で異なる
                                        if (hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso1.ToString()
                                         || hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso2.ToString())
                                        {
                                            data.TEKIN_KEI_1 = Sansho.HariKijun.KBARI_CHUO_ST_KEI;
                                        }
                                        else
                                        {
                                            data.TEKIN_KEI_1 = Sansho.HariKijun.IBARI_CHUO_ST_KEI;
                                        }
                                    }
                                }

                                // 鉄筋径による長さ計算
                                if (shukinTgtlRyoshu.ST_LEN_TYPE == 3)
                                {
                                    // ST_LEN_TYPE 3 derives the length from the diameter as
                                    // diameter × KEISU_1 + KEISU_2. For example, 13 × 40 + 100 =
                                    // 620.
                                    data.TEKIN_LEN = (data.TEKIN_KEI_1 ?? 0) * (shukinTgtlRyoshu.ST_LEN_KEISU_1 ?? 0) + (shukinTgtlRyoshu.ST_LEN_KEISU_2 ?? 0);
                                }
                                else
                                {
                                    switch (shukinTgtlRyoshu.ST_LEN_TYPE)
                                    {
                                        // ST_LEN_TYPE 1 drops the width and depth terms and counts
                                        // each thickness once. Type 2 drops them but keeps the
                                        // double thickness. Other values keep the counts from the
                                        // face pattern.
                                        case 1:
                                            sokumenNokori = 0;
                                            daimenNokori = 0;
                                            pitch = 1;
                                            break;
                                        case 2:
                                            sokumenNokori = 0;
                                            daimenNokori = 0;
                                            break;
                                    }

                                    // TYPE1 uses the ptn-th active thickness. For example, a
                                    // single face 0 at 50 with depth 700 gives 0 + 700 + 50 × 2 =
                                    // 800, or just 50 under ST_LEN_TYPE 1.
                                    switch (stLenType)
                                    {
                                        case HARI_MASHI_ST_LEN_TYPE.TYPE1:
                                            data.TEKIN_LEN = ((hariList.HARI_HABA ?? 0) * sokumenNokori)
                                                              + ((hariList.HARI_SEI ?? 0) * daimenNokori)
                                                              + maxSum[ptn] * pitch;
                                            break;
                                        case HARI_MASHI_ST_LEN_TYPE.TYPE2:
                                            // TYPE2 uses the sum of all filtered thicknesses. For
                                            // example, four faces at 50, width 400 and depth 700
                                            // give 800 + 1400 + 200 × 2 = 2600.
                                            data.TEKIN_LEN = ((hariList.HARI_HABA ?? 0) * sokumenNokori)
                                                              + ((hariList.HARI_SEI ?? 0) * daimenNokori)
                                                              + (mashiAtsuRenum[0] + mashiAtsuRenum[1] + mashiAtsuRenum[2] + mashiAtsuRenum[3]
                                                              )
                                                               * pitch;
                                            break;
                                    }
                                }

                                // 有効定着長式
                                if (teikinInfo
                                    && !string.IsNullOrWhiteSpace(cadData.CPlus.cRfFix[checkPtn]))
                                {
                                    // Anchorage formula, material lookup and joint count follow
                                    // the SHUKIN group, using the ST table fields.
                                    data.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cadData.CPlus.cRfFix[checkPtn]));
                                }
                                else
                                {
                                    data.TEI_LEN_SHIKI = shukinTgtlRyoshu.ST_TEI_LEN_SHIKI;
                                }

                                // ryo is the bar length converted to metres and rounded by MRnd20,
                                // which CalTsugiteKasho takes as its length argument.
                                var ryo = CommonUtility.MRnd20((decimal)(data.TEKIN_LEN ?? 0) / 1000);
                                var conKyodo = emptyToNull(cadData.cConc) ?? tsugiteKeiYohaku.SUIHEI_KAI_CON_KYODO_CD;
                                
                                var zaiCd = data.TEKIN_ZAI_CD ?? Sansho.TekinKeiBetsuZaishu
                                    .Where(x => x.CON_KYODO_CD == conKyodo && x.KEI == data.TEKIN_KEI_1)
                                    .Select(x => x.ZAI_CD)
                                    .FirstOrDefault();
                                var teiLenKasha = CalTeichakuTsugiteNagasaShiki(data.TEI_LEN_SHIKI, conKyodo, zaiCd, data.TEKIN_KEI_1);

                                data.TGT_KASHO = CalTsugiteKasho(data.TEKIN_KEI_1 ?? 0, (decimal)ryo, (decimal)teiLenKasha);

                                UdtZatsuHiroi data2 = null;
                                // The "G" split here reads SHUKIN_ASETSU_FLG, the same flag as the
                                // SHUKIN group, together with the diameter threshold of 19.
                                if (data.TGT_KASHO != 0)
                                {
                                    // 圧接の場合は圧接箇所を別行にする
                                    if (shukinTgtlRyoshu.SHUKIN_ASETSU_FLG == true
                                        && data.TEKIN_KEI_1 >= 19)
                                    {
                                        data2 = new UdtZatsuHiroi();
                                        data2.BUZAI_SHUBETSU_KBN = "G";
                                        data2.TEKIN_KEI_1 = data.TEKIN_KEI_1;
                                        data2.HON = data.HON;
                                        data2.TGT_KASHO = data.TGT_KASHO;
                                        data.TGT_KASHO = null;
                                    }
                                    else
                                    {
                                        // The joint length formula comes from ST_TGT_LEN_SHIKI,
                                        // defaulting to "L1".
                                        data.TGT_LEN_SHIKI = shukinTgtlRyoshu.ST_TGT_LEN_SHIKI ?? "L1";
                                    }
                                }
                                else
                                {
                                    data.TGT_KASHO = null;
                                }

                                // ST rows go to the same shukinTekinList as the SHUKIN rows and
                                // follow them in the list.
                                shukinTekinList.Add(data);
                                if (data2 != null)
                                {
                                    shukinTekinList.Add(data2);
                                }
                            }
                        }
                    }
                }



                // The HARA group uses screen slot 4 only and the same sentinel rule.
                teikinInfo = false;
                checkI = new List<int>();
                for (int i = 4; i <= 4; i++)
                {
                    if ((stringToInt(cadData.CPlus.cRfRadi[i], false) ?? 0) > 0)
                    {
                        teikinInfo = true;
                        checkI.Add(i);
                    }
                }
                // 配筋が無かった場合
                if (!teikinInfo)
                {
                    // 画面入力なし
                    checkI.Add(-1);
                }

                // 増打ち厚が最小増打ち厚未満の場合は０で扱う
                mashiAtsuRenum = new List<int>();
                foreach (var mashi in mashiAtsu)
                {
                    if (mashi < shukinTgtlRyoshu.MIN_MASHI_ATSU)
                    {
                        mashiAtsuRenum.Add(0);
                    }
                    else
                    {
                        mashiAtsuRenum.Add(mashi);
                    }
                }

                // 増打ち厚と長さの設定
                shukinHariHaba = new List<int>();
                maxSum = new List<int>();
                for (int i = 0; i <= 3; i++)
                {
                    // 厚み値無しだと次の面へ
                    if (mashiAtsuRenum[i] != 0)
                    {
                        // 厚み値を追加
                        maxSum.Add(mashiAtsuRenum[i]);

                        // 長さ
                        var yoshiLength = 0;
                        if (!string.IsNullOrWhiteSpace(cadData.CPlus.cPlusLeng[i]))
                        {
                            yoshiLength = stringToInt(cadData.CPlus.cPlusLeng[i], false) ?? 0;
                        }
                        else
                        {
                            yoshiLength = wallCount - (stringToInt(cadData.CPlus.cPlusDist[i], false) ?? 0);
                        }
                        shukinHariHaba.Add(yoshiLength);
                    }
                }

                // 増打ちのある面の数でパターンを決める
                mashiCount = mashiAtsuRenum.Where(x => x > 0).Count();
                // HARA patterns choose a length mode and one of three count formulas. The mixed
                // two-face case and the three-face case without both faces 0 and 1 share TYPE1.
                var haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.NONE;
                var haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.NONE;
                type = 0;
                // A count of 0 active faces leaves type at 0, so the group adds nothing.
                switch (mashiCount)
                {
                    case 1:
                        if (mashiAtsuRenum[0] > 0 || mashiAtsuRenum[1] > 0)
                        {
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MY;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE1;
                            type = 1;
                        }
                        else
                        {
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MY;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE2;
                            type = 1;
                        }
                        break;
                    case 2:
                        if (mashiAtsuRenum[0] > 0 && mashiAtsuRenum[1] > 0)
                        {
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MY;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE1;
                            type = 2;
                        }
                        else if (mashiAtsuRenum[2] > 0 && mashiAtsuRenum[3] > 0)
                        {
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MY;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE2;
                            type = 2;
                        }
                        else
                        {
                            // One face from {0, 1} plus one from {2, 3} gives a single row with
                            // the longest length and the TYPE1 formula.
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MAX;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE1;
                            type = 1;
                        }
                        break;
                    case 3:
                        if (mashiAtsuRenum[0] > 0 && mashiAtsuRenum[1] > 0)
                        {
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MAX;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE3;
                            type = 1;
                        }
                        else
                        {
                            haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MAX;
                            haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE1;
                            type = 1;
                        }
                        break;
                    case 4:
                        haraLenType = HARI_MASHI_HARAKIN_LEN_TYPE.MAX;
                        haraHonType = HARI_MASHI_HARAKIN_HON_TYPE.TYPE3;
                        type = 1;
                        break;
                }

                if (type > 0)
                {
                    foreach (int checkPtn in checkI)
                    {
                        for (int ptn = 0; ptn < type; ptn++)
                        {
                            var data = new UdtZatsuHiroi();

                            // 数量
                            if (teikinInfo
                                && !string.IsNullOrWhiteSpace(cadData.CPlus.cRfNum[checkPtn]))
                            {
                                // A count entered on screen for slot 4 overrides the table.
                                data.HON = stringToInt(cadData.CPlus.cRfNum[checkPtn], false);
                            }
                            else if (shukinTgtlRyoshu.HARA_HON_TYPE == 1)
                            {
                                // Only HARA_HON_TYPE 1 uses a pitch. Every other value goes
                                // straight to the fixed HARA_KOTEI_HON. A zero pitch leaves HON
                                // null and drops the row.
                                var haraRyousouPicth = (decimal)(shukinTgtlRyoshu.HARA_HON_PITCH ?? 0);

                                // パターンごとに計算式が違う
                                if (haraRyousouPicth != 0)
                                {
                                    switch (haraHonType)
                                    {
                                        case HARI_MASHI_HARAKIN_HON_TYPE.TYPE1:
                                            // TYPE1 adds (depth + face 2 + face 3) / pitch to
                                            // separate terms for faces 2 and 3, with no + 1,
                                            // rounded by M_Round with mode argument 2. For
                                            // example, depth 600, face 2 at 100, face 3 at 0 and
                                            // pitch 100 give 7 + 1 + 0 = 8.
                                            data.HON = (int)CommonUtility.M_Round(((decimal)((hariList.HARI_SEI ?? 0)
                                                                                                + mashiAtsuRenum[2]
                                                                                                + mashiAtsuRenum[3])) / haraRyousouPicth, 0, 2)

                                                        + (int)CommonUtility.M_Round(((decimal)mashiAtsuRenum[2]) / haraRyousouPicth, 0, 2)

                                                        + (int)CommonUtility.M_Round(((decimal)mashiAtsuRenum[3]) / haraRyousouPicth, 0, 2);
                                            break;
                                        case HARI_MASHI_HARAKIN_HON_TYPE.TYPE2:
                                            // TYPE2 doubles the ptn-th active thickness / pitch.
                                            // For example, 400 / 200 gives 2 × 2 = 4.
                                            data.HON = (int)CommonUtility.M_Round(((decimal)maxSum[ptn]) / haraRyousouPicth, 0, 2) * 2;
                                            break;
                                        case HARI_MASHI_HARAKIN_HON_TYPE.TYPE3:
                                            // TYPE3 doubles (depth + face 2 + face 3) / pitch. For
                                            // example, depth 600 with faces 2 and 3 at 100 and
                                            // pitch 200 give 4 × 2 = 8.
                                            data.HON = (int)CommonUtility.M_Round(((decimal)((hariList.HARI_SEI ?? 0)
                                                                                            + mashiAtsuRenum[2]
                                                                                            + mashiAtsuRenum[3])) / haraRyousouPicth, 0, 2) * 2;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Fixed HARA count, used for any HARA_HON_TYPE other than 1.
                                data.HON = shukinTgtlRyoshu.HARA_KOTEI_HON;
                            }

                            // 数量が１本以上の値だったら
                            if ((data.HON ?? 0) > 0)
                            {
                                // 鉄筋名称
                                data.TEKIN_NM = shukinTgtlRyoshu.HARA_NM;
                                
                                // 鉄筋径
                                if (teikinInfo)
                                {
                                    // 画面で入力しているデータはソレを格納
                                    data.TEKIN_ZAI_CD = emptyToNull(cadData.CPlus.cRfTypCode[checkPtn]);
                                    // The HARA diameter follows the same priority as ST: screen
                                    // slot, the fixed table diameter when HARA_KEI_TYPE is 1, the
                                    // beam list's HARA_1_KEI, then HariKijun by part code.
                                    data.TEKIN_KEI_1 = stringToInt(cadData.CPlus.cRfRadi[checkPtn], false);
                                }
                                else if (shukinTgtlRyoshu.HARA_KEI_TYPE == 1)
                                {
                                    // 固定径
                                    data.TEKIN_KEI_1 = shukinTgtlRyoshu.HARA_KOTEI_KEI;
                                }
                                else
                                {
                                    // 梁リストの腹筋径
                                    if (hariList.HARA_1_KEI != null)
                                    {
                                        // Without a beam list value, Kiso1 and Kiso2 parts use
                                        // KBARI_HARA_KEI and all other parts use IBARI_HARA_KEI.
                                        data.TEKIN_KEI_1 = hariList.HARA_1_KEI;
                                    }
                                    else
                                    {
                                        if (hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso1.ToString()
                                         || hariHiroi.BUI_MOJI == K_RC_COMMON_LIB.Constant.RcDBValueConstant.BUI_CD.Kiso2.ToString())
                                        {
                                            data.TEKIN_KEI_1 = Sansho.HariKijun.KBARI_HARA_KEI;
                                        }
                                        else
                                        {
                                            data.TEKIN_KEI_1 = Sansho.HariKijun.IBARI_HARA_KEI;
                                        }
                                    }
                                }

                                // 長さ
                                switch (haraLenType)
                                {
                                    // Same length modes as the SHUKIN group: the ptn-th active
                                    // face length, or the longest.
                                    case HARI_MASHI_HARAKIN_LEN_TYPE.MY:
                                        data.TEKIN_LEN = shukinHariHaba[ptn];
                                        break;
                                    case HARI_MASHI_HARAKIN_LEN_TYPE.MAX:
                                        data.TEKIN_LEN = shukinHariHaba.Max();
                                        break;
                                }
                                // 有効定着長式
                                if (teikinInfo 
                                    && !string.IsNullOrWhiteSpace(cadData.CPlus.cRfFix[checkPtn]) )
                                {
                                    // A screen anchorage formula overrides HARA_TEI_LEN_SHIKI.
                                    data.TEI_LEN_SHIKI = replaceStoL(emptyToNull(cadData.CPlus.cRfFix[checkPtn]));
                                }
                                else
                                {
                                    data.TEI_LEN_SHIKI = shukinTgtlRyoshu.HARA_TEI_LEN_SHIKI;
                                }

                                // Length rounding, strength fallback, material lookup and joint
                                // count repeat the steps of the earlier groups unchanged.
                                var ryo = CommonUtility.MRnd20((decimal)(data.TEKIN_LEN ?? 0) / 1000);
                                var conKyodo = emptyToNull(cadData.cConc) ?? tsugiteKeiYohaku.SUIHEI_KAI_CON_KYODO_CD;
                                
                                var zaiCd = data.TEKIN_ZAI_CD ?? Sansho.TekinKeiBetsuZaishu
                                    .Where(x => x.CON_KYODO_CD == conKyodo && x.KEI == data.TEKIN_KEI_1)
                                    .Select(x => x.ZAI_CD)
                                    .FirstOrDefault();
                                var teiLenKasha = CalTeichakuTsugiteNagasaShiki(data.TEI_LEN_SHIKI, conKyodo, zaiCd, data.TEKIN_KEI_1);

                                data.TGT_KASHO = CalTsugiteKasho(data.TEKIN_KEI_1 ?? 0, (decimal)ryo, (decimal)teiLenKasha);

                                UdtZatsuHiroi data2 = null;
                                // Joint handling matches the earlier groups. The split again
                                // depends on SHUKIN_ASETSU_FLG and a diameter of 19 or more.
                                if (data.TGT_KASHO != 0)
                                {
                                    // 圧接の場合は圧接箇所を別行にする
                                    if (shukinTgtlRyoshu.SHUKIN_ASETSU_FLG == true
                                        && data.TEKIN_KEI_1 >= 19)
                                    {
                                        data2 = new UdtZatsuHiroi();
                                        data2.BUZAI_SHUBETSU_KBN = "G";
                                        data2.TEKIN_KEI_1 = data.TEKIN_KEI_1;
                                        data2.HON = data.HON;
                                        data2.TGT_KASHO = data.TGT_KASHO;
                                        data.TGT_KASHO = null;
                                    }
                                    else
                                    {
                                        // The joint length formula comes from HARA_TGT_LEN_SHIKI,
                                        // defaulting to "L1".
                                        data.TGT_LEN_SHIKI = shukinTgtlRyoshu.HARA_TGT_LEN_SHIKI ?? "L1";
                                    }
                                }
                                else
                                {
                                    data.TGT_KASHO = null;
                                }

                                // HARA rows come last in shukinTekinList. The list then goes to
                                // registZatsu together with the concrete and formwork lists.
                                shukinTekinList.Add(data);
                                if (data2 != null)
                                {
                                    shukinTekinList.Add(data2);
                                }

                            }
                        }
                    }
                }
            }            

            // 雑工種の登録を行う
            kiganKey = registZatsu(conZatsuHiroiList, wakuZatsuHiroiList, shukinTekinList, kiganKey, hariHiroi.ID, null);
        }
    }
}
