/*
 * Builds slab reinforcement quantity records. It covers four kinds of bars: main bars for type 4
 * (top and bottom, middle and column-line strips), truss bara bars, side bara bars, and 方杖 bars.
 * Each builder starts from getYukaKeisanRrecord, fills it with length, count, joint and section
 * values taken from the shared state (sCal, Y, uYukaKijun, keisanJoken, uTekinKeisan and the four
 * bar-layout fields), then hands it to setCalTetsuKeisanGasRecord or SetKeisanRecord.
 * setShukinTypeW4 calls setShukinTypeW4Sb once per diameter in each strip. setTrussAndHabadomeData
 * picks which bara-bar builder to run. setKatamochiHokyokinData writes one or two 方杖 records.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        private void setShukinTypeW4()
        {
            // The top-bar name depends on the span flag: 短辺 gives getTekinName(1), and any other
            // value gives getTekinName(2). Both top strips reuse this name. The bottom strips get
            // 3 or 4 in the same way.
            var sTName = sCal.eWsflg == eWS_FLG.短辺 ? getTekinName(1) : getTekinName(2);

            // 上端筋＿中央部
            if (uUeChuobu.iKei2 == 0)
            {
                // 径種類が1つ
                setShukinTypeW4Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
            }
            else
            {
                // An iKei2 of 0 means the strip has one diameter. Otherwise the larger diameter is
                // always reported first as 大径. For example, iKei1 = 13 and iKei2 = 16 sends
                // sZai2/16 as 大径 and sZai1/13 as 小径. On a tie, sZai1 counts as 大径.
                if (uUeChuobu.iKei1 >= uUeChuobu.iKei2) // 大径、小径の順
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                }
                else  // 小径、大径の順
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uUeChuobu.sZai2, uUeChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uUeChuobu.sZai1, uUeChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                }
            }

            // 上端筋＿柱列部
            if (uUeChuretsu.iKei2 == 0)
            {
                // 径種類が1つ
                setShukinTypeW4Sb(sTName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
            }
            else
            {
                // Same ordering rule as the middle strip, using the column-line layout. A tie
                // again puts sZai1 first as 大径.
                if (uUeChuretsu.iKei1 >= uUeChuretsu.iKei2) // 大径、小径の順
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                }
                else  // 小径、大径の順
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uUeChuretsu.sZai2, uUeChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.上筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uUeChuretsu.sZai1, uUeChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.上筋);
                }
            }

            // 下端筋＿中央部
            sTName = sCal.eWsflg == eWS_FLG.短辺 ? getTekinName(3) : getTekinName(4);
            // sTName now holds the bottom-bar name, and the column-line bottom strip below also
            // uses it.
            if (uShitaChuobu.iKei2 == 0)
            {
                // 径種類が1つ
                setShukinTypeW4Sb(sTName, uShitaChuobu.sZai1, uShitaChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
            }
            else
            {
                // No comment here, unlike the top strips, but the rule is the same: the larger
                // diameter is passed as 大径, with ties going to sZai1.
                if (uShitaChuobu.iKei1 >= uShitaChuobu.iKei2)
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uShitaChuobu.sZai1, uShitaChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uShitaChuobu.sZai2, uShitaChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                }
                else
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uShitaChuobu.sZai2, uShitaChuobu.iKei2, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uShitaChuobu.sZai1, uShitaChuobu.iKei1, eCT_FLG.中央, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                }
            }

            // 下端筋＿柱列部
            if (uShitaChuretsu.iKei2 == 0)
            {
                // 径種類が1つ
                setShukinTypeW4Sb(sTName, uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が1種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
            }
            else
            {
                // Same ordering rule for the bottom column-line strip.
                if (uShitaChuretsu.iKei1 >= uShitaChuretsu.iKei2)
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                }
                else
                {
                    // 径種類が2つ＿第1径
                    setShukinTypeW4Sb(sTName, uShitaChuretsu.sZai2, uShitaChuretsu.iKei2, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.大径, eUD_FLG.下筋);
                    // 径種類が2つ＿第2径
                    setShukinTypeW4Sb(sTName, uShitaChuretsu.sZai1, uShitaChuretsu.iKei1, eCT_FLG.柱列, eTEKIN_KEI.径が2種類, eTEKIN_KEI.小径, eUD_FLG.下筋);
                }
            }
        }

        // 種別４：主筋集計
        private void setShukinTypeW4Sb(string sTName, string sZai, int? iKei, eCT_FLG ePit, eTEKIN_KEI eTekinShu, eTEKIN_KEI eTekinDS, eUD_FLG eUDfg)
        {
            // W goes to getCalShukinTeiLen and X goes to getCalShukinTgtLen. Top bars use 8 and
            // 14, bottom bars use 9 and 15.
            int W, X;
            if (eUDfg == eUD_FLG.上筋)
            {
                W = 8;
                X = 14;
            }
            else
            {
                W = 9;
                X = 15;
            }

            var udtY = getYukaKeisanRrecord();
            udtY.BUZAI_CD = 3;
            udtY.TEKIN_NM = sTName;
            udtY.ZAI_CD = sZai;
            // The length on the next line is dW_A × dW_C − (dW_A − dW_B), passed through MRnd20.
            // For example, A = 5, C = 3 and B = 4 give 15 − 1 = 14 before rounding.
            udtY.TEKIN_KEI = iKei;

            // 鉄筋：長さ
            udtY.TEKIN_LEN = CommonUtility.MRnd20(uTekinKeisan.dW_A * uTekinKeisan.dW_C - (uTekinKeisan.dW_A - uTekinKeisan.dW_B));
            // 鉄筋：本数
            udtY.TEKIN_HON = getCalShukinTekinHontype21(ePit, eTekinShu, eTekinDS, (int)sCal.eWsflg, eUDfg);
            // When the count or the diameter is zero, nothing is written. The length above is
            // already computed but gets discarded.
            if (udtY.TEKIN_HON == 0 || udtY.TEKIN_KEI == 0) return;

            // 定尺：長さ
            var dCalTeiLen = getCalShukinTeiLen(W, sZai, iKei, (int)sCal.eWsflg, ref udtY);
            // getCalShukinTeiLen receives the record by ref, so it can set fields on it as well as
            // return the stock length. TEKIN_LEN and TEI_LEN must both be set before the
            // joint-count call, because it reads both through .Value.
            udtY.TEI_LEN = CommonUtility.MRnd20(dCalTeiLen);

            // 仕事量継手：箇所
            udtY.TGT_KASHO = getCalShukinTgtKasho(16, sZai, iKei, udtY.TEKIN_LEN.Value, udtY.TEI_LEN.Value);

            // 仕事量継手：長さ
            udtY.TGT_LEN = getCalShukinTgtLen(X, udtY.TGT_KASHO, udtY.ZAI_CD, udtY.TEKIN_KEI);

            // カット回数
            udtY.TEKIN_KASHO = sCal.iKashoNot0;

            // 倍数
            udtY.TEKIN_BAISU = 1;

            // 工区
            udtY.PC_KBN_CD = sCal.sPc;
            udtY.PC_KBN_CD_SUB = sCal.sPcsb;

            // 鉄筋ガス圧接数量計算テーブル更新
            setCalTetsuKeisanGasRecord(udtY);
        }

        // トラスバラ筋＆添えバラ筋
        private void setTrussAndHabadomeData(int intRcPc)
        {
            // Nothing is written unless iSign is positive.
            if (sCal.iSign <= 0) return;

            // Only part code 9 or 2 leads to a record; every other value writes nothing.
            if (sCal.iLstBuiCd == 9)
            {
                // With floor kind "5" and intRcPc 1, code 9 adds no truss bars.
                if (sCal.sLstYukaShuKbn == "5" && intRcPc == 1) return;

                // トラスバラ筋
                var udaTrusskin = CommonUtility.IsNullSpace(Y.HABADOME_KBN);
                // IsNullSpace normalises HABADOME_KBN before the comparison. Only "S" or "W"
                // produces truss bars.
                if (udaTrusskin == "S" || udaTrusskin == "W")
                {
                    setTrusskinSb();
                }
            }
            else if (sCal.iLstBuiCd == 2)
            {
                var udaKasanKbn = CommonUtility.IsNullSpace(Y.HABADOME_KBN);
                if (udaKasanKbn == "S" || udaKasanKbn == "W")
                {
                    setTrusskinSb();
                }
                else if (uYukaKijun.SOBAN_HABADOME_TYPE == 1 &&
                    uYukaKijun.SOBAN_HABADOME_ATSU <= (Y.ATSU_METER * 1000m) &&
                    (uYukaKijun.SOBAN_HABADOME_PITCH ?? 0) > 0)
                {
                    // This branch runs only when HABADOME_KBN is neither "S" nor "W",
                    // SOBAN_HABADOME_TYPE is 1, and the pitch is positive. SOBAN_HABADOME_ATSU
                    // must also not exceed the slab thickness in millimetres (0.2 m gives 200). A
                    // null ATSU_METER makes that comparison false. The positive pitch keeps
                    // setHabadomekinSb from dividing by zero.
                    setHabadomekinSb();
                }
            }
        }

        // トラスバラ筋
        private void setTrusskinSb()
        {
            decimal dMensu;
            // The bar length is one slab thickness for "S" and two for "W". For example,
            // ATSU_METER 0.25 with "W" gives 0.5 before MRnd20.
            switch (CommonUtility.IsNullSpace(Y.HABADOME_KBN))
            {
                case "S":
                    dMensu = CommonUtility.MRnd20(Y.ATSU_METER);
                    break;
                case "W":
                    dMensu = CommonUtility.MRnd20((Y.ATSU_METER ?? 0) * 2);
                    break;
                default:
                    dMensu = 0;
                    break;
            }

            // 本数
            var udtY = getYukaKeisanRrecord();

            decimal dHon;
            // The count is the number of pitches along each inner side multiplied together, plus
            // one per side when the flag is set. For example, dUchiTanpen 3.0, dUchiChohen 4.5 and
            // pitch 0.3 give 10 and 15. That is 11 × 16 = 176 with the flag and 150 without it.
            // HABADOME_PITCH_METER.Value throws if the pitch is null.
            if (keisanJoken.YUKA_HABADOME_HON_KASAN_FLG == true)
            {
                dHon = (CommonUtility.M_Round(sCal.dUchiTanpen / Y.HABADOME_PITCH_METER.Value, 0, 1) + 1) * (CommonUtility.M_Round(sCal.dUchiChohen / Y.HABADOME_PITCH_METER.Value, 0, 1) + 1);
            }
            else
            {
                dHon = CommonUtility.M_Round(sCal.dUchiTanpen / Y.HABADOME_PITCH_METER.Value, 0, 1) * CommonUtility.M_Round(sCal.dUchiChohen / Y.HABADOME_PITCH_METER.Value, 0, 1);
            }
            // The grid count is repeated for each continuous span in both directions.
            dHon = dHon * sCal.iTanpenRenzoku * sCal.iChohenRenzoku;

            udtY.BUZAI_CD = 3;
            udtY.TEKIN_NM = getTekinName(64);
            udtY.ZAI_CD = Y.HABADOME_ZAI_CD;
            udtY.TEKIN_KEI = Y.HABADOME_KEI;
            udtY.TEKIN_LEN = dMensu;
            // These bars carry no stock length or joints, so all lap and joint fields are zero.
            udtY.MIGI_TEI_LEN = 0;
            udtY.HIDARI_TEI_LEN = 0;
            udtY.TEI_LEN = 0;
            udtY.TGT_KASHO = 0;
            // The cast drops any fractional part of the count.
            udtY.TEKIN_HON = (int)dHon;
            udtY.TGT_LEN = 0;
            udtY.TEKIN_KASHO = sCal.iKashoNot0;
            // The total length is computed from the unsigned values. When iSign is negative, both
            // it and TEKIN_LEN are negated.
            udtY.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtY);

            // -1 の場合は符号を考慮
            if (sCal.iSign < 0)
            {
                udtY.TEKIN_LEN = udtY.TEKIN_LEN * sCal.iSign;
                udtY.TEKIN_TOTAL_LEN = udtY.TEKIN_TOTAL_LEN * sCal.iSign;
            }

            // The stock-length conversion and the quantity are computed after the sign step, so
            // they see the signed total.
            udtY.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtY.TEKIN_TOTAL_LEN);
            udtY.TEKIN_BAISU = 1;
            udtY.TEKIN_SURYO = SetCalcTekinSuryo(udtY);
            udtY.KUTAI_KBN_CD = sCal.iKutaiKbnCd;
            udtY.PC_KBN_CD = sCal.sPc;
            udtY.PC_KBN_CD_SUB = sCal.sPcsb;

            // 汎用要領計算テーブル更新
            SetKeisanRecord(udtY);
        }

        // 添えバラ筋
        private void setHabadomekinSb()
        {
            // Despite its name, dHon holds the pitch converted from millimetres to metres; for
            // example, 250 becomes 0.25.
            var dHon = (uYukaKijun.SOBAN_HABADOME_PITCH ?? 0) / 1000m; // ピッチ

            var udtY = getYukaKeisanRrecord();
            decimal dHon2;
            if (keisanJoken.YUKA_HABADOME_HON_KASAN_FLG == true)
            {
                // This uses the same grid-count rule as the truss bars: pitches per inner side,
                // plus one each when the flag is set, times the span repeats.
                dHon2 = (CommonUtility.M_Round(sCal.dUchiTanpen / dHon, 0, 1) + 1) * (CommonUtility.M_Round(sCal.dUchiChohen / dHon, 0, 1) + 1);
                dHon2 = dHon2 * sCal.iTanpenRenzoku * sCal.iChohenRenzoku;
            }
            else
            {
                dHon2 = CommonUtility.M_Round(sCal.dUchiTanpen / dHon, 0, 1) * CommonUtility.M_Round(sCal.dUchiChohen / dHon, 0, 1);
                dHon2 = dHon2 * sCal.iTanpenRenzoku * sCal.iChohenRenzoku;
            }

            udtY.BUZAI_CD = 3;
            udtY.TEKIN_NM = getTekinName(21);
            udtY.ZAI_CD = uYukaKijun.SOBAN_HABADOME_ZAI_CD;
            udtY.TEKIN_KEI = uYukaKijun.SOBAN_HABADOME_KEI;
            // Each side bar is one slab thickness long, whatever the truss-bar kind.
            udtY.TEKIN_LEN = CommonUtility.MRnd20(Y.ATSU_METER);
            udtY.MIGI_TEI_LEN = 0;
            udtY.HIDARI_TEI_LEN = 0;
            udtY.TEI_LEN = 0;
            udtY.TGT_KASHO = 0;
            udtY.TEKIN_HON = (int)dHon2;
            udtY.TGT_LEN = 0;
            udtY.TEKIN_KASHO = sCal.iKashoNot0;
            udtY.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtY);

            // -1 の場合は符号を考慮
            if (sCal.iSign < 0)
            {
                udtY.TEKIN_LEN = udtY.TEKIN_LEN * sCal.iSign;
                udtY.TEKIN_TOTAL_LEN = udtY.TEKIN_TOTAL_LEN * sCal.iSign;
            }

            udtY.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtY.TEKIN_TOTAL_LEN);
            udtY.TEKIN_BAISU = 1;
            udtY.TEKIN_SURYO = SetCalcTekinSuryo(udtY);
            udtY.KUTAI_KBN_CD = sCal.iKutaiKbnCd;
            udtY.PC_KBN_CD = sCal.sPc;
            udtY.PC_KBN_CD_SUB = sCal.sPcsb;

            // 汎用要領計算テーブル更新
            SetKeisanRecord(udtY);
        }

        // 方杖添え筋、方杖本体筋
        private void setKatamochiHokyokinData()
        {
            var sZai = "";
            int iKei = 0, iswe = 0;

            // Nothing is written without the 定着 support flag.
            if (sCal.iXYTeiShiji == 0) return;
            // A null KATA_HOKYO_HON falls through to the default. A count of 0 writes nothing.
            if (Y.KATA_HOKYO_HON == 0) return;
            // SWE_KBN "S" sets iswe to 1 and "W" sets it to 2. Any other value, including blank,
            // writes nothing.
            switch (CommonUtility.IsNullSpace(Y.SWE_KBN))
            {
                case "S":
                    iswe = 1;
                    break;
                case "W":
                    iswe = 2;
                    break;
                default:
                    return;
            }

            // A positive KATA_HOKYO_HON replaces the 1 or 2 from SWE_KBN as the count. A negative
            // one keeps the 1 or 2.
            if (Y.KATA_HOKYO_HON > 0)
            {
                iswe = Y.KATA_HOKYO_HON.Value;
            }

            // Material and diameter are filled in by ref here. Passing a null diameter on would
            // throw at iKei.Value in the builder.
            setKatamochiHokyoZaiKei(ref sZai, ref iKei);

            // iStep goes to the builder by ref. When setKatamochiHokyoTekinHonResult leaves it at
            // 2, a second record is written, so at most two records come out.
            var iStep = 1;
            setKatamochiHokyokinSb(sZai, iKei, iswe, ref iStep);

            if (iStep == 2)
            {
                setKatamochiHokyokinSb(sZai, iKei, iswe, ref iStep);
            }
        }

        // 方杖添え筋、方杖本体筋 種別 = 22
        private void setKatamochiHokyokinSb(string sZai, int? iKei, int iswe, ref int iStep)
        {
            var udtY = getYukaKeisanRrecord();

            udtY.BUZAI_CD = 3;
            udtY.TEKIN_NM = getTekinName(22);
            udtY.ZAI_CD = sZai;
            udtY.TEKIN_KEI = iKei;
            // Both anchorage ends get the same rounded stock length, so TEI_LEN is twice it.
            udtY.HIDARI_TEI_LEN = getKatamochiHokyoTeiLen(sZai, iKei.Value);
            udtY.MIGI_TEI_LEN = udtY.HIDARI_TEI_LEN;
            udtY.TEI_LEN = udtY.HIDARI_TEI_LEN + udtY.MIGI_TEI_LEN;

            // 方杖添え本数補正
            setKatamochiHokyoTekinHonResult(ref udtY, iswe, ref iStep);

            // カット回数
            udtY.TEKIN_KASHO = sCal.iKashoNot0;

            // 仕事量継手箇所
            udtY.TGT_KASHO = CalTsugiteKashoResult(udtY);
            // A joint length is looked up only when there is at least one joint; otherwise it
            // stays 0.
            if (udtY.TGT_KASHO > 0)
            {
                // 部材毎の継手長さ取得
                udtY.TGT_LEN = getYukaTeichakuTsugiteNagasa(
                    eTEI_TGT.KATASLB_HOKYO_TGT, sCal.sLstConkyoCd, sZai, iKei);
            }
            else
            {
                udtY.TGT_LEN = 0;
            }

            udtY.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(udtY);

            // 符号を考慮
            udtY.TEKIN_TOTAL_LEN = udtY.TEKIN_TOTAL_LEN * sCal.iSign;
            // The sign is applied directly: 1 leaves the values unchanged, −1 negates them, and 0
            // zeroes them.
            udtY.TEKIN_LEN = udtY.TEKIN_LEN * sCal.iSign;

            // The conversion and the quantity come after the sign step. The weight is set to 0 for
            // these bars.
            udtY.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtY.TEKIN_TOTAL_LEN);
            udtY.TEKIN_BAISU = 1;
            udtY.TEKIN_SURYO = SetCalcTekinSuryo(udtY);
            udtY.TEKIN_JURYO = 0;

            // 工区
            udtY.KUTAI_KBN_CD = sCal.iKutaiKbnCd;
            udtY.PC_KBN_CD = sCal.sPc;
            udtY.PC_KBN_CD_SUB = sCal.sPcsb;

            // 汎用要領計算テーブル更新
            SetKeisanRecord(udtY);
        }

        // 方杖本体筋：継手長さ取得
        private decimal getKatamochiHokyoTgtLen(string sZai, int iKei)
        {
            // Uses the same joint-length lookup as the builder, returned without MRnd20 rounding.
            var ret = getYukaTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_HOKYO_TGT, sCal.sLstConkyoCd, sZai, iKei);

            return ret;
        }

        // 方杖本体筋、方杖添え筋：定尺長さ取得
        private decimal getKatamochiHokyoTeiLen(string sZai, int iKei)
        {
            // Looks up the 定尺 value with KATASLB_HOKYO_TEI for the current concrete code and
            // rounds it with MRnd20. The builder uses the result for both anchorage ends.
            var ret = getYukaTeichakuTsugiteNagasa(eTEI_TGT.KATASLB_HOKYO_TEI, sCal.sLstConkyoCd, sZai, iKei);

            return CommonUtility.MRnd20(ret);
        }
    }
}
