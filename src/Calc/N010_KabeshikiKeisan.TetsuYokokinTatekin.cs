/*
 * Builds the wall's rebar quantity records for horizontal bars, and the deduction records that
 * take bars out where an opening of sCal.dKaikodakaH by sCal.dKaikohabaW cuts through them. Layout
 * methods read pitch, material and diameter settings from KL and choose a face pattern. They then
 * pass a name, material, diameter, bar count and location count to a record builder (…DataSb or
 * …DataSb2). Each builder fills a UdtKeisan from getKbshikiKeisanRecord in a fixed order, because
 * later helpers read fields set earlier. It then stores the record with SetKeisanRecord and posts
 * the matching welding data.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using K_RC_COMMON_LIB.DataObject.UserDataType; using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc { public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu {
/// <summary>
/// When the face check is true, only the outer (SOTO) settings are used, named with index 4 and
/// counted at 2 locations to cover both faces. Otherwise the outer and inner settings each produce
/// their own records, with names 5 and 6 and 1 location each.
/// </summary>
private void setCalTetsuYokokinW1() { string sZai; int iKei; int iHon; decimal dPitch;
if (getCalTetsuYokokinNaigaiCheck()) {
//内外
dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0) { //外周・腹筋仕口外側通し配筋
// A zero second diameter means a single layer: pattern 2 gives one record. A nonzero second
// diameter means upper and lower layers: pattern 3 for material 1 and pattern 4 for material 2.
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(2, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 2); }
else { //外上下
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(3, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 2);
sZai = KL.SOTO_YOKOKIN_ZAI_CD_2; iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0; iHon = getCalTetsuYokokinTekinHon(4, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 2); } }
} else { //left
dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0) { //外周・腹筋仕口外側通し配筋
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(2, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(5), sZai, iKei, iHon, 1); }
else { //外上下
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(3, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(5), sZai, iKei, iHon, 1);
sZai = KL.SOTO_YOKOKIN_ZAI_CD_2; iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0; iHon = getCalTetsuYokokinTekinHon(4, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(5), sZai, iKei, iHon, 1); } } //right
// The inner face follows the same single-or-two-layer rule as the outer face, but reads the UCHI
// settings. If the inner pitch is zero, no inner record is written.
dPitch = KL.UCHI_YOKOKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.UCHI_YOKOKIN_KEI_2 ?? 0) == 0) { //外周・腹筋仕口外側通し配筋
sZai = KL.UCHI_YOKOKIN_ZAI_CD_1; iKei = KL.UCHI_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(2, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(6), sZai, iKei, iHon, 1); }
else { //外上下
sZai = KL.UCHI_YOKOKIN_ZAI_CD_1; iKei = KL.UCHI_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(3, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(6), sZai, iKei, iHon, 1);
sZai = KL.UCHI_YOKOKIN_ZAI_CD_2; iKei = KL.UCHI_YOKOKIN_KEI_2 ?? 0; iHon = getCalTetsuYokokinTekinHon(4, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(6), sZai, iKei, iHon, 1); } }
} } private void setCalTetsuYokokinS1() {
string sZai; int iKei; int iHon; decimal dPitch;
// Same as the outer-face branch of the W layout, but with only 1 location.
dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0) { //外周・腹筋仕口外側通し配筋
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(2, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 1); }
else { //外上下
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(3, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 1);
sZai = KL.SOTO_YOKOKIN_ZAI_CD_2; iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0; iHon = getCalTetsuYokokinTekinHon(4, dPitch);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 1); } }
} private void setCalTetsuYokokinT1() {
string sZai; int iKei; int iHon; decimal dPitch;
dPitch = KL.SOTO_YOKOKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.SOTO_YOKOKIN_KEI_2 ?? 0) == 0) { //外周・腹筋仕口外側通し配筋
// This layout passes half the pitch and, in the single-layer case, pattern 1 instead of 2. For
// example, a pitch of 0.2 is passed as 0.1.
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(1, dPitch / 2.0m);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 1); }
else { //外上下
sZai = KL.SOTO_YOKOKIN_ZAI_CD_1; iKei = KL.SOTO_YOKOKIN_KEI_1 ?? 0; iHon = getCalTetsuYokokinTekinHon(3, dPitch / 2.0m);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 1);
sZai = KL.SOTO_YOKOKIN_ZAI_CD_2; iKei = KL.SOTO_YOKOKIN_KEI_2 ?? 0; iHon = getCalTetsuYokokinTekinHon(4, dPitch / 2.0m);
setCalTetsuYokoShukinDataSb(getTekinName(4), sZai, iKei, iHon, 1); } } } private decimal getCalTetsuYokoShukinTeiLen(UdtKeisan uKeisan) {
// Stores the left and right anchorage lengths on the record, and returns their sum.
uKeisan.HIDARI_TEI_LEN = getCalTetsuYokokinTeiLenL(uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
uKeisan.MIGI_TEI_LEN = getCalTetsuYokokinTeiLenR(uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
return uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value; } private decimal getCalTetsuYokoShukinTeiLenResult(string sZai, int? iKei, UdtKeisan uKeisan) {
// Any TAIKB_KBN other than blank or "T" leaves dResult at 0, so no anchorage is counted.
decimal dResult = 0;
//集計データから定着を取得する
switch (CommonUtility.IsNullSpace(KL.TAIKB_KBN)) {
case "": dResult = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.FUTSU_SHUKIN_TEI, sZai, iKei); break;
case "T": dResult = getKbshikiTeichakuTsugiteNagasa(eTEI_TGT.TAIKB_SHUKIN_TEI, sZai, iKei); break;
}
//調整
switch (sCal.iHosei1) {
// Hosei 0 clears the total and both sides.
case 0: dResult = 0; uKeisan.MIGI_TEI_LEN = 0; uKeisan.HIDARI_TEI_LEN = 0;
break;
// Hosei 1 puts the whole length on one side only: left when bHosei1flg is false, right when it is
// true.
case 1: if (sCal.bHosei1flg == false) { uKeisan.HIDARI_TEI_LEN = dResult; uKeisan.MIGI_TEI_LEN = 0; }
else { uKeisan.HIDARI_TEI_LEN = 0; uKeisan.MIGI_TEI_LEN = dResult; }
break;
// Hosei 2 puts the length on both sides and doubles the total. For example, 0.8 gives 0.8 per side
// and returns 1.6.
case 2: uKeisan.HIDARI_TEI_LEN = dResult; uKeisan.MIGI_TEI_LEN = dResult; dResult = dResult * sCal.iHosei1;
break;
// Other values clear both sides but still return the looked-up length.
default: uKeisan.HIDARI_TEI_LEN = 0; uKeisan.MIGI_TEI_LEN = 0;
break;
} return dResult; } private void setCalTetsuYokoShukinDataSb(string sTknName, string sZai, int iKei, int iHon, int iKasho) { if ((iKei != 0)) { UdtKeisan uw = getKbshikiKeisanRecord(); uw.BUZAI_CD = 3 /* 壁用 */; uw.TEKIN_TYPE = 0; uw.TEKIN_NM = sTknName;
// Besides returning TEI_LEN, this call sets HIDARI_TEI_LEN and MIGI_TEI_LEN on uw, so it must run
// before the joint and total-length helpers that receive uw.
uw.ZAI_CD = sZai; uw.TEKIN_KEI = iKei; uw.TEKIN_LEN = sCal.dKabehaba; uw.TEI_LEN = getCalTetsuYokoShukinTeiLenResult(sZai, iKei, uw);
uw.TEKIN_HON = iHon; uw.TGT_KASHO = CalTsugiteKashoResult(uw); uw.TGT_LEN = getCalTetsuShukinTgtLenResult(uw);
// TEKIN_BAISU and TEKIN_KASHO are set before SetCalcTekinSuryo receives uw, which derives the
// quantity from the completed record.
uw.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uw); uw.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uw.TEKIN_TOTAL_LEN); uw.TEKIN_BAISU = sCal2.iTToriBaisu;
uw.TEKIN_KASHO = iKasho; uw.TEKIN_SURYO = SetCalcTekinSuryo(uw); uw.TEKIN_JURYO = 0;
// The welding row uY is derived from uw before the record is stored. It is then posted with the
// horizontal-bar location key.
uw.MEMO = ""; setCalTetsuKeisanToYosetsu(uw, out typeYosetsuTbl uY); SetKeisanRecord(uw);
int iShubetsuKey = getCalTetsuYosetsuKashoYoko();
setCalYosetsuDataA(uY, iShubetsuKey); } } private void setCalTetsuHabadomeData1() { decimal dPitch;
dPitch = KL.HABADOME_PITCH_METER ?? 0;
// Both a positive diameter and a positive pitch are required; otherwise the flag is cleared and
// nothing is written. The count is the product of the height-direction and width-direction counts.
// For example, 10 rows by 8 columns gives 80.
if (((KL.HABADOME_KEI ?? 0) > 0) && (dPitch > 0)) { int iKin = CalTekinHonsu(sCal.dKabedaka, dPitch); // 高さ方向の配筋本数
iKin = (iKin * CalTekinHonsu(sCal.dKabehaba, dPitch)); // 幅方向の配筋本数
// The wall thickness passes through MRnd20 before use.
setCalTetsuHabadomeDataSb(CommonUtility.MRnd20(KL.ATSU_METER), 1, dPitch, iKin);
// The flag records whether this wall got these bars.
sCal.bPKabe_habadomekinfg = true;
} else { sCal.bPKabe_habadomekinfg = false;
} } private void setCalTetsuTateguMinusData() { decimal dGenTekinKeisu;
// Nothing happens unless the property's measurement flag is true.
if ((bukenGaiyo.TEKIN_KEISOKU_FLG ?? false)) {
dGenTekinKeisu = tsusoku.GEN_TEKIN_KEISU ?? 0;
if ((dGenTekinKeisu < (sCal.dKaikodakaH * sCal.dKaikohabaW))) {
setCalTetsuTateguMinusTatekin(); setCalTetsuTateguMinusYokokin();
setCalTetsuHabadomeData2();
setCalTetsuKanzashikinData1();
}
// Opening reinforcement is added whenever the flag is set, whether or not the deduction ran.
setCalTetsuKaikoHkkinData();
} } private void setCalTetsuTateguMinusTatekin() { switch (KL.SWT_KBN) {

// An SWT_KBN other than W, S or T deducts no vertical bars.
case "W": setCalTetsuTatekinW2(); break;
case "S": setCalTetsuTatekinS2(); break;
case "T": setCalTetsuTatekinT2(); break;
} } private void setCalTetsuTatekinW2() {
string sZai; int iKei; int iHon; int iKasho; decimal dPitch;
// This mirrors the horizontal W layout, but uses the opening count routine. The location count is
// scaled by sCal2.iHTKasho.
if (getCalTetsuTatekinNaigaiCheck()) {
//内外
dPitch = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
if ((dPitch != 0)) {
if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0) { //通し開口補強筋
sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
iHon = getCalTetsuTateguKaikoTatekinTekinHon(2, dPitch);
// Both faces are counted here, so iHTKasho is doubled. For example, 3 becomes 6.
iKasho = 2 * sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho);
}
else { //外上下
sZai = KL.SOTO_TATEKIN_ZAI_CD_1;
iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0;
iHon = getCalTetsuTateguKaikoTatekinTekinHon(3, dPitch);
iKasho = 2 * sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho);
sZai = KL.SOTO_TATEKIN_ZAI_CD_2;
iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0;
iHon = getCalTetsuTateguKaikoTatekinTekinHon(4, dPitch);
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho);
} } }
else {
//縦筋 左
dPitch = KL.SOTO_TATEKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0) { //通し開口補強筋
// Each face counts the iHTKasho locations once. The two face records use names 2 and 3.
sZai = KL.SOTO_TATEKIN_ZAI_CD_1; iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(2, dPitch); iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(2), sZai, iKei, iHon, iKasho); }
else { //外上下
sZai = KL.SOTO_TATEKIN_ZAI_CD_1; iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(3, dPitch); iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(2), sZai, iKei, iHon, iKasho);
sZai = KL.SOTO_TATEKIN_ZAI_CD_2; iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(4, dPitch);
setCalTetsuTateShukinDataSb2(getTekinName(2), sZai, iKei, iHon, iKasho); } }
//縦筋 右
dPitch = KL.UCHI_TATEKIN_PITCH_METER ?? 0; if ((dPitch != 0)) { if ((KL.UCHI_TATEKIN_KEI_2 ?? 0) == 0) { //通し開口補強筋
sZai = KL.UCHI_TATEKIN_ZAI_CD_1; iKei = KL.UCHI_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(2, dPitch); iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(3), sZai, iKei, iHon, iKasho); }
else { //外上下
sZai = KL.UCHI_TATEKIN_ZAI_CD_1; iKei = KL.UCHI_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(3, dPitch); iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(3), sZai, iKei, iHon, iKasho);
sZai = KL.UCHI_TATEKIN_ZAI_CD_2; iKei = KL.UCHI_TATEKIN_KEI_2 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(4, dPitch);
setCalTetsuTateShukinDataSb2(getTekinName(3), sZai, iKei, iHon, iKasho); } }
} } private void setCalTetsuTatekinS2() {
string sZai; int iKei; int iHon; int iKasho; decimal dPitch;
dPitch = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
// This is a single-face layout that counts the iHTKasho locations once.
if ((dPitch != 0)) { if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0) { //通し開口補強筋
sZai = KL.SOTO_TATEKIN_ZAI_CD_1; iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(2, dPitch);
iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho); }
else { //外上下
// Like the other calls here, this upper-layer count uses the opening routine.
sZai = KL.SOTO_TATEKIN_ZAI_CD_1; iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(3, dPitch);
iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho);
sZai = KL.SOTO_TATEKIN_ZAI_CD_2; iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(4, dPitch);
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho); } }
} private void setCalTetsuTatekinT2() {
string sZai; int iKei; int iHon; int iKasho; decimal dPitch;
dPitch = KL.SOTO_TATEKIN_PITCH_METER ?? 0;
if ((dPitch != 0)) {
if ((KL.SOTO_TATEKIN_KEI_2 ?? 0) == 0) { //通し開口補強筋
// As in the horizontal T layout, the pitch is halved and the single-layer case uses pattern 1.
sZai = KL.SOTO_TATEKIN_ZAI_CD_1; iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(1, dPitch / 2.0m);
iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho); }
else { //外上下
sZai = KL.SOTO_TATEKIN_ZAI_CD_1; iKei = KL.SOTO_TATEKIN_KEI_1 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(3, dPitch / 2.0m);
iKasho = sCal2.iHTKasho;
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho);
sZai = KL.SOTO_TATEKIN_ZAI_CD_2; iKei = KL.SOTO_TATEKIN_KEI_2 ?? 0; iHon = getCalTetsuTateguKaikoTatekinTekinHon(4, dPitch / 2.0m);
setCalTetsuTateShukinDataSb2(getTekinName(1), sZai, iKei, iHon, iKasho); } } } private void setCalTetsuTateShukinDataSb2(string sTknName, string sZai, int iKei, int iHon, int iKasho) {
if ((iKei != 0)) { UdtKeisan uw = getKbshikiKeisanRecord(); uw.BUZAI_CD = 3 /* 壁用 */; uw.TEKIN_TYPE = 0; uw.TEKIN_NM = sTknName;
// The negative opening height makes the record a deduction. Only the left anchorage is counted, so
// TEI_LEN equals HIDARI_TEI_LEN and MIGI_TEI_LEN is 0.
uw.ZAI_CD = sZai; uw.TEKIN_KEI = iKei; uw.TEKIN_LEN = sCal.dKaikodakaH * (-1); uw.HIDARI_TEI_LEN = getCalTetsuTateguKaikoTatekinTeiLenL(uw.ZAI_CD, uw.TEKIN_KEI);
uw.MIGI_TEI_LEN = 0; uw.TEI_LEN = uw.HIDARI_TEI_LEN; uw.TEKIN_HON = iHon;
// The joint count is fixed at 1. The total comes from the minus-length routine rather than the
// normal one.
uw.TGT_KASHO = 1; uw.TGT_LEN = getCalTetsuTateguKaikoTatekinTgtLen(uw.ZAI_CD, uw.TEKIN_KEI); uw.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(uw);
uw.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uw.TEKIN_TOTAL_LEN); uw.TEKIN_BAISU = sCal2.iTToriBaisu; uw.TEKIN_KASHO = iKasho;
uw.TEKIN_SURYO = SetCalcTekinSuryo(uw); uw.TEKIN_JURYO = 0; uw.MEMO = "";
// The welding row is posted with the vertical-bar location key through setCalYosetsuDataB.
setCalTetsuKeisanToYosetsu(uw, out typeYosetsuTbl uY); SetKeisanRecord(uw);
int iShubetsuKey = getCalTetsuYosetsuKashoTate(); setCalYosetsuDataB(uY, iShubetsuKey); } } private void setCalTetsuTateguMinusYokokin() { switch (KL.SWT_KBN) {

// An SWT_KBN other than W, S or T deducts no horizontal bars.
case "W": setCalTetsuYokokinW2(); break;
case "S": setCalTetsuYokokinS2(); break;
case "T": setCalTetsuYokokinT2(); break;
} } }

}
