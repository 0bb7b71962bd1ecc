/*
 * Turns the sorted CAD beam list into registration records: one block header (UdtHariToriInfo) for
 * each run of beams sharing a floor code and group number, one detail record (UdtHariHiroi) for
 * every beam, and sleeve records that count repeated opening marks per beam. Block keys and
 * display order come from the shared Sansho.HariKeyMax counters, while detail and sleeve keys come
 * from local counters that run across the whole import. Many helper calls read fields already set
 * on the same record or on the current block header, so the order of assignments matters. Spans
 * are corrected with the negative end offsets of the beam and of the previous beam in its block.
 * Any exception ends the whole import with an error message and a false result.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// CADデータをもとに梁広入力設定
        /// </summary>
        private bool createHariHiroi()
        {
            // Stays true unless the catch below runs.
            var ret = true;

            // Records added to the RegistData lists before a failure stay there, because nothing
            // in this method removes them.
            try
            {
                //前回梁情報を初期化
                string beforeHariKaiCdS = null;
                // Starting these at null means the first beam opens a block as long as its floor
                // code or group number is non-null.
                int? beHariGrpNo = null;
                // Detail key counter: it starts at 0 and is never reset per block, so detail keys
                // run 1, 2, 3 across all beams of this import.
                int? hariToriKey = 0;
                // Sleeve key counter: it also runs across the whole import and is never reset per
                // beam or block.
                int? hariSleeveKey = 0;
                // Holds the header of the block the current beam belongs to, and is passed to most
                // helpers below.
                UdtHariToriInfo beforeHariToriRegistData = null;

                //梁を対象に取込処理開始
                CBm tmpEndHari = null;
                // The previous beam in the same block, or null for a block's first beam.
                CBm beforeCadHari = null;
                // The ordering by floor sequence, then group number, then group sub number keeps
                // each block's beams next to each other, so one change of floor or group marks a
                // new block.
                foreach (CBm tmpCadHari in cadHari.OrderBy(x => serchSuiheiKaiSeq(x.cHfloor)).ThenBy(x => x.nGroupNo).ThenBy(x => x.nGroupSubNo))
                {

                    // Becomes true only for the first beam of each block.
                    var endFlg = false;     //取込処理完了フラグ

                    //前回梁と梁鳥情報の親レコードが同じ場合は情報鳥済み
                    if (tmpCadHari.cHfloor != beforeHariKaiCdS || tmpCadHari.nGroupNo != beHariGrpNo)
                    {
                        //梁ブロック終端を取得しブロック
                        tmpEndHari = serchSameGroupEndHari(tmpCadHari.nGroupNo, tmpCadHari.cHfloor);
                        // Cleared so that the last beam of the previous block does not shorten the
                        // span of this block's first beam.
                        beforeCadHari = null;

                        //梁鳥情報登録構造体設定
                        UdtHariToriInfo tmpHariToriRegistData = new UdtHariToriInfo() { UPDATE_CD = "I" };
                        // Increments the shared maximum and uses the new value. Example: KEY 12
                        // gives this block 13, and the detail and sleeve records below read 13
                        // back.
                        tmpHariToriRegistData.TORI_KEY = (Sansho.HariKeyMax.KEY += 1);
                        // The display order uses the same increment-then-use pattern with its own
                        // shared counter.
                        tmpHariToriRegistData.HYOJI_JUN = (Sansho.HariKeyMax.HYOJI_JUN += 1);
                        // The input category comes from the shared Sansho setting, and the detail
                        // and sleeve records below copy the same value.
                        tmpHariToriRegistData.INPUT_KBN = Sansho.InputKbn;
                        // The block's floor code is later compared against each beam's summary
                        // floor code.
                        tmpHariToriRegistData.KAI_CD_S = emptyToNull(tmpCadHari.cHfloor);
                        // The name is built from the first beam's cBsLine[0] and [1] and the end
                        // beam's cBsLine[2]. Example: "X1", "Y2" and "Y5" give "X1 Y2-Y5". A null
                        // first or second part becomes a space, and a null third part is left
                        // empty.
                        tmpHariToriRegistData.TORI_NM = (emptyToNull(tmpCadHari.cBsLine[0]) ?? " ") + " " + (emptyToNull(tmpCadHari.cBsLine[1]) ?? " ") + "-"
                            + (emptyToNull(tmpEndHari.cBsLine[2]) ?? string.Empty);
                        // Starts as the first beam's span and may be overwritten below from the
                        // first beam's corrected span.
                        tmpHariToriRegistData.SPAN = tmpCadHari.nSpan;
                        // A zero width becomes 1, because zeroToNull turns it into null before the
                        // fallback.
                        tmpHariToriRegistData.HARI_MAHASHIRA_HABA_SUNPO = zeroToNull(tmpCadHari.nConSpDim[0]) ?? 1;
                        //左寸法該当部分記号の寸法　取得
                        if (!string.IsNullOrWhiteSpace(tmpCadHari.cPlrEstSet[0]))
                        {
                            //左付端部開口情報に記載があったら取得
                            tmpHariToriRegistData.HIDARI_SUNPO = stringToInt(tmpCadHari.cPlrEstSet[0]);
                        }
                        else
                        {
                            //施工タイプ・階記号・記号から単部寸法を取得
                            tmpHariToriRegistData.HIDARI_SUNPO = getToriTanbuSunpo(tmpCadHari.cSpType, tmpCadHari.cHfloor, tmpCadHari.nConSpDim[0]);
                        }
                        //右寸法該当部分記号の寸法　取得
                        if (!string.IsNullOrWhiteSpace(tmpEndHari.cPlrEstSet[1]))
                        {
                            //右付端部開口情報に記載があったら取得
                            tmpHariToriRegistData.MIGI_SUNPO = stringToInt(tmpEndHari.cPlrEstSet[1]);
                        }
                        else
                        {
                            //施工タイプ・階記号・記号から単部寸法を取得
                            tmpHariToriRegistData.MIGI_SUNPO = getToriTanbuSunpo(tmpEndHari.cSpType, tmpEndHari.cHfloor, tmpEndHari.nConSpDim[1]);
                        }

                        //再上床板指示
                        tmpHariToriRegistData.SAIJO_PLATE_SHIJI = getSaijoPlateShiji(tmpCadHari);     //再上床板指示
                        //構造体をリストに格納
                        RegistData.HariTori.Add(tmpHariToriRegistData);
                        // Remembered so that the following beams of the same floor and group skip
                        // the header step.
                        beforeHariKaiCdS = (string)tmpCadHari.cHfloor;       //読み込み済み梁　階記号
                        beHariGrpNo = tmpCadHari.nGroupNo;                  //読み込み済み　梁グループ番号
                        beforeHariToriRegistData = tmpHariToriRegistData;    //塗り梁広入力　登録情報
                        // Marks this beam as the block's first one for the span and left-size
                        // handling below.
                        endFlg = true;
                    }

                    // Assigned a new empty dictionary for each beam before any of its helpers run.
                    autoMashiuchiInfo = new Dictionary<HARI_LR, int>();

                    //梁広構造体設定
                    UdtHariHiroi tmpRegistData = new UdtHariHiroi() { UPDATE_CD = "I" };
                    // Reads the shared maximum after the block step, so it holds the key last
                    // assigned at block creation.
                    tmpRegistData.TORI_KEY = Sansho.HariKeyMax.KEY;
                    // Pre-increments the local counter, so the first detail record gets 1.
                    tmpRegistData.HIROI_KEY = hariToriKey = (hariToriKey += 1);
                    tmpRegistData.HYOJI_JUN = hariToriKey;
                    tmpRegistData.INPUT_KBN = Sansho.InputKbn;
                    // When cKutaiID cannot be turned into a number (null result), 1 is converted
                    // instead.
                    tmpRegistData.KUTAI_KBN_CD = convertKutaiKbn(stringToInt(tmpCadHari.cKutaiID) ?? 1);      //区隔区分
                    tmpRegistData.BUI_MOJI = emptyToNull(tmpCadHari.cSpType);                                 //部位　文字
                    tmpRegistData.KIGO = emptyToNull(tmpCadHari.cSpMark);                                     //記号
                    // The end categories drive the size overrides, the haunch switches and several
                    // helpers below.
                    tmpRegistData.HIDARI_KBN = getTanbuKbn(HARI_LR.L, tmpCadHari);                              //左端部　区分
                    tmpRegistData.MIGI_KBN = getTanbuKbn(HARI_LR.R, tmpCadHari);                                //右端部　区分
                    // Span starts from the CAD value and is adjusted below by negative end
                    // offsets.
                    tmpRegistData.SPAN = tmpCadHari.nSpan;                                                     //スパン
                    //上のブロックから最後の場合
                    if(beforeCadHari != null)
                    {
                        // Only a negative right offset of the previous beam in the same block
                        // counts; zero or positive leaves the span alone.
                        if (beforeCadHari.nSpanOff[1] < 0)
                        {
                            // Adding a negative offset shortens the span. Example: span 5000 with
                            // a previous offset of -200 gives 4800.
                            tmpRegistData.SPAN += beforeCadHari.nSpanOff[1];
                        }
                    }

                    //梁鳥から取り込み梁の場合
                    if (endFlg)
                    {
                        //左付　Fの場合はセットできるのでしない
                        if (tmpRegistData.HIDARI_KBN != "F")
                        {
                            //スパンオフセットを登録する前の値に上書きする
                            tmpRegistData.HIDARI_SUNPO = tmpCadHari.nSpanOff[0] > 0 ? tmpCadHari.nSpanOff[0] : 0;
                        }
                        // A negative left offset on the first beam lengthens its span.
                        if (tmpCadHari.nSpanOff[0] < 0)
                        {
                            // Example: span 5000 with a left offset of -150 gives 5150.
                            tmpRegistData.SPAN -= tmpCadHari.nSpanOff[0];
                        }
                    }

                    // The right width uses nConSpDim[1], with zero becoming 1 just as in the
                    // header.
                    tmpRegistData.HARI_MAHASHIRA_HABA_SUNPO = zeroToNull(tmpCadHari.nConSpDim[1]) ?? 1;       //柱幅寸法

                    //右付　Fの場合はセットできるのでしない
                    if (tmpRegistData.MIGI_KBN != "F")
                    {
                        // Only a positive right offset is kept as the right size; zero or negative
                        // gives 0.
                        tmpRegistData.MIGI_SUNPO = tmpCadHari.nSpanOff[1] > 0 ? tmpCadHari.nSpanOff[1] : 0;       //右端部寸法
                    }

                    //梁広登録時にスパン補正で使用する寸法等を最新にしておく
                    setSpanHosei(tmpRegistData, tmpCadHari);

                    //最後のブロックの場合
                    if (tmpCadHari.nSpanOff[1] < 0)
                    {
                        // Subtracting the negative offset lengthens this beam. The next beam in
                        // the block then adds the same offset back, as above. Example: span 3000,
                        // left offset -100, right offset -200 on a first beam gives 3000 + 100 +
                        // 200 = 3300.
                        tmpRegistData.SPAN -= tmpCadHari.nSpanOff[1];
                        //前の梁情報上書き
                        if (endFlg)
                        {
                            // For the first beam, the block header takes this corrected span in
                            // place of the raw span set above.
                            beforeHariToriRegistData.SPAN = tmpRegistData.SPAN;
                        }
                    }

                    //上下取付関連情報設定
                    setHariYukaToriai(beforeHariToriRegistData, tmpRegistData, tmpCadHari);
                    //梁・壁取り合い
                    setHariSobanToriak(tmpRegistData, tmpCadHari);

                    // Both classifiers get the header, the end beam and the record with its span,
                    // sizes and joint settings already filled.
                    tmpRegistData.LIST_KBN = getHariListKbn(endFlg, beforeHariToriRegistData, tmpRegistData, tmpEndHari, tmpCadHari);      //梁リスト使用区分
                    // Runs after the list category is set, so any read of LIST_KBN inside sees
                    // this beam's value.
                    tmpRegistData.ANCHOR_KBN = getAnchorKbn(beforeHariToriRegistData, tmpRegistData, tmpEndHari, tmpCadHari);     //アンカー設置区分

                    //左部　ハンチ有の場合
                    switch (tmpRegistData.HIDARI_KBN)
                    {
                        // Category B reads the haunch from CHaunch[0].cHaunchVsize. Its length
                        // helper runs after HIDARI_H is set, so it sees that value.
                        case "B":
                            tmpRegistData.HIDARI_H = stringToInt(tmpCadHari.CHaunch[0].cHaunchVsize[0]);      //左付　H寸法
                            tmpRegistData.HIDARI_I = getSuichokuHanchiLen(HARI_LR.L, tmpRegistData, tmpCadHari);      //水直ハンチ　寸法
                            break;
                        // Category C uses cHaunchHsz and the other length helper.
                        case "C":

                            tmpRegistData.HIDARI_H = stringToInt(tmpCadHari.CHaunch[0].cHaunchHsz[0]);      //左付　H寸法
                            tmpRegistData.HIDARI_I = getSuiheiHanchiLen(HARI_LR.L, tmpRegistData, tmpCadHari);      //水直ハンチ　寸法
                            break;
                        // D and E take H, I, J and K straight from index 0 of the CAD arrays. Any
                        // other category leaves the left haunch fields unset.
                        case "D":
                        case "E":
                            tmpRegistData.HIDARI_H = tmpCadHari.nH[0];    //左付　H寸法
                            tmpRegistData.HIDARI_I = zeroToNull(tmpCadHari.nI[0]) ?? 1;    //左付　I寸法
                            if (tmpRegistData.HIDARI_I > 9999)
                            {
                                //左付I寸法が9999を超える場合、1に上書き
                                tmpRegistData.HIDARI_I = 1;
                            }
                            tmpRegistData.HIDARI_J = tmpCadHari.nJ[0];    //左付　J寸法
                            tmpRegistData.HIDARI_K = tmpCadHari.nK[0];    //左付　K寸法
                            break;
                    }

                    //右部　ハンチ有の場合
                    switch (tmpRegistData.MIGI_KBN)
                    {

                        // The right side mirrors the left, using CHaunch[1] and index 1 of the
                        // arrays.
                        case "B":
                            tmpRegistData.MIGI_H = stringToInt(tmpCadHari.CHaunch[1].cHaunchVsize[0]);      //右付　H寸法
                            tmpRegistData.MIGI_I = getSuichokuHanchiLen(HARI_LR.R, tmpRegistData, tmpCadHari);      //水直ハンチ　寸法
                            break;
                        case "C":
                            tmpRegistData.MIGI_H = stringToInt(tmpCadHari.CHaunch[1].cHaunchHsz[0]);      //右付　H寸法
                            tmpRegistData.MIGI_I = getSuiheiHanchiLen(HARI_LR.R, tmpRegistData, tmpCadHari);      //水直ハンチ　寸法
                            break;
                        case "D":
                        case "E":
                            tmpRegistData.MIGI_H = tmpCadHari.nH[1];  //右付　H寸法
                            tmpRegistData.MIGI_I = zeroToNull(tmpCadHari.nI[1]) ?? 1;  //右付　I寸法
                            // Same bound as on the left: 0 or above 9999 ends up as 1.
                            if (tmpRegistData.MIGI_I > 9999)
                            {
                                //右付I寸法が9999を超える場合、1に上書き
                                tmpRegistData.MIGI_I = 1;
                            }
                            tmpRegistData.MIGI_J = tmpCadHari.nJ[1];  //右付　J寸法
                            tmpRegistData.MIGI_K = tmpCadHari.nK[1];  //右付　K寸法
                            break;
                    }

                    // The side codes for both ends come from the same helper, called with the end
                    // as an argument.
                    tmpRegistData.KATASHU_CD_SOKUMEN_1 = getSokumenKatawakuCd(HARI_LR.L, tmpCadHari);     //側面枠型　左部号　種別
                    tmpRegistData.KATASHU_CD_SOKUMEN_2 = getSokumenKatawakuCd(HARI_LR.R, tmpCadHari);     //側面枠型　右部号　種別
                    // "999" maps to "0", an empty code maps to null, and any other value is
                    // copied.
                    tmpRegistData.KATASHU_CD_SOKO = tmpCadHari.cFrmCode[2] == "999" ? "0" : emptyToNull(tmpCadHari.cFrmCode[2]);       //側面枠型　底面型
                    // The ?? binds tighter than ?:, so "999" gives "0". Otherwise a null code
                    // falls back to zeroToNullToString of nConSpFrmCode[0].
                    tmpRegistData.KATASHU_CD_HIDARI_KOGUCHI_KISO = tmpCadHari.nConFCode[0] == "999" ? "0" : emptyToNull(tmpCadHari.nConFCode[0]) ?? zeroToNullToString(tmpCadHari.nConSpFrmCode[0]);      //開口型　左函体木口型　基礎梁
                    // The same left fallback value nConSpFrmCode[0] is used here as for the
                    // foundation-beam code above.
                    tmpRegistData.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA = tmpCadHari.nConFCode[1] == "999" ? "0" : emptyToNull(tmpCadHari.nConFCode[1]) ?? zeroToNullToString(tmpCadHari.nConSpFrmCode[0]);    //開口型　左函体木口型　柱梁
                    tmpRegistData.BUI_MOJI_HIDARI_KOGUCHI_GEN = emptyToNull(tmpCadHari.nConFCode[2]);     //開口型　左函体木口型　原寸記号
                    // These helpers run after the form codes above are set on the record they
                    // receive.
                    tmpRegistData.KUTAI_KBN_CD_HIDARI_KISO = getHariLeftJoinKisoKutaiKbn(tmpRegistData, tmpCadHari);      //区隔区分　左函体　基礎梁接合
                    tmpRegistData.KUTAI_KBN_CD_HIDARI_HASHIRA = getHariLeftJoinHashiraHariKutaiKbn(tmpRegistData, tmpCadHari);      //区隔区分　左函体　柱梁接合
                    tmpRegistData.PC_KBN_HIDARI = getLeftPcKbn(beforeHariToriRegistData, tmpCadHari);      //PC板区分　左函体
                    // Right-end codes use nConFCode[3] to [5] and fall back to nConSpFrmCode[1].
                    tmpRegistData.KATASHU_CD_MIGI_KOGUCHI_KISO = tmpCadHari.nConFCode[3] == "999" ? "0" : emptyToNull(tmpCadHari.nConFCode[3]) ?? zeroToNullToString(tmpCadHari.nConSpFrmCode[1]);      //開口型　右函体木口型　基礎梁
                    tmpRegistData.KATASHU_CD_MIGI_KOGUCHI_HASHIRA = tmpCadHari.nConFCode[4] == "999" ? "0" : emptyToNull(tmpCadHari.nConFCode[4]) ?? zeroToNullToString(tmpCadHari.nConSpFrmCode[1]);    //開口型　右函体木口型　柱梁
                    tmpRegistData.BUI_MOJI_MIGI_KOGUCHI_GEN = emptyToNull(tmpCadHari.nConFCode[5]);     //開口型　右函体木口型　原寸記号
                    tmpRegistData.KUTAI_KBN_CD_MIGI_KISO = getHariRightJoinKisoKutaiKbn(tmpRegistData, tmpCadHari);      //区隔区分　右函体　基礎梁接合
                    tmpRegistData.KUTAI_KBN_CD_MIGI_HASHIRA = getHariRightJoinHashiraHariKutaiKbn(tmpRegistData, tmpCadHari);      //区隔区分　右函体　柱梁接合
                    tmpRegistData.PC_KBN_MIGI = getRightPcKbn(beforeHariToriRegistData, tmpCadHari);      //PC板区分　右函体
                    // Cut-off indices: 0 is left top, 1 right top, 2 left bottom, 3 right bottom.
                    tmpRegistData.CUTOFF_HIDARI_UE = emptyToNull(tmpCadHari.cCutOff[0]);             //カットオフ　左函体　左上
                    tmpRegistData.CUTOFF_YOT_HIDARI_UE = emptyToNull(tmpCadHari.cCutOffLen[0]);      //カットオフ長さ　左函体　左上
                    tmpRegistData.CUTOFF_HIDARI_SHITA = emptyToNull(tmpCadHari.cCutOff[2]);          //カットオフ　左函体　左下
                    tmpRegistData.CUTOFF_YOT_HIDARI_SHITA = emptyToNull(tmpCadHari.cCutOffLen[2]);   //カットオフ長さ　左函体　左下
                    tmpRegistData.CUTOFF_MIGI_UE = emptyToNull(tmpCadHari.cCutOff[1]);               //カットオフ　右函体　右上
                    tmpRegistData.CUTOFF_YOT_MIGI_UE = emptyToNull(tmpCadHari.cCutOffLen[1]);        //カットオフ長さ　右函体　右上
                    tmpRegistData.CUTOFF_MIGI_SHITA = emptyToNull(tmpCadHari.cCutOff[3]);            //カットオフ　右函体　右下
                    tmpRegistData.CUTOFF_YOT_MIGI_SHITA = emptyToNull(tmpCadHari.cCutOffLen[3]);     //カットオフ長さ　右函体　右下
                    // nTPlate holds twelve entries: left top columns 1 to 3, left bottom 3 to 1,
                    // right top 1 to 3, right bottom 3 to 1. Each is cast to int, and a zero
                    // becomes null.
                    tmpRegistData.PLATE_SHIJI_HIDARI_UWA_1 = zeroToNullToString((int)tmpCadHari.nTPlate[0]);      //プレート指示　左上　１列目
                    tmpRegistData.PLATE_SHIJI_HIDARI_UWA_2 = zeroToNullToString((int)tmpCadHari.nTPlate[1]);      //プレート指示　左上　２列目
                    tmpRegistData.PLATE_SHIJI_HIDARI_UWA_3 = zeroToNullToString((int)tmpCadHari.nTPlate[2]);      //プレート指示　左上　３列目
                    tmpRegistData.PLATE_SHIJI_HIDARI_SHITA_3 = zeroToNullToString((int)tmpCadHari.nTPlate[3]);    //プレート指示　左下　３列目
                    tmpRegistData.PLATE_SHIJI_HIDARI_SHITA_2 = zeroToNullToString((int)tmpCadHari.nTPlate[4]);    //プレート指示　左下　２列目
                    tmpRegistData.PLATE_SHIJI_HIDARI_SHITA_1 = zeroToNullToString((int)tmpCadHari.nTPlate[5]);    //プレート指示　左下　１列目
                    tmpRegistData.PLATE_SHIJI_MIGI_UWA_1 = zeroToNullToString((int)tmpCadHari.nTPlate[6]);        //プレート指示　右上　１列目
                    tmpRegistData.PLATE_SHIJI_MIGI_UWA_2 = zeroToNullToString((int)tmpCadHari.nTPlate[7]);        //プレート指示　右上　２列目
                    tmpRegistData.PLATE_SHIJI_MIGI_UWA_3 = zeroToNullToString((int)tmpCadHari.nTPlate[8]);        //プレート指示　右上　３列目
                    tmpRegistData.PLATE_SHIJI_MIGI_SHITA_3 = zeroToNullToString((int)tmpCadHari.nTPlate[9]);      //プレート指示　右下　３列目
                    tmpRegistData.PLATE_SHIJI_MIGI_SHITA_2 = zeroToNullToString((int)tmpCadHari.nTPlate[10]);     //プレート指示　右下　２列目
                    tmpRegistData.PLATE_SHIJI_MIGI_SHITA_1 = zeroToNullToString((int)tmpCadHari.nTPlate[11]);     //プレート指示　右下　１列目
                    // Values that are zero or cannot be turned into a number are stored as null.
                    tmpRegistData.PLATE_HASHIRA_HARI_HABA_HIDARI = zeroToNull(stringToInt(tmpCadHari.cPbmVal[0]));       //プレート指示　柱梁幅　左付端部
                    tmpRegistData.PLATE_HASHIRA_HARI_HABA_MIGI = zeroToNull(stringToInt(tmpCadHari.cPbmVal[1]));       //プレート指示　柱梁幅　右付端部
                    // These run after autoMashiuchiInfo was replaced for this beam.
                    tmpRegistData.MASHI_ATSU_HIDARI_JOIN_HASHIRA = getHariTanbuJoinMashiuchi(HARI_LR.L, tmpRegistData, tmpCadHari);     //間強厚　左端部接合柱
                    tmpRegistData.MASHI_ATSU_MIGI_JOIN_HASHIRA = getHariTanbuJoinMashiuchi(HARI_LR.R, tmpRegistData, tmpCadHari);     //間強厚　右端部接合柱
                    tmpRegistData.TOPCON_ATSU = stringToInt(tmpCadHari.cTopConThick);     //トップコン厚さ　数値
                    tmpRegistData.JOINT_HABA_1 = stringToInt(tmpCadHari.cJointW[0]);      //ジョイント部寸法　１列目
                    tmpRegistData.JOINT_HABA_2 = stringToInt(tmpCadHari.cJointW[1]);      //ジョイント部寸法　２列目

                    //PC床板記号　左　設定
                    if (!string.IsNullOrWhiteSpace(tmpCadHari.cHPCMark[0]))
                    {
                        // An explicit CAD mark wins. Otherwise cConFlr is used only when the
                        // beam-list lookup under the block's floor code gives type "3"; in any
                        // other case the field is left unset.
                        tmpRegistData.PC_YUKA_KIGO_HIDARI = tmpCadHari.cHPCMark[0];
                    }
                    else if (serchHariList(tmpRegistData.BUI_MOJI, tmpRegistData.KIGO, beforeHariToriRegistData.KAI_CD_S, true).HARI_SHUBETSU_KBN
                        == "3")
                    {
                        tmpRegistData.PC_YUKA_KIGO_HIDARI = emptyToNull(tmpCadHari.cConFlr[0]);
                    }

                    //PC床板記号　右　設定
                    if (!string.IsNullOrWhiteSpace(tmpCadHari.cHPCMark[1]))
                    {
                        // Same rule for the right side, with a second identical list lookup.
                        tmpRegistData.PC_YUKA_KIGO_MIGI = tmpCadHari.cHPCMark[1];
                    }
                    else if (serchHariList(tmpRegistData.BUI_MOJI, tmpRegistData.KIGO, beforeHariToriRegistData.KAI_CD_S, true).HARI_SHUBETSU_KBN
                        == "3")
                    {
                        tmpRegistData.PC_YUKA_KIGO_MIGI = emptyToNull(tmpCadHari.cConFlr[1]);
                    }

                    //梁取付　PC部材設定
                    setHariJoinPCBuiKigo(HARI_LR.L, beforeHariToriRegistData, tmpRegistData, tmpCadHari);
                    // Both ends use the block header, and the left call runs before the right.
                    setHariJoinPCBuiKigo(HARI_LR.R, beforeHariToriRegistData, tmpRegistData, tmpCadHari);

                    // An input value that is zero or cannot be turned into a number falls back to
                    // the CAD length, and zero there becomes null as well.
                    tmpRegistData.KOSHO_BUN_SOKUMEN_LEN = zeroToNull(stringToInt(tmpCadHari.cInputKousyo[0])) ?? zeroToNull(tmpCadHari.nKousyoLenT[0]);           //工所分　側面　長さ
                    tmpRegistData.KOSHO_BUN_SOKUMEN_ATSU = zeroToNull(stringToInt(tmpCadHari.cInputKousyo[1])) ?? zeroToNull(tmpCadHari.nKousyoLenT[1]);          //工所分　側面　厚さ
                    // Length and thickness are kept only as a pair. Example: length 300 with
                    // thickness 0 clears both.
                    if (tmpRegistData.KOSHO_BUN_SOKUMEN_LEN == null || tmpRegistData.KOSHO_BUN_SOKUMEN_ATSU == null)        //工所分　側面　長さ・厚さがセットできない場合
                    {
                        tmpRegistData.KOSHO_BUN_SOKUMEN_LEN = null;
                        tmpRegistData.KOSHO_BUN_SOKUMEN_ATSU = null;
                    }
                    // The bottom pair follows the same fallback and the same both-or-neither rule.
                    tmpRegistData.KOSHO_BUN_TEIMEN_LEN = zeroToNull(stringToInt(tmpCadHari.cInputKousyo[2])) ?? zeroToNull(tmpCadHari.nKousyoLenT[2]);           //工所分　底面　長さ
                    tmpRegistData.KOSHO_BUN_TEIMEN_ATSU = zeroToNull(stringToInt(tmpCadHari.cInputKousyo[3])) ?? zeroToNull(tmpCadHari.nKousyoLenT[3]);         //工所分　底面　厚さ
                    if(tmpRegistData.KOSHO_BUN_TEIMEN_LEN == null || tmpRegistData.KOSHO_BUN_TEIMEN_ATSU == null)   //工所分　底面　長さ・厚さがセットできない場合
                    {
                        tmpRegistData.KOSHO_BUN_TEIMEN_LEN = null;
                        tmpRegistData.KOSHO_BUN_TEIMEN_ATSU = null;
                    }
                    // cPlusThick indices: 3 top, 2 bottom, 0 left, 1 right.
                    tmpRegistData.FUKASHI_ATSU_UE = stringToInt(tmpCadHari.CPlus.cPlusThick[3], true);      //付加厚さ　上
                    tmpRegistData.FUKASHI_ATSU_SHITA = stringToInt(tmpCadHari.CPlus.cPlusThick[2], true);   //付加厚さ　下
                    tmpRegistData.FUKASHI_ATSU_HIDARI = stringToInt(tmpCadHari.CPlus.cPlusThick[0], true);  //付加厚さ　左
                    tmpRegistData.FUKASHI_ATSU_MIGI = stringToInt(tmpCadHari.CPlus.cPlusThick[1], true);    //付加厚さ　右

                    //集計階記号が空かつ、基礎梁図取込フラグが[True]かつ、部位文字が柱・梁であるならば、自動で「F」をセットする
                    if (string.IsNullOrWhiteSpace(tmpCadHari.cSumFlr))
                    {
                        // "F" is set only when the flag is true and the part text equals the enum
                        // name of either listed member; otherwise the code stays unset.
                        if(Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG == true 
                            && (tmpRegistData.BUI_MOJI == RcDBValueConstant.BUI_CD.柱.ToString() || tmpRegistData.BUI_MOJI == RcDBValueConstant.BUI_CD.梁.ToString()))
                        {
                            // This automatic "F" can still be cleared by the block-floor
                            // comparison below.
                            tmpRegistData.SHUKEI_KAI_CD = "F";
                        }
                    }
                    else
                    {
                        // An explicit summary floor code is copied as given.
                        tmpRegistData.SHUKEI_KAI_CD = emptyToNull(tmpCadHari.cSumFlr);       //集計階記号
                    }

                    //集計フロアと梁鳥が同じ場合、null
                    if(beforeHariToriRegistData.KAI_CD_S == tmpRegistData.SHUKEI_KAI_CD)
                    {
                        // Example: block floor "F" with a blank cSumFlr gets "F" above and then
                        // null here.
                        tmpRegistData.SHUKEI_KAI_CD = null;
                    }

                    // An ID of zero is stored as null.
                    tmpRegistData.ID = zeroToNull(tmpCadHari.lID);      //ＩＤ

                    // Added before the sleeves, which copy this record's HIROI_KEY.
                    RegistData.HariHiroi.Add(tmpRegistData);     //データ登録

                    //スリーブ登録
                    var tmpHariSleeveRegistData = new Dictionary<string, UdtHariSleeve>();
                    // Sleeve grouping is per beam: the dictionary is rebuilt for every beam, so
                    // equal marks on different beams make separate records.
                    foreach (var tmpCadSlv in tmpCadHari.COpen)
                    {
                        //登録済み記号の場合は登録かしょをあげるだけ
                        var tmpSlvKey = emptyToNull(tmpCadSlv.cMark) ?? string.Empty;
                        // A repeated mark adds to the count of the record created first.
                        if (tmpHariSleeveRegistData.ContainsKey(tmpSlvKey))
                        {
                            // The lookup and the stored record use the same key. Empty or blank
                            // marks share the empty-string key, so they are merged like any other
                            // mark.
                            tmpHariSleeveRegistData[tmpSlvKey].SLEEVE_KASHO += 1;
                        }
                        else
                        {
                            // Keyed to the current block key and this beam's detail key.
                            UdtHariSleeve tmpHariSleeveRegist = new UdtHariSleeve() { UPDATE_CD = "I" };
                            tmpHariSleeveRegist.TORI_KEY = Sansho.HariKeyMax.KEY;
                            tmpHariSleeveRegist.HIROI_KEY = tmpRegistData.HIROI_KEY;
                            // Pre-increments the run-wide counter, so the first sleeve of the
                            // import gets 1.
                            tmpHariSleeveRegist.HARI_SLEEVE_KEY = hariSleeveKey = (hariSleeveKey += 1);
                            tmpHariSleeveRegist.HYOJI_JUN = hariSleeveKey;
                            tmpHariSleeveRegist.INPUT_KBN = Sansho.InputKbn;
                            tmpHariSleeveRegist.SLEEVE_KIGO = emptyToNull(tmpCadSlv.cMark);
                            tmpHariSleeveRegist.SLEEVE_KASHO = 1;
                            RegistData.HariSleeve.Add(tmpHariSleeveRegist);
                            // The dictionary holds the same object that was added to RegistData,
                            // so later count increments show up in the registered record.
                            tmpHariSleeveRegistData.Add(tmpSlvKey, tmpHariSleeveRegist);
                        }
                    }

                    //間強対象選択時
                    if (target.InZatsu)
                    {
                        //梁の間強設定
                        createHariMashiuchi(beforeHariToriRegistData, tmpRegistData, tmpCadHari);

                        //梁置きスラブ重なり判定が設定されている場合
                        if (Sansho.FusezuTorikomiJoken.HARI_OKI_SLAB_KASANARI_HANTEI_FLG == true)
                        {
                            //床の間強設定
                            createYukaMashiucih(beforeHariToriRegistData, tmpRegistData, tmpCadHari);
                        }
                    }

                    // Remembered so the next beam in the same block can use this beam's right
                    // offset.
                    beforeCadHari = tmpCadHari;
                }
            }
            catch (Exception ex)
            {
                //取込する梁情報の作成に失敗しました。
                EMessageList.Add(string.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_CREATE_HARI, ex.Message));
                // One failing beam stops the loop, and the beams after it are not processed.
                ret = false;
            }

            // The caller gets false after any exception, with the reason added to EMessageList.
            return ret;
        }
    }
}
