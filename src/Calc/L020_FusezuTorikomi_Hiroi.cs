/*
 * Turns the CAD records in cadKabe, cadKaidan and cadParapet into insert rows (UPDATE_CD "I") and
 * appends them to the RegistData lists. For each source item it adds one header ("Tori") row and
 * one or more detail ("Hiroi") rows; each wall also gets one Tategu row per opening. Header keys
 * come from pre-incrementing the shared this.Sansho.*KeyMax counters, and the detail rows reuse
 * the just-incremented KEY as TORI_KEY, so each header must be built before its details. Detail
 * HIROI_KEY counters are local to each method call and run on across all items. Each method
 * catches any exception, appends a formatted message to EMessageList and returns false, and rows
 * added before the failure stay in RegistData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 図面取り込み（拾い）
    /// </summary>
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// 壁拾いデータ作成
        /// </summary>
        /// <returns></returns>
        private bool createKabeHiroi()
        {
            // Only the catch block turns this to false.
            bool isResult = true;

            try
            {
                // Both counters are declared outside the item loop, so they keep counting across
                // every wall in one call. For example, a first wall with two openings and a second
                // wall with one give detail keys 1 and 2 and opening keys 1, 2 and 3.
                int hiroiCnt = 0;       //拾い枝番
                int tategukaikoCnt = 0; //建具開口枝番

                foreach (var item in cadKabe)
                {
                    UdtKabeToriInfo toriData = new UdtKabeToriInfo();

                    toriData.UPDATE_CD = "I";

                    // Pre-increment: if KEY was 10, this header gets 11 and the shared maximum is
                    // now 11. The detail row below reads that same 11 without incrementing again.
                    toriData.TORI_KEY = ++(this.Sansho.KabeKeyMax.KEY);
                    toriData.HYOJI_JUN = ++(this.Sansho.KabeKeyMax.HYOJI_JUN);
                    toriData.INPUT_KBN = this.Sansho.InputKbn;

                    // When stringToInt yields null for cKutaiID, 1 is passed to convertKutaiKbn
                    // instead.
                    toriData.KUTAI_KBN_CD = this.convertKutaiKbn(this.stringToInt(item.cKutaiID) ?? 1, null);

                    toriData.KIGO = this.emptyToNull(item.cSpMark);
                    toriData.KAI_CD_S = this.emptyToNull(item.cVfloor);
                    // ここで地階の符号リストにあるかを調べる
                    if (serchChikakabeListList(toriData.KIGO, toriData.KAI_CD_S, false).KIGO != null)
                    {
                        // BUI_MOJI is set only when the lookup for this symbol and floor returns a
                        // result whose KIGO is non-null; otherwise it stays unset.
                        toriData.BUI_MOJI = RcDBValueConstant.BUI_CD.CHIKAKABE.ToString();
                    }
                    toriData.TORI_NM = getKabeToriNm(item);
                    // 集計階コード
                    toriData.SHUKEI_KAI_CD = getShukeiKaiNomal(toriData.KAI_CD_S, item.cSumFlr);

                    // The header is registered before its detail row, which links to it only
                    // through TORI_KEY.
                    RegistData.KabeTori.Add(toriData);

                    UdtKabeHiroi hiroiData = new UdtKabeHiroi();
                    hiroiData.UPDATE_CD = "I";
                    // Reads KEY without incrementing, which ties this detail row to the header
                    // created above.
                    hiroiData.TORI_KEY = this.Sansho.KabeKeyMax.KEY;
                    hiroiData.HIROI_KEY = ++hiroiCnt;
                    hiroiData.HYOJI_JUN = hiroiCnt;
                    hiroiData.INPUT_KBN = this.Sansho.InputKbn;

                    hiroiData.UCHI_SUNPO = item.nInLength;

                    // The typed height cInputH takes priority; if it does not parse to a value,
                    // the CAD height nH is used.
                    hiroiData.KAIDAKA = this.stringToInt(item.cInputH) ?? item.nH;
                    // 特に手入力で入力された値へのチェック
                    if ((hiroiData.KAIDAKA < 0) && (hiroiData.KAIDAKA.HasValue))
                    {
                        // A negative height, such as -5 typed in by hand, is stored as null rather
                        // than kept.
                        hiroiData.KAIDAKA = null;
                    }

                    // These four setters fill the JOIN_BUI_MOJI_* fields. The empty-join check and
                    // the frame-code branches further down read those fields, so the setters must
                    // run first; the bottom setter also receives toriData.
                    setKabeJoinInfoUe(hiroiData, item);
                    setKabeJoinInfoShita(toriData, hiroiData, item);
                    setKabeJoinInfoLR(KABE_JOIN.L, hiroiData, item);
                    setKabeJoinInfoLR(KABE_JOIN.R, hiroiData, item);

                    if ((hiroiData.JOIN_BUI_MOJI_UE == null) && (hiroiData.JOIN_BUI_MOJI_SHITA == null) && (hiroiData.JOIN_BUI_MOJI_HIDARI == null) && (hiroiData.JOIN_BUI_MOJI_MIGI == null))
                    {
                        // When no side received a join part, the bottom defaults to the HASHIRA
                        // code, so every wall detail row ends with at least one join.
                        hiroiData.JOIN_BUI_MOJI_SHITA = RcDBValueConstant.BUI_CD.HASHIRA.ToString();
                    }

                    // Face 1 takes the L side and face 2 takes the R side.
                    hiroiData.KATASHU_CD_MEN_1 = getKabeKatawakuShubetsuCd(KABE_MEN.L, item);
                    hiroiData.KATASHU_CD_MEN_2 = getKabeKatawakuShubetsuCd(KABE_MEN.R, item);

                    hiroiData.TATEKIN_KBN = this.zeroToNullToString(item.nVerDirect);

                    // nMainFix and cMainFix are read in pairs at indexes 0–7: top outer and inner,
                    // then bottom, left and right. Any shorter array throws an exception here, and
                    // that failure ends the whole call.
                    hiroiData.SHUKIN_TEI_KBN_UE_SOTO = this.zeroToNullToString(item.nMainFix[0]);
                    hiroiData.SHUKIN_TEI_LEN_UE_SOTO = this.emptyToNull(item.cMainFix[0]);
                    hiroiData.SHUKIN_TEI_KBN_UE_UCHI = this.zeroToNullToString(item.nMainFix[1]);
                    hiroiData.SHUKIN_TEI_LEN_UE_UCHI = this.emptyToNull(item.cMainFix[1]);

                    hiroiData.SHUKIN_TEI_KBN_SHITA_SOTO = this.zeroToNullToString(item.nMainFix[2]);
                    hiroiData.SHUKIN_TEI_LEN_SHITA_SOTO = this.emptyToNull(item.cMainFix[2]);
                    hiroiData.SHUKIN_TEI_KBN_SHITA_UCHI = this.zeroToNullToString(item.nMainFix[3]);
                    hiroiData.SHUKIN_TEI_LEN_SHITA_UCHI = this.emptyToNull(item.cMainFix[3]);

                    hiroiData.SHUKIN_TEI_KBN_HIDARI_SOTO = this.zeroToNullToString(item.nMainFix[4]);
                    hiroiData.SHUKIN_TEI_LEN_HIDARI_SOTO = this.emptyToNull(item.cMainFix[4]);
                    hiroiData.SHUKIN_TEI_KBN_HIDARI_UCHI = this.zeroToNullToString(item.nMainFix[5]);
                    hiroiData.SHUKIN_TEI_LEN_HIDARI_UCHI = this.emptyToNull(item.cMainFix[5]);

                    hiroiData.SHUKIN_TEI_KBN_MIGI_SOTO = this.zeroToNullToString(item.nMainFix[6]);
                    hiroiData.SHUKIN_TEI_LEN_MIGI_SOTO = this.emptyToNull(item.cMainFix[6]);
                    hiroiData.SHUKIN_TEI_KBN_MIGI_UCHI = this.zeroToNullToString(item.nMainFix[7]);
                    hiroiData.SHUKIN_TEI_LEN_MIGI_UCHI = this.emptyToNull(item.cMainFix[7]);

                    hiroiData.CORNER_KASHO = this.stringToInt(item.cRfCorner);
                    // Both calls receive hiroiData after the join setters have filled it.
                    hiroiData.YUKA_HOKYO_CALC_SHIJI_UE = getKabeYukaHokyoCalc(KABE_JOIN.U, hiroiData, item);
                    hiroiData.YUKA_HOKYO_CALC_SHIJI_SHITA = getKabeYukaHokyoCalc(KABE_JOIN.D, hiroiData, item);

                    hiroiData.SLIT_TTJIKU_HOKYO_KASHO = this.stringToInt(item.cRfSlit);
                    hiroiData.SLIT_YKJIKU_HOKYO_KASHO = this.stringToInt(item.cHorSlit);
                    // nSlitHo indexes are 0 left, 1 right and 2 bottom; the slit length and
                    // thickness arrays below use the same order.
                    hiroiData.SLIT_HOKYO_CALC_SHIJI_HIDARI = this.zeroToNullToString(item.nSlitHo[0]);
                    hiroiData.SLIT_HOKYO_CALC_SHIJI_MIGI = this.zeroToNullToString(item.nSlitHo[1]);
                    hiroiData.SLIT_HOKYO_CALC_SHIJI_SHITA = this.zeroToNullToString(item.nSlitHo[2]);

                    hiroiData.SLIT_AUTO_CALC_SHIJI_HIDARI = getKabeSlitAutoCalc(KABE_SLIT.L, item);
                    hiroiData.SLIT_LEN_HIDARI = this.stringToInt(item.cSlitLen[0]);
                    hiroiData.SLIT_ATSU_HIDARI = this.stringToInt(item.cSlitThick[0]);
                    hiroiData.SLIT_AUTO_CALC_SHIJI_MIGI = getKabeSlitAutoCalc(KABE_SLIT.R, item);
                    hiroiData.SLIT_LEN_MIGI = this.stringToInt(item.cSlitLen[1]);
                    hiroiData.SLIT_ATSU_MIGI = this.stringToInt(item.cSlitThick[1]);
                    hiroiData.SLIT_AUTO_CALC_SHIJI_SHITA = getKabeSlitAutoCalc(KABE_SLIT.D, item);
                    hiroiData.SLIT_LEN_SHITA = this.stringToInt(item.cSlitLen[2]);
                    hiroiData.SLIT_ATSU_SHITA = this.stringToInt(item.cSlitThick[2]);

                    // In cSlitProThick, index 0 pairs with the vertical (V) length and index 1
                    // with the horizontal (H) length.
                    hiroiData.KAIKO_MAWARI_SLIT_LEN_SUICHOKU = this.getKabeKaikoSlitLen(KABE_KAIKO_SLIT.V, item);
                    hiroiData.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU = this.stringToInt(item.cSlitProThick[0]);
                    hiroiData.KAIKO_MAWARI_SLIT_LEN_SUIHEI = this.getKabeKaikoSlitLen(KABE_KAIKO_SLIT.H, item);
                    hiroiData.KAIKO_MAWARI_SLIT_ATSU_SUIHEI = this.stringToInt(item.cSlitProThick[1]);

                    // The thickness getters run after the joins are set; only the top and bottom
                    // variant also receives toriData.
                    hiroiData.JOIN_MASHI_ATSU_UE = getKabeJoinMashiUchiUD(KABE_MASHI_UD.U, toriData, hiroiData, item);
                    hiroiData.JOIN_MASHI_ATSU_SHITA = getKabeJoinMashiUchiUD(KABE_MASHI_UD.D, toriData, hiroiData, item);
                    hiroiData.JOIN_MASHI_ATSU_HIDARI = getKabeJoinMashiUchiLR(KABE_MASHI_LR.L, hiroiData, item);
                    hiroiData.JOIN_MASHI_ATSU_MIGI = getKabeJoinMashiUchiLR(KABE_MASHI_LR.R, hiroiData, item);

                    // 溶接箇所数
                    hiroiData.YOSETSU_KASHO_TATE = this.stringToInt(item.cHVWelding[0]);
                    // Index 0 is the vertical count and index 1 the horizontal count.
                    hiroiData.YOSETSU_KASHO_YOKO = this.stringToInt(item.cHVWelding[1]);

                    // 接続部の躯体区分
                    hiroiData.JOIN_KUTAI_KBN_CD_UE = getKabeJoinKutaiKbn(KABE_JOIN_KUTAI.U, item);
                    hiroiData.JOIN_KUTAI_KBN_CD_HIDARI = getKabeJoinKutaiKbn(KABE_JOIN_KUTAI.L, item);
                    hiroiData.JOIN_KUTAI_KBN_CD_MIGI = getKabeJoinKutaiKbn(KABE_JOIN_KUTAI.R, item);

                    // 枠名区分（接続部)
                    // ユーザーが手入力したときはUINPUT→接続部OBJECTが生成されていない場合は「なし」にする処理が分かりづらいから整理して、1つの処理で判定できるようにした。
                    // 上
                    if (item.cInConFrmCode[0] == "999")
                    {
                        // The three side blocks follow the same order of precedence. An input code
                        // of "999" stores "0", and any other non-blank input code is stored as it
                        // stands. Otherwise the CAD code cConFrmCode is used only when that side
                        // has a join part. For example, blank input with JOIN_BUI_MOJI_UE null
                        // leaves the top code unset even if cConFrmCode[0] holds a value.
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_UE = "0";
                    }
                    else if (!String.IsNullOrWhiteSpace(item.cInConFrmCode[0]))
                    {
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_UE = item.cInConFrmCode[0];
                    }
                    else if(hiroiData.JOIN_BUI_MOJI_UE != null)
                    {
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_UE = emptyToNull(item.cConFrmCode[0]);
                    }

                    // 左
                    if (item.cInConFrmCode[1] == "999")
                    {
                        // Same rule as the top, using index 1 for the left side.
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_HIDARI = "0";
                    }
                    else if (!String.IsNullOrWhiteSpace(item.cInConFrmCode[1]))
                    {
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_HIDARI = item.cInConFrmCode[1];
                    }
                    else if (hiroiData.JOIN_BUI_MOJI_HIDARI != null)
                    {
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_HIDARI = emptyToNull(item.cConFrmCode[1]);
                    }

                    // 右
                    if (item.cInConFrmCode[2] == "999")
                    {
                        // Same rule, using index 2 for the right side.
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_MIGI = "0";
                    }
                    else if (!String.IsNullOrWhiteSpace(item.cInConFrmCode[2]))
                    {
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_MIGI = item.cInConFrmCode[2];
                    }
                    else if (hiroiData.JOIN_BUI_MOJI_MIGI != null)
                    {
                        hiroiData.JOIN_WAKU_SHUBETSU_CD_MIGI = emptyToNull(item.cConFrmCode[2]);
                    }


                    // A parsable typed value in cInputKousyo wins; otherwise the computed
                    // cCalcKousyo is parsed and passed through zeroToNull.
                    hiroiData.KOSHO_BUN_TAKASA = this.stringToInt(item.cInputKousyo) ?? this.zeroToNull(this.stringToInt(item.cCalcKousyo));

                    hiroiData.SLIT_NAIGAI_SHIJI = this.zeroToNullToString(item.nSlitNaibu);

                    hiroiData.ID = zeroToNull(item.lID);

                    // The detail row is added before the openings, because those refer to it
                    // through the current hiroiCnt.
                    RegistData.KabeHiroi.Add(hiroiData);

                    // One Tategu row is created for each entry in COpen; a wall with no openings
                    // adds none.
                    foreach (var item2 in item.COpen)
                    {
                        UdtKabeTategu tateguData = new UdtKabeTategu();
                        tateguData.UPDATE_CD = "I";
                        tateguData.TORI_KEY = this.Sansho.KabeKeyMax.KEY;
                        // Uses hiroiCnt without incrementing, so every opening points at the
                        // wall's detail row added just above.
                        tateguData.HIROI_KEY = hiroiCnt;
                        tateguData.KABE_TATEGU_KAIKO_KEY = ++tategukaikoCnt;

                        tateguData.HYOJI_JUN = tategukaikoCnt;

                        tateguData.INPUT_KBN = this.Sansho.InputKbn;

                        // A mark equal to the literal "開口" leaves TATEGU_KIGO unset, which routes
                        // the row to the size branch below.
                        if (item2.cMark != "開口")
                        {
                            tateguData.TATEGU_KIGO = this.emptyToNull(item2.cMark);
                        }
                        tateguData.TATEGU_ICHI_TYPE = (int)item2.nOpenType;

                        tateguData.TATEGU_KASHO = this.stringToInt(item2.cWlOpNum);

                        // The width and height come from nOpenSize (index 0 width, index 1 height)
                        // only when no symbol was stored.
                        if (tateguData.TATEGU_KIGO == null)
                        {
                            tateguData.KAIKO_HABA = item2.nOpenSize[0];
                            tateguData.KAIKO_TAKASA = item2.nOpenSize[1];
                        }

                        // Index 0 feeds wire set 1 and index 1 feeds wire set 2.
                        tateguData.WIRE_CD_1 = this.emptyToNull(item2.cMshType[0]);
                        tateguData.WIRE_KASHO_1 = this.stringToInt(item2.cMshNum[0]);

                        tateguData.WIRE_CD_2 = this.emptyToNull(item2.cMshType[1]);
                        tateguData.WIRE_KASHO_2 = this.stringToInt(item2.cMshNum[1]);

                        tateguData.YOSETSU_KASHO_TATE = this.stringToInt(item2.cWelding[0]);
                        tateguData.YOSETSU_KASHO_YOKO = this.stringToInt(item2.cWelding[1]);

                        RegistData.KabeTategu.Add(tateguData);
                    }

                    // Additional rows from createKabeMashiuchi are produced only when
                    // target.InZatsu is true, and only after the wall's own rows.
                    if (this.target.InZatsu)
                    {
                        createKabeMashiuchi(toriData, hiroiData, item);
                    }

                }

            }
            catch (Exception ex)
            {
                // An exception skips the remaining walls. Rows already added and key counters
                // already incremented are not rolled back.
                EMessageList.Add(String.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_CREATE_KABE, ex.Message));
                isResult = false;
            }

            return isResult;

        }

        /// <summary>
        /// 階段拾いデータ作成
        /// </summary>
        /// <returns></returns>
        private bool createKaidanHiroi()
        {
            // Only the catch block turns this to false.
            bool isResult = true;

            try
            {
                // 拾い基本枝番
                int hiroiCnt = 0;

                // Each stair item yields one header and at least one detail row.
                foreach (var item in cadKaidan)
                {
                    // 階段基本
                    UdtKaidanToriInfo toriData = new UdtKaidanToriInfo();
                    toriData.UPDATE_CD = "I";
                    // Pre-increments the shared stair counters; the detail rows below read KEY
                    // without incrementing.
                    toriData.TORI_KEY = ++(this.Sansho.KaidanKeyMax.KEY);
                    toriData.HYOJI_JUN = ++(this.Sansho.KaidanKeyMax.HYOJI_JUN);
                    toriData.INPUT_KBN = this.Sansho.InputKbn;
                    // 躯体区分
                    toriData.KUTAI_KBN_CD = this.convertKutaiKbn(this.stringToInt(item.cKutaiID) ?? 1, null);
                    // 符号
                    toriData.KIGO = this.emptyToNull(item.cSpMark);
                    // 形状階
                    toriData.KAI_CD_S = this.emptyToNull(item.cVfloor);

                    // スペースは残しておく
                    toriData.TORI_NM = emptyToNull(item.cXname + " " + item.cYname);

                    // The header is registered before any of its detail rows.
                    RegistData.KaidanTori.Add(toriData);


                    // 量を取り込むために、接続指示が0以外の場合を抜き出す。
                    // DAN テーブルはStepCon(接続指示 start)
                    List<DAN_SLAB> danData = new List<DAN_SLAB>();

                    // DANTweakLIST テーブル（量調整のための DAN)
                    List<ODORIBA_SLAB> odoribaData = new List<ODORIBA_SLAB>();

                    // The loop runs over nStConTyp's length, and every other parallel array is
                    // read at the same index, so each must be at least as long. Each index builds
                    // one DAN_SLAB and one ODORIBA_SLAB, and each is kept only when its own
                    // isCaltarget() returns true. The two lists are filtered independently, so
                    // their positions can drift apart.
                    for (int i = 0; i < item.nStConTyp.Count(); i++)
                    {
                        // sk_dan
                        // DAN テーブル

                        DAN_SLAB dan2 = new DAN_SLAB();
                        dan2.接続指示 = item.nStConTyp[i];
                        dan2.水平長さ = item.cStHLength[i];
                        dan2.高さ = item.cStHight[i];
                        dan2.巾 = item.cStWidth[i];
                        dan2.個所 = item.cStPartNum[i];
                        dan2.壁厚左 = item.cStWallL[i];
                        dan2.壁厚右 = item.cStWallR[i];
                        dan2.段数 = item.cStStepNum[i];

                        // A step entry that isCaltarget rejects is dropped and does not occupy a
                        // row.
                        if (dan2.isCaltarget())
                        {
                            danData.Add(dan2);
                        }

                        // sk_danTweak
                        // DANTweakLIST

                        ODORIBA_SLAB odoriba = new ODORIBA_SLAB();
                        odoriba.短辺接続 = item.nLshortTyp[i];
                        odoriba.短辺長さ = item.cLshort[i];
                        odoriba.長辺接続 = item.nLlongTyp[i];
                        odoriba.長辺長さ = item.cLlong[i];
                        odoriba.止型枠長さ = item.cLfrmLeng[i];
                        odoriba.個所 = item.cLpartNum[i];

                        // The landing entry is filtered on its own, regardless of whether the step
                        // entry at this index was kept.
                        if (odoriba.isCaltarget())
                        {
                            odoribaData.Add(odoriba);
                        }

                    }


                    // dan個数
                    int kaisuu = 0;

                    // danとdanTweakを紐付けて表示させるために、個数が多いほうで繰り返し。
                    if (danData.Count > odoribaData.Count)
                    {
                        // kaisuu is the larger count. For example, 3 kept steps and 1 kept landing
                        // give 3 rows: row 1 carries step 0 and landing 0, while rows 2 and 3
                        // carry only steps.
                        kaisuu = danData.Count;
                    }
                    else
                    {
                        kaisuu = odoribaData.Count;
                    }

                    // 拾い基本
                    UdtKaidanHiroi hiroiData = new UdtKaidanHiroi();
                    // The first detail row is built before the loop. Only this row carries
                    // item.lID; rows created inside the loop leave ID unset.
                    hiroiData.UPDATE_CD = "I";
                    hiroiData.TORI_KEY = this.Sansho.KaidanKeyMax.KEY;
                    // hiroiCnt continues across all stairs in this call.
                    hiroiData.HIROI_KEY = ++hiroiCnt;
                    hiroiData.HYOJI_JUN = hiroiCnt;
                    hiroiData.INPUT_KBN = this.Sansho.InputKbn;
                    hiroiData.ID = zeroToNull(item.lID);

                    // 個数分くりかえす
                    for (int i = 1; i <= kaisuu; i++)
                    {
                        // The first pass reuses the prebuilt row. Later passes find null (set at
                        // the end of each pass) and build a new row with the next HIROI_KEY.
                        if (hiroiData == null)
                        {
                            hiroiData = new UdtKaidanHiroi();
                            hiroiData.UPDATE_CD = "I";
                            hiroiData.TORI_KEY = this.Sansho.KaidanKeyMax.KEY;
                            hiroiData.HIROI_KEY = ++hiroiCnt;
                            hiroiData.HYOJI_JUN = hiroiCnt;
                            hiroiData.INPUT_KBN = this.Sansho.InputKbn;
                        }

                        if (danData.Count >= i)
                        {
                            // A connection value of 0 leaves JOIN_KBN unset instead of storing
                            // "0".
                            if (danData[i - 1].接続指示 != 0)
                            {
                                hiroiData.JOIN_KBN = danData[i - 1].接続指示.ToString();
                            }
                            hiroiData.DAN_LEN = this.stringToInt(danData[i - 1].水平長さ);
                            hiroiData.DAN_TAKASA = this.stringToInt(danData[i - 1].高さ);
                            hiroiData.DAN_HABA = this.stringToInt(danData[i - 1].巾);
                            hiroiData.DAN_KABE_ATSU_HIDARI = this.stringToInt(danData[i - 1].壁厚左);
                            hiroiData.DAN_KABE_ATSU_MIGI = this.stringToInt(danData[i - 1].壁厚右);
                            hiroiData.DAN_DANSU = this.stringToInt(danData[i - 1].段数);
                            hiroiData.DAN_KASHO = this.stringToInt(danData[i - 1].個所);
                        }
                        // Landing values fill the same row as the step at position i, when one
                        // exists.
                        if (odoribaData.Count >= i)
                        {
                            // As with steps, a connection value of 0 leaves the field unset; the
                            // long-side connection below follows the same rule.
                            if (odoribaData[i - 1].短辺接続 != 0)
                            {
                                hiroiData.ODORI_TANPEN_JOIN_KBN = odoribaData[i - 1].短辺接続.ToString();
                            }
                            hiroiData.ODORI_TANPEN_LEN = this.stringToInt(odoribaData[i - 1].短辺長さ);
                            if (odoribaData[i - 1].長辺接続 != 0)
                            {
                                hiroiData.ODORI_CHOHEN_JOIN_KBN = odoribaData[i - 1].長辺接続.ToString();
                            }
                            hiroiData.ODORI_CHOHEN_LEN = this.stringToInt(odoribaData[i - 1].長辺長さ);
                            hiroiData.ODORI_TOME_LEN = this.stringToInt(odoribaData[i - 1].止型枠長さ);
                            hiroiData.ODORI_KASHO = this.stringToInt(odoribaData[i - 1].個所);
                        }

                        RegistData.KaidanHiroi.Add(hiroiData);
                        // Nulling the row tells the next pass to create a new one, and tells the
                        // check after the loop that this row is already registered.
                        hiroiData = null; // 再度拾い基本を生成

                    }

                    // danもdanTweakも入力しない場合の1行目
                    if (hiroiData != null)
                    {
                        // When both lists are empty, kaisuu is 0 and the loop never runs, so the
                        // prebuilt row is added on its own here.
                        RegistData.KaidanHiroi.Add(hiroiData);
                    }


                }

            }
            catch (Exception ex)
            {
                // An exception skips the remaining stairs; rows already added stay in RegistData.
                EMessageList.Add(String.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_CREATE_KAIDAN, ex.Message));
                isResult = false;
            }

            return isResult;

        }

        /// <summary>
        /// パラペット拾いデータ作成
        /// </summary>
        /// <returns></returns>
        private bool createParapetHiroi()
        {
            // Only the catch block turns this to false.
            bool isResult = true;

            try
            {
                // 拾い基本枝番
                int hiroiCnt = 0;

                // パラペットの取込種類分ループ
                foreach (var item in cadParapet)
                {
                    // パラペット基本情報
                    UdtParapetToriInfo toriData = new UdtParapetToriInfo();

                    toriData.UPDATE_CD = "I";

                    // Pre-increments the shared parapet counters; the detail row reads KEY without
                    // incrementing.
                    toriData.TORI_KEY = ++(this.Sansho.ParapetKeyMax.KEY);
                    toriData.HYOJI_JUN = ++(this.Sansho.ParapetKeyMax.HYOJI_JUN);
                    toriData.INPUT_KBN = this.Sansho.InputKbn;

                    toriData.KUTAI_KBN_CD = this.convertKutaiKbn(this.stringToInt(item.cKutaiID) ?? 1, null);

                    toriData.KIGO = this.emptyToNull(item.cSpMark);
                    toriData.KAI_CD_S = this.emptyToNull(item.cVfloor);

                    // スペースは残しておく
                    toriData.TORI_NM = emptyToNull(item.cXname + " " + item.cYname);

                    // 集計階コード
                    toriData.SHUKEI_KAI_CD = getShukeiKaiNomal(toriData.KAI_CD_S, item.cSumFlr);

                    // The header is added before its single detail row.
                    RegistData.ParapetTori.Add(toriData);

                    //パラペット拾いデータ作成(1件につき1行)
                    UdtParapetHiroi hiroiData = new UdtParapetHiroi();
                    // Exactly one detail row is produced per parapet item; hiroiCnt numbers them
                    // across the whole call.
                    hiroiData.UPDATE_CD = "I";
                    hiroiData.TORI_KEY = this.Sansho.ParapetKeyMax.KEY;
                    hiroiData.HIROI_KEY = ++hiroiCnt;
                    hiroiData.HYOJI_JUN = hiroiCnt;
                    hiroiData.INPUT_KBN = this.Sansho.InputKbn;

                    // nLength passes through zeroToNull before being stored.
                    hiroiData.SPAN = zeroToNull(item.nLength);

                    // 入力符号優先　input→calcの順で見る。
                    hiroiData.JOIN_KIGO_HIDARI = emptyToNull(item.cInputConSpMark[0]) ?? emptyToNull(item.cConSpMark[0]);
                    // Same precedence as the left side, using index 1 for the right: the typed
                    // symbol first, then the CAD symbol.
                    hiroiData.JOIN_KIGO_MIGI = emptyToNull(item.cInputConSpMark[1]) ?? emptyToNull(item.cConSpMark[1]);

                    hiroiData.CORNER_KASHO = this.stringToInt(item.cRfCorner);
                    hiroiData.AGO_TOME_KASHO = this.stringToInt(item.cFrmJawStp);
                    hiroiData.TAKASA = this.stringToInt(item.cH);

                    // Face 1 takes the L side and face 2 takes the R side.
                    hiroiData.KATASHU_CD_MEN_1 = getParaKatawakuShubetsuCd(PARA_MEN.L, item);
                    hiroiData.KATASHU_CD_MEN_2 = getParaKatawakuShubetsuCd(PARA_MEN.R, item);

                    // lID passes through zeroToNull, as in the wall and stair rows.
                    hiroiData.ID = zeroToNull(item.lID);

                    RegistData.ParapetHiroi.Add(hiroiData);
                }
            }
            catch (Exception ex)
            {
                // An exception skips the remaining parapets; rows already added stay in
                // RegistData.
                EMessageList.Add(String.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_CREATE_PARAPET, ex.Message));
                isResult = false;
            }
            return isResult;
        }  
    }
}
