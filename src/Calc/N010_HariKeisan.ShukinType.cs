/*
 * Works out the main reinforcing bars of a beam: how many bars run in each layer pattern, and the
 * records written for each pattern. setCalTetsuShukinTypeProc takes five bar counts and strips
 * them off one batch at a time, each batch being the smallest count still running.
 * getCalTetsuShukinTypeCheck turns the rows that still carry bars into a numbered pattern.
 * setCalTetsuShukinDataSb then builds the bar record for each pattern, with its anchorage and
 * joints. It fills the shared sCal2 fields before the length, anchorage and joint helpers read
 * them. getCalCuplerLen reads a coupler length for a bar diameter from the calculation settings.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 配筋計算
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        //==============================================================================
        /// <summary>
        /// カプラー全長を取得します
        /// </summary>
        /// <param name="iKei">径</param>
        /// <returns>カプラー全長</returns>
        //==============================================================================
        private decimal getCalCuplerLen(int iKei)
        {
            // Starts at -1, so a diameter the selected table has no case for returns -1. A
            // diameter with a case whose setting is null returns 0.
            decimal dCuplerLen = -1;

            // 国際的基準対応フラグ=True の場合
            if (bukenGaiyo.KOKUSAI_TEKIN_FLG ?? false)
            {
                // International table. Several diameters, such as 7, 11 and 23, have an empty case
                // and so keep -1, while 57 exists only here.
                switch (iKei)
                {
                    case 6: dCuplerLen = keisanJoken.T_6_COUPLER_LEN ?? 0; break;
                    case 7: break;
                    case 8: dCuplerLen = keisanJoken.T_8_COUPLER_LEN ?? 0; break;
                    case 9: dCuplerLen = keisanJoken.T_9_COUPLER_LEN ?? 0; break;
                    case 10: dCuplerLen = keisanJoken.T_10_COUPLER_LEN ?? 0; break;
                    case 11: break;
                    case 12: dCuplerLen = keisanJoken.T_12_COUPLER_LEN ?? 0; break;
                    case 13: dCuplerLen = keisanJoken.T_13_COUPLER_LEN ?? 0; break;
                    case 14: dCuplerLen = keisanJoken.T_14_COUPLER_LEN ?? 0; break;
                    case 15: break;
                    case 16: dCuplerLen = keisanJoken.T_16_COUPLER_LEN ?? 0; break;
                    case 17: break;
                    case 18: dCuplerLen = keisanJoken.T_18_COUPLER_LEN ?? 0; break;
                    case 19: dCuplerLen = keisanJoken.T_19_COUPLER_LEN ?? 0; break;
                    case 20: dCuplerLen = keisanJoken.T_20_COUPLER_LEN ?? 0; break;
                    case 21: break;
                    case 22: dCuplerLen = keisanJoken.T_22_COUPLER_LEN ?? 0; break;
                    case 23: break;
                    case 24: break;
                    case 25: dCuplerLen = keisanJoken.T_25_COUPLER_LEN ?? 0; break;
                    case 26: break;
                    case 27: break;
                    case 28: dCuplerLen = keisanJoken.T_28_COUPLER_LEN ?? 0; break;
                    case 29: dCuplerLen = keisanJoken.T_29_COUPLER_LEN ?? 0; break;
                    case 30: dCuplerLen = keisanJoken.T_30_COUPLER_LEN ?? 0; break;
                    case 31: break;
                    case 32: dCuplerLen = keisanJoken.T_32_COUPLER_LEN ?? 0; break;
                    case 33: break;
                    case 34: break;
                    case 35: dCuplerLen = keisanJoken.T_35_COUPLER_LEN ?? 0; break;
                    case 36: dCuplerLen = keisanJoken.T_36_COUPLER_LEN ?? 0; break;
                    case 37: break;
                    case 38: dCuplerLen = keisanJoken.T_38_COUPLER_LEN ?? 0; break;
                    case 39: break;
                    case 40: dCuplerLen = keisanJoken.T_40_COUPLER_LEN ?? 0; break;
                    case 41: dCuplerLen = keisanJoken.T_41_COUPLER_LEN ?? 0; break;
                    case 42: break;
                    case 43: dCuplerLen = keisanJoken.T_43_COUPLER_LEN ?? 0; break;
                    case 44: break;
                    case 45: break;
                    case 46: break;
                    case 47: break;
                    case 48: break;
                    case 49: break;
                    case 50: dCuplerLen = keisanJoken.T_50_COUPLER_LEN ?? 0; break;
                    case 51: dCuplerLen = keisanJoken.T_51_COUPLER_LEN ?? 0; break;
                    case 57: dCuplerLen = keisanJoken.T_57_COUPLER_LEN ?? 0; break;
                }
                // Returns here so the international flag never falls through to the D_ table
                // below.
                return dCuplerLen;
            }

            // Standard table, used when the international flag is false or null; it has fifteen
            // diameters, from 6 to 51.
            switch (iKei)
            {
                case 6: dCuplerLen = keisanJoken.D_6_COUPLER_LEN ?? 0; break;
                case 9: dCuplerLen = keisanJoken.D_9_COUPLER_LEN ?? 0; break;
                case 10: dCuplerLen = keisanJoken.D_10_COUPLER_LEN ?? 0; break;
                case 13: dCuplerLen = keisanJoken.D_13_COUPLER_LEN ?? 0; break;
                case 16: dCuplerLen = keisanJoken.D_16_COUPLER_LEN ?? 0; break;
                case 19: dCuplerLen = keisanJoken.D_19_COUPLER_LEN ?? 0; break;
                case 22: dCuplerLen = keisanJoken.D_22_COUPLER_LEN ?? 0; break;
                case 25: dCuplerLen = keisanJoken.D_25_COUPLER_LEN ?? 0; break;
                case 28: dCuplerLen = keisanJoken.D_28_COUPLER_LEN ?? 0; break;
                case 29: dCuplerLen = keisanJoken.D_29_COUPLER_LEN ?? 0; break;
                case 32: dCuplerLen = keisanJoken.D_32_COUPLER_LEN ?? 0; break;
                case 35: dCuplerLen = keisanJoken.D_35_COUPLER_LEN ?? 0; break;
                case 38: dCuplerLen = keisanJoken.D_38_COUPLER_LEN ?? 0; break;
                case 41: dCuplerLen = keisanJoken.D_41_COUPLER_LEN ?? 0; break;
                case 51: dCuplerLen = keisanJoken.D_51_COUPLER_LEN ?? 0; break;
            }

            // For example, iKei 22 returns D_22_COUPLER_LEN (0 if null), and iKei 20 matches no
            // case and returns -1.
            return dCuplerLen;
        }

        //==============================================================================
        /// <summary>
        /// 鉄筋手順書用データを設定を行います
        /// </summary>
        /// <param name="sZai">材コード</param>
        /// <param name="iKei">径</param>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iTA">鉄筋A～E</param>
        /// <param name="iTB">鉄筋A～E</param>
        /// <param name="iTC">鉄筋A～E</param>
        /// <param name="iTD">鉄筋A～E</param>
        /// <param name="iTE">鉄筋A～E</param>
        //==============================================================================
        private void setCalTetsuShukinTypeProc(string sZai, int iKei,
                                                eDAN_KBN eDanKbn,
                                                int iTA, int iTB, int iTC, int iTD, int iTE)
        {
            // One flag per row A–E. A flag stays 1 while that row still carries bars in the batch
            // being cut. Once chkCalTetsuflgData clears a flag to 0, it stays 0.
            int iTflgA = 1;
            int iTflgB = 1;
            int iTflgC = 1;
            int iTflgD = 1;
            int iTflgE = 1;

            // Row A is only counted while row B has bars, and row E only while row D has bars (the
            // same rule is applied again after each batch).
            if (iTB == 0)
            {
                iTA = 0;
            }

            if (iTD == 0)
            {
                iTE = 0;
            }

            // Each pass removes one batch of iHon bars from every row, until rows B, C and D are
            // used up. Example: A=2, B=4, C=4, D=0, E=3. E is zeroed first, because D is 0. The
            // first pass gives iHon 2 and flags A,B,C = 11100, which is type 11. The second pass
            // gives iHon 2 and flags B,C = 1100, which is type 7, and then the loop ends.
            while ((iTB != 0) || (iTC != 0) || (iTD != 0))
            {
                // 99 is the starting bound for the minimum. Row A replaces it unconditionally
                // whenever A is positive, while the other rows replace it only when smaller.
                int iHon = 99;
                int iTg1Msb;

                // iHon becomes the smallest positive count among the five rows, and is the bar
                // count of this batch.
                if (iTA > 0) iHon = iTA;
                if ((iTB > 0) && (iTB < iHon)) iHon = iTB;
                if ((iTC > 0) && (iTC < iHon)) iHon = iTC;
                if ((iTD > 0) && (iTD < iHon)) iHon = iTD;
                if ((iTE > 0) && (iTE < iHon)) iHon = iTE;

                // Rows that had exactly iHon bars drop to 0 and keep their flag for this batch.
                // Rows that were already 0 go negative.
                iTA = iTA - iHon;
                iTB = iTB - iHon;
                iTC = iTC - iHon;
                iTD = iTD - iHon;
                iTE = iTE - iHon;

                // Negative rows lose their flag and are reset to 0. So a row's flag is 1 in a
                // batch only if it still had at least iHon bars.
                chkCalTetsuflgData(ref iTA, ref iTflgA);
                chkCalTetsuflgData(ref iTB, ref iTflgB);
                chkCalTetsuflgData(ref iTC, ref iTflgC);
                chkCalTetsuflgData(ref iTD, ref iTflgD);
                chkCalTetsuflgData(ref iTE, ref iTflgE);

                // The pattern number comes from the five flags as they stand after this batch; 0
                // means the pattern has no type.
                iTg1Msb = getCalTetsuShukinTypeCheck(iTflgA, iTflgB, iTflgC, iTflgD, iTflgE);

                // This has to happen after the type is taken, so that row A still counts in the
                // batch where B runs out.
                if (iTB == 0)
                {
                    iTA = 0;
                }

                if (iTD == 0)
                {
                    iTE = 0;
                }

                // 主筋配筋図用データを作成
                if (iTg1Msb > 0)
                {
                    // Batches whose pattern has no type write nothing, but the loop still goes on
                    // to the next batch.
                    setCalTetsuShukinDataSb(sZai, iKei, eDanKbn, iHon, iTg1Msb);
                }
            }
        }

        //==============================================================================
        /// <summary>
        /// 鉄筋の存在地の上限チェックを行います
        /// </summary>
        /// <param name="iT">鉄筋A～E</param>
        /// <param name="ifg">鉄筋のフラグ</param>
        //==============================================================================
        private void chkCalTetsuflgData(ref int iT, ref int ifg)
        {
            // A live row that was driven below zero has no bars left, so it is cleared. A row that
            // is exactly 0 stays live for one more pass.
            if (ifg == 1)
            {
                if (iT < 0)
                {
                    ifg = 0;
                    iT = 0;
                }
            }
            else
            {
                // A row whose flag is already 0 is held at 0, so later subtractions cannot bring
                // it back.
                ifg = 0;
                iT = 0;
            }
        }

        //==============================================================================
        /// <summary>
        /// 主筋配筋図のタイプを取得します
        /// </summary>
        /// <param name="ifgA">鉄筋のフラグ</param>
        /// <param name="ifgB">鉄筋のフラグ</param>
        /// <param name="ifgC">鉄筋のフラグ</param>
        /// <param name="ifgD">鉄筋のフラグ</param>
        /// <param name="ifgE">鉄筋のフラグ</param>
        //==============================================================================
        private int getCalTetsuShukinTypeCheck(int ifgA, int ifgB, int ifgC, int ifgD, int ifgE)
        {
            // Packs the flags into decimal digits, with A in the ten-thousands and E in the units.
            // For example, A=1, B=1, C=1, D=0, E=0 gives 11100.
            long lData = ifgE + ifgD * 10 + ifgC * 100 + ifgB * 1000 + ifgA * 10000;
            int g = 0;

            // The first table is used when neither HIDARI_KBN nor MIGI_KBN is "F"; otherwise the
            // second, smaller table is used.
            if ((H.HIDARI_KBN != "F") && (H.MIGI_KBN != "F"))
            {
                // Patterns 11011, 11010, 1011 and 1010 (types 14–17) have row C empty while both
                // outer sides have bars.
                switch (lData)
                {
                    case 10:
                        g = 6;
                        break;

                    case 11:
                        g = 10;
                        break;

                    case 100:
                        g = 13;
                        break;

                    case 110:
                        g = 8;
                        break;

                    case 111:
                        g = 12;
                        break;

                    case 1000:
                        g = 5;
                        break;

                    case 1010:
                        g = 17;
                        break;

                    case 1011:
                        g = 16;
                        break;

                    case 1100:
                        g = 7;
                        break;

                    case 1110:
                        g = 1;
                        break;

                    case 1111:
                        g = 3;
                        break;

                    case 11000:
                        g = 9;
                        break;

                    case 11010:
                        g = 15;
                        break;

                    case 11011:
                        g = 14;
                        break;

                    case 11100:
                        g = 11;
                        break;

                    case 11110:
                        g = 2;
                        break;

                    case 11111:
                        g = 4;
                        break;
                }
            }
            else
            {
                // This table has no entries for 100 or for the split patterns, so those return 0
                // here and produce no record.
                switch (lData)
                {
                    case 10:
                        g = 36;
                        break;

                    case 11:
                        g = 38;
                        break;

                    case 110:
                        g = 32;
                        break;

                    case 111:
                        g = 34;
                        break;

                    case 1000:
                        g = 35;
                        break;

                    case 1100:
                        g = 31;
                        break;

                    case 11000:
                        g = 37;
                        break;

                    case 11100:
                        g = 33;
                        break;
                }
            }

            // Any flag combination missing from the selected table returns 0.
            return g;
        }

        //==============================================================================
        /// <summary>
        /// 主筋配筋図用データを設定を行います
        /// </summary>
        /// <param name="sZai">材コード</param>
        /// <param name="iKei">径</param>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="iHon">本数</param>
        /// <param name="iType">主筋配筋図のタイプ</param>
        //==============================================================================
        private void setCalTetsuShukinDataSb(string sZai, int iKei, eDAN_KBN eDanKbn, int iHon, int iType)
        {
            // Anchorage lengths for the two ends. The array is passed by ref to
            // getCalTetsuShukinTeiL/R and later handed to setCalTeiPlateData; a non-zero sum
            // selects the plate branch below.
            int[] iTeiLen = new int[2] { 0, 0 };
            int iFlg, iShiyoFlg, iTugiteKbn = 0;
            typeTetsuInfo tetsuInfo;
            UdtKeisan udtTetsuInfo;
            bool bolTeiPlateFlg = false;

            //基本情報より対象重ね係数を取得
            sCal2.dPlusA = getCalShukinStartHariHidariA(eDanKbn, iType);
            // The start and end factors are stored first because the column plate widths just
            // below are derived from them.
            sCal2.dPlusB = getCalShukinEndHariMigiB(eDanKbn, iType);
            // Sets the anchorage data for this material and diameter before the anchorage lengths
            // are calculated inside the loop.
            setCalTetsuInitTeiData(sCal2.sConKyodoCd, sZai, iKei);

            //↑柱幅プレートの取得
            sCal2.dHidariHashiraPlate = getCalTetsuShukinHidariHashiraWidth(sCal2.dPlusA);
            // Stored in sCal2 so the length and anchorage helpers called in the loop can read
            // them.
            sCal2.dMigiHashiraPlate = getCalTetsuShukinMigiHashiraWidth(sCal2.dPlusB);

            // The extra lengths for the top and bottom anchorage are worked out from the formula
            // codes in L, for this diameter.
            sCal2.dShukinTeiUwaYochoPlus = getCalTetsuYochoTeiPlusLen(L.SHUKIN_UWA_TEI_YOT_LEN_SHIKI, iKei);
            sCal2.dShukinTeiShitaYochoPlus = getCalTetsuYochoTeiPlusLen(L.SHUKIN_SHITA_TEI_YOT_LEN_SHIKI, iKei);

            //材料コードよりPC鋼材か判別
            sCal2.sTekinKbn = GetTekinKbn(sZai);

            // Types 14–17 have an empty centre row, so their left and right bars are written as
            // two separate records (iFlg 1 and 2). Every other type writes one record.
            switch (iType)
            {
                case 14:
                case 15:
                case 16:
                case 17:
                    iShiyoFlg = 2;			// 左右の主筋
                    break;

                default:
                    iShiyoFlg = 1;			// 左右空白はは左側
                    break;
            }

            // Each pass builds, registers and adds joints for one record. iFlg tells the name,
            // length and anchorage helpers which side is meant.
            for (iFlg = 1; iFlg <= iShiyoFlg; iFlg++)
            {
                // グローバル変数の初期化
                sCal2.sPCTeichakuL = "0";
                // The PC anchorage codes are reset to "0" on each pass. They are read after the
                // record is built, by chkCalPcTugite and by the PC total at the end of the loop.
                sCal2.sPCTeichakuR = "0";

                // PC鋼材の場合 鉄筋種別区分
                setShukinPCKbn(L.HARI_SHUBETSU_KBN, eDanKbn);

                // The extra length is reset before the length and anchorage helpers of this pass
                // run.
                sCal2.dYocho = 0;

                //表示準備
                udtTetsuInfo = getHariKeisanRrecord();

                // The name depends on the type, the layer, the left and right counts in sCal, and
                // the side.
                udtTetsuInfo.TEKIN_NM = getCalShukinName(iType, eDanKbn, sCal.iHidariTnb, sCal.iMigiTnb, iFlg);
                udtTetsuInfo.TEKIN_TYPE = 0;
                udtTetsuInfo.ZAI_CD = sZai;
                udtTetsuInfo.TEKIN_KEI = iKei;

                // 主筋長さを計算
                udtTetsuInfo.TEKIN_LEN = getCalShukinTekinLen(iType, eDanKbn, iFlg);

                // Left and right anchorage are added into TEI_LEN. Both calls also receive iTeiLen
                // by ref.
                udtTetsuInfo.HIDARI_TEI_LEN = getCalTetsuShukinTeiL(iType, eDanKbn, ref iTeiLen, sZai, iKei, iHon, iFlg);		/* 定着長さ（左）*/
                udtTetsuInfo.MIGI_TEI_LEN = getCalTetsuShukinTeiR(iType, eDanKbn, ref iTeiLen, sZai, iKei, iHon, iFlg);		/* 定着長さ（右）*/
                // TEI_LEN is the sum of the left and right anchorage.
                udtTetsuInfo.TEI_LEN = udtTetsuInfo.HIDARI_TEI_LEN + udtTetsuInfo.MIGI_TEI_LEN;

                udtTetsuInfo.TEKIN_HON = iHon;              /* 本数 */

                // Applies the cutoff data to the record before the joint positions are calculated
                // from its length.
                setCalCutoffMain(iType, eDanKbn, ref udtTetsuInfo, iFlg);

                // The joint count is worked out from the bar length and total anchorage.
                // iTugiteKbn is returned by ref and chooses the joint data added further down.
                udtTetsuInfo.TGT_KASHO = getCalShukinTgtKasho(iType, eDanKbn, iKei, udtTetsuInfo.TEKIN_LEN ?? 0, udtTetsuInfo.TEI_LEN ?? 0, ref iTugiteKbn);
                udtTetsuInfo.TGT_LEN = getCalShukinTgtLen(eDanKbn, udtTetsuInfo.TGT_KASHO, sZai, iKei);
                udtTetsuInfo.TEKIN_KASHO = H.HARI_SU;
                udtTetsuInfo.PC_KBN_CD = sCal2.sPc;
                udtTetsuInfo.PC_KBN_CD_SUB = sCal2.sPcsb;
                udtTetsuInfo.MEMO = "主筋＝" + iType.ToString();

                setCopyTetsuData(out tetsuInfo, udtTetsuInfo);

                // A non-zero anchorage sum sends the record through the plate handling; otherwise
                // it is registered unchanged.
                if (iTeiLen[0] + iTeiLen[1] != 0)
                {
                    bolTeiPlateFlg = false;

                    // The bar is split into three pieces only when a joint kind is set, both
                    // settings flags are true, the type is 1, 2 or 3, and chkTgtKasho finds
                    // joints.
                    if ((iTugiteKbn > 0)
                        && (keisanJoken.TEI_PLATE_ZAI_CHIKAN_FLG ?? false)
                        && (keisanJoken.HARI_TAN_OKIKAE_FLG ?? false)
                        && ((iType == 1) || (iType == 2) || (iType == 3))
                        && ((chkTgtKasho(iType, tetsuInfo)) > 0))
                    {
                        string sTmpCutA = "", sTmpCutB = "";
                        string sTmpFlashKbn = "";

                        decimal ShortLen = 0;
                        decimal ShortLen_Half = 0;
                        decimal LongLen = 0;

                        // The cutoff codes are always read with 13, whatever the actual type.
                        // calCutOff then derives the short, half and long piece lengths from them.
                        getCalCutoffCheck(13, eDanKbn, ref sTmpCutA, ref sTmpCutB, ref sTmpFlashKbn);
                        calCutOff(iType, sTmpCutA, sTmpCutB, ref ShortLen, ref ShortLen_Half, ref LongLen);

                        //左側用
                        UdtKeisan shukinHari = getHariKeisanRrecord();
                        //中央用
                        UdtKeisan shushaHari1 = getHariKeisanRrecord();
                        //右側用
                        UdtKeisan shushaHari2 = getHariKeisanRrecord();


                        //左側用
                        shukinHari.TEKIN_NM = getTekinName(sCal2.iTekinNameID + 20);
                        // The left piece carries only the left anchorage, and its length is
                        // ShortLen.
                        shukinHari.TEKIN_TYPE = 3;
                        shukinHari.ZAI_CD = udtTetsuInfo.ZAI_CD;
                        shukinHari.TEKIN_KEI = udtTetsuInfo.TEKIN_KEI;
                        shukinHari.TEKIN_LEN = ShortLen;

                        shukinHari.HIDARI_TEI_LEN = udtTetsuInfo.HIDARI_TEI_LEN;
                        shukinHari.MIGI_TEI_LEN = 0;
                        shukinHari.TEI_LEN = shukinHari.HIDARI_TEI_LEN + shukinHari.MIGI_TEI_LEN;

                        shukinHari.TEKIN_HON = udtTetsuInfo.TEKIN_HON;
                        shukinHari.TGT_KASHO = udtTetsuInfo.TGT_KASHO;
                        shukinHari.TGT_LEN = udtTetsuInfo.TGT_LEN;
                        shukinHari.TEKIN_KASHO = udtTetsuInfo.TEKIN_KASHO;
                        shukinHari.PC_KBN_CD = udtTetsuInfo.PC_KBN_CD;
                        shukinHari.PC_KBN_CD_SUB = udtTetsuInfo.PC_KBN_CD_SUB;
                        shukinHari.MEMO = "主筋＝" + iType.ToString() + "分割左";

                        //中央用

                        shushaHari1.TEKIN_NM = udtTetsuInfo.TEKIN_NM;
                        shushaHari1.TEKIN_TYPE = 0;
                        shushaHari1.ZAI_CD = udtTetsuInfo.ZAI_CD;
                        shushaHari1.TEKIN_KEI = udtTetsuInfo.TEKIN_KEI;
                        // The centre piece is ShortLen_Half long. It keeps left anchorage only for
                        // type 2 and right anchorage only for type 3; for type 1 it has none.
                        shushaHari1.TEKIN_LEN = ShortLen_Half;
                        shushaHari1.HIDARI_TEI_LEN = udtTetsuInfo.HIDARI_TEI_LEN;
                        if (iType != 2)
                        {
                            shushaHari1.HIDARI_TEI_LEN = 0;
                        }

                        shushaHari1.MIGI_TEI_LEN = udtTetsuInfo.MIGI_TEI_LEN;
                        if (iType != 3)
                        {
                            shushaHari1.MIGI_TEI_LEN = 0;
                        }

                        shushaHari1.TEI_LEN = shushaHari1.HIDARI_TEI_LEN + shushaHari1.MIGI_TEI_LEN;

                        shushaHari1.TEKIN_HON = udtTetsuInfo.TEKIN_HON;
                        shushaHari1.TGT_KASHO = udtTetsuInfo.TGT_KASHO;
                        shushaHari1.TGT_LEN = udtTetsuInfo.TGT_LEN;
                        shushaHari1.TEKIN_KASHO = udtTetsuInfo.TEKIN_KASHO;
                        shushaHari1.PC_KBN_CD = udtTetsuInfo.PC_KBN_CD;
                        shushaHari1.PC_KBN_CD_SUB = udtTetsuInfo.PC_KBN_CD_SUB;
                        shushaHari1.MEMO = "主筋＝" + iType.ToString() + "分割中央";

                        //右側用
                        shushaHari2.TEKIN_NM = getTekinName(sCal2.iTekinNameID + 20);
                        shushaHari2.TEKIN_TYPE = 3;
                        shushaHari2.ZAI_CD = udtTetsuInfo.ZAI_CD;
                        shushaHari2.TEKIN_KEI = udtTetsuInfo.TEKIN_KEI;
                        // The right piece is LongLen long and carries only the right anchorage.
                        shushaHari2.TEKIN_LEN = LongLen;
                        shushaHari2.HIDARI_TEI_LEN = 0;
                        shushaHari2.MIGI_TEI_LEN = udtTetsuInfo.MIGI_TEI_LEN;
                        shushaHari2.TEI_LEN = shushaHari2.HIDARI_TEI_LEN + shushaHari2.MIGI_TEI_LEN;

                        shushaHari2.TEKIN_HON = udtTetsuInfo.TEKIN_HON;
                        shushaHari2.TGT_KASHO = udtTetsuInfo.TGT_KASHO;
                        shushaHari2.TGT_LEN = udtTetsuInfo.TGT_LEN;
                        shushaHari2.TEKIN_KASHO = udtTetsuInfo.TEKIN_KASHO;
                        shushaHari2.PC_KBN_CD = udtTetsuInfo.PC_KBN_CD;
                        shushaHari2.PC_KBN_CD_SUB = udtTetsuInfo.PC_KBN_CD_SUB;
                        shushaHari2.MEMO = "主筋＝" + iType.ToString() + "分割右";



                        //テーブルに登録
                        if (iType != 2)
                        {
                            // Type 2 has no left piece, type 3 has no right piece, and type 1
                            // registers all three pieces.
                            setCalTetsuDataKyotsu(shukinHari);
                        }

                        setCalTetsuDataKyotsu(shushaHari1);

                        if (iType != 3)
                        {
                            setCalTetsuDataKyotsu(shushaHari2);
                        }


                        //定着・受材料用
                        udtTetsuInfo.TEKIN_TYPE = 3;
                        // After the pieces are registered, the original record is marked type 3
                        // and only feeds the plate data; it is not registered itself.
                        udtTetsuInfo.TEKIN_NM = getTekinName(sCal2.iTekinNameID + 20);
                        udtTetsuInfo.TEKIN_BAISU = T.TORI_BAISU ?? 0;

                        tetsuInfo.tekin_type = 3;

                        // Adds plate material for the two anchorage lengths, using the record with
                        // TEKIN_BAISU taken from T.TORI_BAISU.
                        setCalTeiPlateData(iTeiLen, udtTetsuInfo);

                        tetsuInfo.baisu = shushaHari1.TEKIN_BAISU;

                        // Type 1 passes 2 to setCalTetsuGasKikaiData and types 2 and 3 pass 1,
                        // which matches the number of end pieces each registers.
                        if (iType == 1)
                        {
                            setCalTetsuGasKikaiData(iType, tetsuInfo, 2);
                        }
                        else
                        {
                            setCalTetsuGasKikaiData(iType, tetsuInfo, 1);
                        }

                        // Marks that the split was done; the joint step below checks this flag.
                        bolTeiPlateFlg = true;

                    }
                    else
                    {
                        // No split: the record is registered whole, as type 3 if the plate
                        // material flag is true, otherwise as type 0.
                        if (keisanJoken.TEI_PLATE_ZAI_CHIKAN_FLG ?? false)
                        {
                            udtTetsuInfo.TEKIN_TYPE = 3;
                        }
                        else
                        {
                            udtTetsuInfo.TEKIN_TYPE = 0;
                        }


                        udtTetsuInfo.TEKIN_NM = getTekinName(sCal2.iTekinNameID + 20);

                        tetsuInfo.tekin_type = udtTetsuInfo.TEKIN_TYPE;

                        setCalTetsuDataKyotsu(udtTetsuInfo);

                        tetsuInfo.baisu = udtTetsuInfo.TEKIN_BAISU;

                        setCalTeiPlateData(iTeiLen, udtTetsuInfo);
                    }
                }
                else
                {
                    // No anchorage lengths: the record is registered whole, with no plate data.
                    setCalTetsuDataKyotsu(udtTetsuInfo);
                    tetsuInfo.baisu = udtTetsuInfo.TEKIN_BAISU;
                }


                // Joint data is added only when chkCalPcTugite passes for this layer and PC
                // anchorage codes.
                if (chkCalPcTugite(eDanKbn, sCal2.sPCTeichakuL, sCal2.sPCTeichakuR))
                {
                    bool bolChk = true;
                    // When both end settings are on and the split above was done, joint data is
                    // skipped here, because the split already added it through
                    // setCalTetsuGasKikaiData.
                    if ((keisanJoken.HARI_TAN_OKIKAE_FLG ?? false) && (keisanJoken.HARI_TAN_TGT_KASHO_KASAN_TYPE == 1))
                    {
                        if (bolTeiPlateFlg)
                        {
                            bolChk = false;
                        }
                    }

                    if (bolChk)
                    {
                        // iTugiteKbn 1, 2 and 3 each choose one joint-data setter; any other value
                        // adds no joint data.
                        switch (iTugiteKbn)
                        {
                            case 1:
                                setCalTetsuGasAtsuData(iType, tetsuInfo);
                                break;
                            case 2:
                                setCalTetsuGasKikaiData(iType, tetsuInfo, 0);
                                break;
                            case 3:
                                setCalTetsuGasYosetsuData(iType, tetsuInfo);
                                break;
                            default:
                                break;
                        }

                    }
                }

                //PC鋼材定着足しこみ用
                int iPcTeiPtn;

                // Non-numeric codes count as 0. For example, "1" and "1" give 2, while "0" and "0"
                // add no PC anchorage data.
                iPcTeiPtn = K_RC_COMMON_LIB.Utility.CommonUtility.ConvStrToInt(sCal2.sPCTeichakuL, 0) + K_RC_COMMON_LIB.Utility.CommonUtility.ConvStrToInt(sCal2.sPCTeichakuR, 0);

                // The total of the left and right PC codes is passed on as the pattern for the PC
                // anchorage data.
                if (iPcTeiPtn > 0)
                {
                    setCalTetsuGasKikaiPcData(iType, iPcTeiPtn, tetsuInfo);
                }
            }
        }
    }
}
