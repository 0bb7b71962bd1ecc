/*
 * Calculates the other hardware items (金物) of the floor calculation and also holds the entry point
 * that runs the main calculation steps. calTetsuOther first derives two overall lengths, one from
 * the long-side (CHOHEN) fields of uYSK and one from the short-side (TANPEN) fields. It packs
 * them, together with the thickness from uYLI, into a lookup keyed X, Y and T. It then walks the
 * sixteen numbered HOKA slots of uYLI and copies each slot's name, material code, diameter,
 * formula strings, count and pitch into locals. For every slot with a positive diameter it obtains
 * a calculation record, runs CalOtherTekin on it with the shared lookup and stores the result back
 * into recYLall. CalMain calls four table and calculation builders in a fixed order and reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel.Web;


using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;


using int32 = System.Int32;
using str = System.String;
using txt = System.String;
using recl = System.Int32;
using bln = System.Boolean;
using num = System.Decimal;
using dte = System.DateTime;
using fln = System.Object;
using stm = System.IO.StreamReader;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// （樹脂床版計算）
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// （金物計算）
        /// </summary> 
        /// <param name="recYLall"></param>
        private void calTetsuOther(ref _typYLall recYLall)
        {
            // These scratch values are reused for both axes: they hold the long-side figures while
            // LenX is formed and are then overwritten with the short-side ones, so LenX must be
            // computed before the short-side reload below.
            num halfLenP, halfLenC, halfW;
            //ハッシュテーブルをつくる（間口長さＸ，奥行長さＹのセット)
            Dictionary<string, num> HashLen = new Dictionary<string, num>();

            // Null dimensions read as 0, so when the record has no data both lengths come out as 0
            // rather than throwing.
            halfLenP = recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER ?? 0;
            halfLenC = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
            halfW = recYLall.uYSK.CHOHEN_SU ?? 0;
            // The count times the SHIN dimension, less the gap between SHIN and UCHI: with SHIN
            // 0.9, UCHI 0.8 and a count of 3, LenX = 0.9 × 3 − (0.9 − 0.8) = 2.6.
            num LenX = (halfLenP * halfW) - (halfLenP - halfLenC);

            halfLenP = recYLall.uYSK.TANPEN_SHIN_SUNPO_METER ?? 0;
            halfLenC = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
            halfW = recYLall.uYSK.TANPEN_SU ?? 0;
            // Applies the same formula to the TANPEN fields; for example SHIN 1.0, UCHI 0.85 and a
            // count of 2 give LenY = 2.0 − 0.15 = 1.85.
            num LenY = (halfLenP * halfW) - (halfLenP - halfLenC);

            // Dictionary.Add throws on a repeated key, but that cannot happen here because the
            // dictionary is new and each key is added once; the same dictionary is then passed
            // unchanged to every slot's CalOtherTekin call.
            HashLen.Add("X", LenX);
            HashLen.Add("Y", LenY);
            // T takes ATSU_METER from uYLI, or 0 when it is null.
            HashLen.Add("T", recYLall.uYLI.ATSU_METER ?? 0);

            // Covers slots 1 to 16 inclusive. The HOKA_n fields are separate properties rather
            // than an array, so the switch maps each index to its own set of fields.
            for (int iHoka = 1; iHoka <= 16; iHoka++)
            {
                // These defaults are always replaced, because the switch has a case for every
                // index from 1 to 16.
                string hName = string.Empty;   //品名
                string zaiCD = string.Empty;  //材料CD
                int kei = 0;      //径
                string lenShiki = string.Empty;  //長さ式
                string tei_lenShiki = string.Empty;  //定寸式
                string tgt_lenShiki = string.Empty;  //個口数式
                int hon = 0;      //本数
                string pitchShiki = string.Empty;  //ピッチ式
                num pitch = 0;   //ピッチ

                switch (iHoka)
                {
                    // Every case reads the same nine fields for its own slot number, so adding a
                    // slot means adding a case and raising the loop bound together.
                    case 1:
                        hName = recYLall.uYLI.HOKA_1_NM;
                        zaiCD = recYLall.uYLI.HOKA_1_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_1_KEI;
                        lenShiki = recYLall.uYLI.HOKA_1_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_1_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_1_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_1_HON;
                        pitchShiki = recYLall.uYLI.HOKA_1_PITCH_LEN_SHIKI;
                        // PITCH_METER is read with .Value, which throws InvalidOperationException
                        // when it holds no value, and this read happens before the diameter test,
                        // so every slot needs a pitch present even if the slot is skipped.
                        pitch = recYLall.uYLI.HOKA_1_PITCH_METER.Value;
                        break;
                    case 2:
                        hName = recYLall.uYLI.HOKA_2_NM;
                        zaiCD = recYLall.uYLI.HOKA_2_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_2_KEI;
                        lenShiki = recYLall.uYLI.HOKA_2_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_2_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_2_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_2_HON;
                        pitchShiki = recYLall.uYLI.HOKA_2_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_2_PITCH_METER.Value;
                        break;
                    case 3:
                        hName = recYLall.uYLI.HOKA_3_NM;
                        zaiCD = recYLall.uYLI.HOKA_3_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_3_KEI;
                        lenShiki = recYLall.uYLI.HOKA_3_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_3_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_3_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_3_HON;
                        pitchShiki = recYLall.uYLI.HOKA_3_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_3_PITCH_METER.Value;
                        break;
                    case 4:
                        hName = recYLall.uYLI.HOKA_4_NM;
                        zaiCD = recYLall.uYLI.HOKA_4_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_4_KEI;
                        lenShiki = recYLall.uYLI.HOKA_4_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_4_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_4_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_4_HON;
                        pitchShiki = recYLall.uYLI.HOKA_4_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_4_PITCH_METER.Value;
                        break;
                    case 5:
                        hName = recYLall.uYLI.HOKA_5_NM;
                        zaiCD = recYLall.uYLI.HOKA_5_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_5_KEI;
                        lenShiki = recYLall.uYLI.HOKA_5_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_5_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_5_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_5_HON;
                        pitchShiki = recYLall.uYLI.HOKA_5_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_5_PITCH_METER.Value;
                        break;
                    case 6:
                        hName = recYLall.uYLI.HOKA_6_NM;
                        zaiCD = recYLall.uYLI.HOKA_6_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_6_KEI;
                        lenShiki = recYLall.uYLI.HOKA_6_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_6_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_6_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_6_HON;
                        pitchShiki = recYLall.uYLI.HOKA_6_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_6_PITCH_METER.Value;
                        break;
                    case 7:
                        hName = recYLall.uYLI.HOKA_7_NM;
                        zaiCD = recYLall.uYLI.HOKA_7_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_7_KEI;
                        lenShiki = recYLall.uYLI.HOKA_7_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_7_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_7_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_7_HON;
                        pitchShiki = recYLall.uYLI.HOKA_7_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_7_PITCH_METER.Value;
                        break;
                    case 8:
                        hName = recYLall.uYLI.HOKA_8_NM;
                        zaiCD = recYLall.uYLI.HOKA_8_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_8_KEI;
                        lenShiki = recYLall.uYLI.HOKA_8_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_8_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_8_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_8_HON;
                        pitchShiki = recYLall.uYLI.HOKA_8_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_8_PITCH_METER.Value;
                        break;
                    case 9:
                        hName = recYLall.uYLI.HOKA_9_NM;
                        zaiCD = recYLall.uYLI.HOKA_9_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_9_KEI;
                        lenShiki = recYLall.uYLI.HOKA_9_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_9_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_9_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_9_HON;
                        pitchShiki = recYLall.uYLI.HOKA_9_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_9_PITCH_METER.Value;
                        break;
                    case 10:
                        hName = recYLall.uYLI.HOKA_10_NM;
                        zaiCD = recYLall.uYLI.HOKA_10_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_10_KEI;
                        lenShiki = recYLall.uYLI.HOKA_10_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_10_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_10_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_10_HON;
                        pitchShiki = recYLall.uYLI.HOKA_10_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_10_PITCH_METER.Value;
                        break;
                    case 11:
                        hName = recYLall.uYLI.HOKA_11_NM;
                        zaiCD = recYLall.uYLI.HOKA_11_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_11_KEI;
                        lenShiki = recYLall.uYLI.HOKA_11_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_11_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_11_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_11_HON;
                        pitchShiki = recYLall.uYLI.HOKA_11_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_11_PITCH_METER.Value;
                        break;
                    case 12:
                        hName = recYLall.uYLI.HOKA_12_NM;
                        zaiCD = recYLall.uYLI.HOKA_12_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_12_KEI;
                        lenShiki = recYLall.uYLI.HOKA_12_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_12_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_12_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_12_HON;
                        pitchShiki = recYLall.uYLI.HOKA_12_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_12_PITCH_METER.Value;
                        break;
                    case 13:
                        hName = recYLall.uYLI.HOKA_13_NM;
                        zaiCD = recYLall.uYLI.HOKA_13_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_13_KEI;
                        lenShiki = recYLall.uYLI.HOKA_13_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_13_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_13_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_13_HON;
                        pitchShiki = recYLall.uYLI.HOKA_13_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_13_PITCH_METER.Value;
                        break;
                    case 14:
                        hName = recYLall.uYLI.HOKA_14_NM;
                        zaiCD = recYLall.uYLI.HOKA_14_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_14_KEI;
                        lenShiki = recYLall.uYLI.HOKA_14_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_14_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_14_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_14_HON;
                        pitchShiki = recYLall.uYLI.HOKA_14_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_14_PITCH_METER.Value;
                        break;
                    case 15:
                        hName = recYLall.uYLI.HOKA_15_NM;
                        zaiCD = recYLall.uYLI.HOKA_15_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_15_KEI;
                        lenShiki = recYLall.uYLI.HOKA_15_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_15_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_15_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_15_HON;
                        pitchShiki = recYLall.uYLI.HOKA_15_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_15_PITCH_METER.Value;
                        break;
                    case 16:
                        hName = recYLall.uYLI.HOKA_16_NM;
                        zaiCD = recYLall.uYLI.HOKA_16_ZAI_CD;
                        kei = (int)recYLall.uYLI.HOKA_16_KEI;
                        lenShiki = recYLall.uYLI.HOKA_16_LEN_SHIKI;
                        tei_lenShiki = recYLall.uYLI.HOKA_16_TEI_LEN_SHIKI;
                        tgt_lenShiki = recYLall.uYLI.HOKA_16_TGT_LEN_SHIKI;
                        hon = (int)recYLall.uYLI.HOKA_16_HON;
                        pitchShiki = recYLall.uYLI.HOKA_16_PITCH_LEN_SHIKI;
                        pitch = recYLall.uYLI.HOKA_16_PITCH_METER.Value;
                        break;
                }

                // A slot whose diameter is 0 or less is skipped entirely: a slot with KEI 0 adds
                // nothing, while one with KEI 10 is calculated and stored.
                if (kei > 0)
                {
                    // The calculation record is fetched inside the test, once per processed slot,
                    // so skipped slots never request one.
                    var recYSKis = getKeisanRrecord(recYLall);
                    // HashLen is the same dictionary for every slot, so the formula strings of all
                    // slots see the same X, Y and T values; the slot's own values follow in the
                    // order they were read above.
                    CalOtherTekin(recYSKis, CommonUtility.IsNullSpace(recYLall.uYLI.CON_KYODO_CD), HashLen, 1, 1, hName, zaiCD, kei, lenShiki, tei_lenShiki, tgt_lenShiki, hon, pitchShiki, pitch);
                    // recYLall is passed by ref so the stored detail reaches the caller's record,
                    // and because this runs inside the loop, each used slot is saved before the
                    // next slot is read.
                    setYSTknMeisaiTbl(recYSKis, ref recYLall);
                }
            }
        }

        ////メイン計算
        public override bool CalMain()
        {
            //タイル面積計算
            createTblYSMain();

            //子フラシ，縁垂木
            createTblYSMain2();

            //単品平計算
            calSlbKeisanMain();

            //単品摺板計算
            calSbnKeisanMain();

            // None of the four steps returns a result that is checked here, so the method returns
            // true whenever they all finish without an exception; they run in the order they are
            // called above.
            return true;
        }
    }
}
