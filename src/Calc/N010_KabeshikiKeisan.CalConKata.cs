/*
 * Builds the quantity records for a wall-style element: concrete, formwork and small-end formwork,
 * plus a dispatcher that routes each data type to its rebar routines. calSubMain and
 * calKabekigoMain pick the steps by sCal.iDataType. Each step reads the shared wall row KL, the
 * current input row T, the working values in sCal and sCal2, and the standards uKabekijun,
 * uKaikijun and tsusoku. Each family of steps is gated by a flag on bukenGaiyo (CON_, WAKU_ or
 * TEKIN_KEISOKU_FLG). Records start from getKbshikiKeisanRecord, which fills the fields common to
 * every record, and are stored through SetKeisanRecord or SetKoguchiKtRecord.
 */
using System;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Utility;


namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeshikiKeisan : N000_KeisanKyotsu
    {
        #region SUB
        /// <summary>
        /// Returns true when a floor entry, or failing that a void entry, matches the part code,
        /// symbol, level sequence (null becomes 0) and the extra offset iPlus. The matched entry's
        /// HEIKIN_ATSU_METER is written to dConAtsu. A match whose thickness is null still returns
        /// true, with dConAtsu = 0, so callers cannot tell it apart from a real zero thickness.
        /// </summary>
        private bool getCalYukaCheck(int iBui,string sKigo,int? iKaiSEQ,int iPlus,out decimal dConAtsu)
        {
            bool bOut = false;
            dConAtsu = 0;

            // Both lookups take the part as a character code, so the numeric part is converted
            // once here and reused for the void fallback.
            string sBuiCode = GetBuiCodeToChar(iBui);

            UdtYukaListIndex objYuka;
            UdtVoidListIndex objVoid;
            objYuka = GetYukaListidx(sBuiCode, sKigo, iKaiSEQ ?? 0, iPlus);

            if (objYuka != null)
            {
                dConAtsu = objYuka.HEIKIN_ATSU_METER ?? 0;
                bOut = true;
            }
            else
            {
                // The void list is searched only when no floor entry matched, so a floor entry
                // always takes precedence over a void with the same keys.
                objVoid = GetVoidListidx(sBuiCode, sKigo, iKaiSEQ ?? 0, iPlus);
                if (objVoid != null)
                {
                    dConAtsu = objVoid.HEIKIN_ATSU_METER ?? 0;
                    bOut = true;
                }
            }

            return bOut;
        }

        /// <summary>
        /// 壁リストのKAI_SEQを取得する
        /// </summary>
        /// <returns>KAI_SEQ の値（NULLの場合は 0 を返す）</returns>
        private int getKaiSeq()
        {
            return (KL.KAI_SEQ ?? 0);
        }

        /// <summary>
        /// 壁式計算算出記録の共通項目をセットする
        /// </summary>
        /// <param name="result">算出記録の対象レコード</param>
        private void setKbshikiKeisanKyotsu(UdtKeisan result) {

            // Fills the fields shared by every wall record from KL (the wall list row), T (the
            // input row) and sCal2; callers add only the material-specific fields afterwards.
            result.BUI_CD = KL.SHUKEI_BUI_CD;                     // 部位コード

            // Unlike KAI_SEQ_MOTO below, this copy has a null level sequence mapped to 0.
            result.KAI_SEQ = getKaiSeq();                                 // 階SEQ

            result.SHUKEI_MOTO_BUI_CD = (int)EnumBui.KabeShikiKeisan;          // 集計元部位コード

            // Depends on BUI_CD having just been set, so these two assignments must stay in this
            // order.
            result.SUICHOKU_SUIHEI_KBN = this.hanteiSuichokuSuihei(result.BUI_CD);

            result.KIGO = T.KIGO;                                 // 記号
            result.PROOF_SEQ = T.SEQ;                             // SEQ

            result.TORI_NM = T.TORI_NM;                           // 取引先名
            result.TORI_RENSU = 1;                                // 取引先連数
            result.TORI_BAISU = sCal2.iTToriBaisu;                // 取引先倍数
            result.SHIRYO_HIROI = 5;                              // 資料拾い
            result.HIROI_YOSHI_NO = 8;                            // 帳票表示番号
            result.KIGO_PRINT_FLG = KL.KIGO_PRINT_FLG;			  // 帳票出力フラグ

            // This second assignment replaces the enum value set a few lines above, so the stored
            // source part code is KL.BUI_CD.
            result.SHUKEI_MOTO_BUI_CD = KL.BUI_CD;                // 集計元部位コード

            result.ID = T.ID;                                 // ID
            result.KUTAI_KBN_CD = T.KUTAI_KBN_CD;                 // 工法区分コード

            result.KOZO_DOMA_FLG = false;                 // 構造土間フラグ

            // Keeps KL.KAI_SEQ as it is, including null, while KAI_SEQ above holds the null-to-0
            // version.
            result.KAI_SEQ_MOTO = KL.KAI_SEQ;					//65底壁式用

            result.PC_KBN_CD = "0";
            result.PC_KBN_CD_SUB = "0";
        }

        /// <summary>
        /// 壁鋼材記号の算出記録を作成する
        /// </summary>
        /// <returns>算出記録</returns>
        private UdtKeisan getKbshikiKeisanRecord()
        {
            // Every concrete and formwork record in this class starts here, so a change to the
            // common fields reaches all of them.
            UdtKeisan result = GetNewKeisanRecord();
            this.setKbshikiKeisanKyotsu(result);
            return result;
        }

        private string getTekinName(int iTekinId)
        {
            // The part code passed to the name lookup is always the wall-style part, whatever part
            // the caller works on.
            return GetTekinNm((int)EnumBui.KabeShikiKeisan, iTekinId);
        }

        #endregion

        #region subMain

        private void calSubMain()
        {
            // Types 3 and 4 share the opening path, and 5 to 8 select rebar-correction routines.
            // Any other value, including 2, does nothing here; the type-2 sequence lives in
            // calKabekigoMain.
            int i = sCal.iDataType;
            switch (i)
            {
                case 3:
                    this.calTategukigoMinusMain();
                    break;
                case 4:
                    this.calTategukigoMinusMain();
                    break;
                case 5:
                    this.calYokokinhoseiMain();
                    break;
                case 6:
                    this.calTatekinhoseiMain();
                    break;
                case 7:
                    this.calHkkinMain();
                    break;
                case 8:
                    this.calKaikohkkinMain();
                    break;
                default:
                    break;
            }
        }

        private void calKabekigoMain() {
            // Runs concrete, then formwork, then small-end formwork, then rebar. Each step checks
            // its own measurement flag, so a disabled step is skipped without stopping the others.
            this.CalConMain();
            this.CalKataMain();
            this.setCalKataKoguchiData();
            this.calTetsuKabeKigoData();
        }

        private void calTategukigoMinusMain() 
        {
            // The opening path makes the concrete and formwork deductions and then the rebar
            // deduction; no small-end formwork is produced for openings.
            this.CalConMain();
            this.CalKataMain();
            this.setCalTetsuTateguMinusData();
        }

        private void calYokokinhoseiMain()
        {
            // Comparing the nullable flag with true makes a null flag behave like false, so
            // nothing is produced.
            if (bukenGaiyo.TEKIN_KEISOKU_FLG == true )
            {
                // The three steps run in this order (base correction, kanzashi data, correction);
                // keep the order if another step is added.
                this.setCalTetsuYokokinHoseiGen();
                this.setCalTetsuKanzashikinData3();
                this.setCalTetsuYokokinHosei();
            }

        }

        private void calTatekinhoseiMain()
        {

            // The base correction is made before the correction itself, with the same flag gate as
            // the horizontal case.
            if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
            {
                this.setCalTetsuTatekinHoseiGen();
                this.setCalTetsuTatekinHosei();
            }
        }

        private void calHkkinMain()
        {
            if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
            {
                // Single step, done only when rebar is measured.
                this.setCalTetsuHkkinData();
            }

        }

        private void calKaikohkkinMain()
        {
            if (bukenGaiyo.TEKIN_KEISOKU_FLG == true)
            {
                // Single step for the opening reinforcement, behind the same rebar flag.
                this.setCalTetsuKaikoHkkinData();
            }
        }


        #endregion

        #region subCalc

        /// <summary>
        /// Picks the four wall-standard settings for the requested anchorage or splice target
        /// (type, symbol, multiplier, length) and passes them to CalTeichakuTsugiteNagasa. The
        /// concrete code sCal.sConKCd, the material sZai and the diameter (null becomes 0) go along
        /// with them. An enum value that no case handles returns 0. Every .Value read throws
        /// InvalidOperationException if that standard setting is null, so the standard row must be
        /// fully populated for the target asked for.
        /// </summary>
        private decimal getKbshikiTeichakuTsugiteNagasa (eTEI_TGT eIdx,string sZai,int? iiKei)
        {
            decimal dOut = 0;

            switch (eIdx)
            {
                case eTEI_TGT.FUTSU_SHUKIN_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_SHUKIN_TEI_TYPE.Value,
                        uKabekijun.FUTSU_SHUKIN_TEI_KIGO.Value,
                        uKabekijun.FUTSU_SHUKIN_TEI_KBAI.Value,
                        uKabekijun.FUTSU_SHUKIN_TEI_LEN.Value,
                        sCal.sConKCd,sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_SHUKIN_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_SHUKIN_TEI_TYPE.Value,
                        uKabekijun.TAIKB_SHUKIN_TEI_KIGO.Value,
                        uKabekijun.TAIKB_SHUKIN_TEI_KBAI.Value,
                        uKabekijun.TAIKB_SHUKIN_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.FUTSU_SHUKIN_TGT:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_SHUKIN_TGT_TYPE.Value,
                        uKabekijun.FUTSU_SHUKIN_TGT_KIGO.Value,
                        uKabekijun.FUTSU_SHUKIN_TGT_KBAI.Value,
                        uKabekijun.FUTSU_SHUKIN_TGT_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_SHUKIN_TGT:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_SHUKIN_TGT_TYPE.Value,
                        uKabekijun.TAIKB_SHUKIN_TGT_KIGO.Value,
                        uKabekijun.TAIKB_SHUKIN_TGT_KBAI.Value,
                        uKabekijun.TAIKB_SHUKIN_TGT_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.FUTSU_TATE_KAIKO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_TATE_KAIKO_TEI_TYPE.Value,
                        uKabekijun.FUTSU_TATE_KAIKO_TEI_KIGO.Value,
                        uKabekijun.FUTSU_TATE_KAIKO_TEI_KBAI.Value,
                        uKabekijun.FUTSU_TATE_KAIKO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_TATE_KAIKO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_TATE_KAIKO_TEI_TYPE.Value,
                        uKabekijun.TAIKB_TATE_KAIKO_TEI_KIGO.Value,
                        uKabekijun.TAIKB_TATE_KAIKO_TEI_KBAI.Value,
                        uKabekijun.TAIKB_TATE_KAIKO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.FUTSU_YOKO_KAIKO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_YOKO_KAIKO_TEI_TYPE.Value,
                        uKabekijun.FUTSU_YOKO_KAIKO_TEI_KIGO.Value,
                        uKabekijun.FUTSU_YOKO_KAIKO_TEI_KBAI.Value,
                        uKabekijun.FUTSU_YOKO_KAIKO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_YOKO_KAIKO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_YOKO_KAIKO_TEI_TYPE.Value,
                        uKabekijun.TAIKB_YOKO_KAIKO_TEI_KIGO.Value,
                        uKabekijun.TAIKB_YOKO_KAIKO_TEI_KBAI.Value,
                        uKabekijun.TAIKB_YOKO_KAIKO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.FUTSU_NANA_KAIKO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_NANA_KAIKO_TEI_TYPE.Value,
                        uKabekijun.FUTSU_NANA_KAIKO_TEI_KIGO.Value,
                        uKabekijun.FUTSU_NANA_KAIKO_TEI_KBAI.Value,
                        uKabekijun.FUTSU_NANA_KAIKO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_NANA_KAIKO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_NANA_KAIKO_TEI_TYPE.Value,
                        uKabekijun.TAIKB_NANA_KAIKO_TEI_KIGO.Value,
                        uKabekijun.TAIKB_NANA_KAIKO_TEI_KBAI.Value,
                        uKabekijun.TAIKB_NANA_KAIKO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.FUTSU_HOKYO_TGT:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_HOKYO_TGT_TYPE.Value,
                        uKabekijun.FUTSU_HOKYO_TGT_KIGO.Value,
                        uKabekijun.FUTSU_HOKYO_TGT_KBAI.Value,
                        uKabekijun.FUTSU_HOKYO_TGT_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_HOKYO_TGT:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_HOKYO_TGT_TYPE.Value,
                        uKabekijun.TAIKB_HOKYO_TGT_KIGO.Value,
                        uKabekijun.TAIKB_HOKYO_TGT_KBAI.Value,
                        uKabekijun.TAIKB_HOKYO_TGT_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.FUTSU_HOKYO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.FUTSU_HOKYO_TEI_TYPE.Value,
                        uKabekijun.FUTSU_HOKYO_TEI_KIGO.Value,
                        uKabekijun.FUTSU_HOKYO_TEI_KBAI.Value,
                        uKabekijun.FUTSU_HOKYO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TAIKB_HOKYO_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TAIKB_HOKYO_TEI_TYPE.Value,
                        uKabekijun.TAIKB_HOKYO_TEI_KIGO.Value,
                        uKabekijun.TAIKB_HOKYO_TEI_KBAI.Value,
                        uKabekijun.TAIKB_HOKYO_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.TTHOKYO_SAIKA_TEI:

                    // This target and KANZASHI_TEI pass 0 for the symbol argument; they are the
                    // only ones that do not read a _KIGO setting.
                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.TTHOKYO_SAIKA_TEI_TYPE.Value,
                        0,
                        uKabekijun.TTHOKYO_SAIKA_TEI_KBAI.Value,
                        uKabekijun.TTHOKYO_SAIKA_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
                case eTEI_TGT.KANZASHI_TEI:

                    dOut = CalTeichakuTsugiteNagasa(uKabekijun.KANZASHI_TEI_TYPE.Value,
                        0,
                        uKabekijun.KANZASHI_TEI_KBAI.Value,
                        uKabekijun.KANZASHI_TEI_LEN.Value,
                        sCal.sConKCd, sZai, iiKei ?? 0);
                    break;
            }


            return dOut;
        }

        #endregion

        #region subSet

        /// <summary>
        /// （鉄骨用）断面高さ１取得
        /// </summary>
        private decimal getCalTetsuKisolistDanmenTakasa1(int iKaiSeq, string sKigoSunpo) {
            
            // Searches the independent-footing list first and the continuous-footing list only if
            // that fails. Both searches are limited to BUI_CD 1 with the given level and symbol.
            // The first match wins, a null height gives 0, and no match in either list returns 0.
            decimal dOut = 0;

            UdtDokuritsuKisoListIndex objKiso = keisanDokuritsuKiso.FirstOrDefault(x => x.BUI_CD == 1
                                        && x.KAI_SEQ == iKaiSeq
                                        && x.KIGO == sKigoSunpo);
            if (objKiso != null) 
            {
                dOut = objKiso.DANMEN_TAKASA_1_METER ?? 0;
            }
            else 
            {
                UdtRenzokuKisoListIndex objRensoku = keisanRenzokuKiso.FirstOrDefault(x => x.BUI_CD == 1
                                        && x.KAI_SEQ == iKaiSeq
                                        && x.KIGO == sKigoSunpo);
                if (objRensoku != null) 
                {
                    dOut = objRensoku.DANMEN_TAKASA_1_METER ?? 0;
                }
            }


            return dOut;
        }

        /// <summary>
        /// コン
        /// </summary>
        private void CalConMain()
        {
            decimal dKabeAtsu;
            decimal dKaikohkk;
            // The wall thickness is read once and shared by the wall case and the negated opening
            // case below.
            dKabeAtsu = KL.ATSU_METER ?? 0;

            if (bukenGaiyo.CON_KEISOKU_FLG == true)
            {
                switch (sCal.iDataType)
                {
                    case 2://壁
                        // A wall makes one positive record: thickness, rounded wall height and
                        // rounded wall length go into the height, width and length slots of
                        // setCalConDataSb.
                        this.setCalConDataSb(dKabeAtsu
                                            , CommonUtility.MRnd20(sCal.dKabedaka)
                                            , CommonUtility.MRnd20(sCal.dKabecho));
                        break;
                    case 3:
                    case 4:
                        // The opening area is made positive with Math.Abs before rounding. For
                        // example, with H = 0.5 and W = 0.4 the area is 0.2; if GEN_CON_KEISU is
                        // 0.5, 0.5 < 0.2 is false and no deduction record is written.
                        dKaikohkk = sCal.dKaikodakaH * sCal.dKaikohabaW;
                        dKaikohkk = Math.Abs(dKaikohkk);
                        if ((tsusoku.GEN_CON_KEISU ?? 0) < CommonUtility.MRnd20(dKaikohkk))
                        {
                            // The deduction passes the wall thickness negated and uses the opening
                            // height and width as the other two dimensions.
                            this.setCalConDataSb(dKabeAtsu * -1
                                    , CommonUtility.MRnd20(sCal.dKaikodakaH)
                                    , CommonUtility.MRnd20(sCal.dKaikohabaW));
                        }
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// コン共通データセット
        /// </summary>
        /// <param name="dh">高さ</param>
        /// <param name="dw">幅</param>
        /// <param name="dl">長さ</param>
        private void setCalConDataSb(decimal dh,decimal dw, decimal dl)
        {
            UdtKeisan udtKeisanTmp = getKbshikiKeisanRecord();
            // Material code 1 marks concrete records, and material code 2 marks formwork records
            // in setCalKataDataSb.
            udtKeisanTmp.BUZAI_CD = 1;
            udtKeisanTmp.CON_SHIKIBETSU = 0;
            udtKeisanTmp.CON_KYODO_CD = sCal.sConKCd;
            udtKeisanTmp.CON_TAKASA = dh;
            udtKeisanTmp.CON_HABA = dw;
            udtKeisanTmp.CON_LEN = dl;
            udtKeisanTmp.CON_KASHO = 1;
            udtKeisanTmp.CON_BAISU = sCal2.iTToriBaisu;     // 取引先倍数
            // The quantity is calculated from the record itself, so the dimensions, count and
            // multiplier must be set before this call. Unlike formwork, a concrete record is
            // stored even when this quantity is zero.
            udtKeisanTmp.CON_SURYO = SetCalcConSuryo(udtKeisanTmp);

            udtKeisanTmp.PC_KBN_CD = "0";
            udtKeisanTmp.PC_KBN_CD_SUB = "0";

            this.SetKeisanRecord(udtKeisanTmp);

        }

        /// <summary>
        /// 型枠K面積計算
        /// </summary>
        /// <param name="dw">幅</param>
        /// <param name="dl">長さ</param>
        /// <param name="iKasho">箇所</param>
        private void setCalKataDataSb(decimal dw, decimal dl, int iKasho)
        {
            UdtKeisan udtKeisanTmp = getKbshikiKeisanRecord();
            udtKeisanTmp.BUZAI_CD = 2;
            udtKeisanTmp.WAKU_SHIKIBETSU = 0;
            udtKeisanTmp.KATASHU_CD = KL.KATASHU_CD;
            udtKeisanTmp.WAKU_HABA = dw;
            udtKeisanTmp.WAKU_LEN = dl;
            udtKeisanTmp.WAKU_KASHO = iKasho;
            udtKeisanTmp.WAKU_BAISU = sCal2.iTToriBaisu;                            // 取引先倍数
            // Computed after the width, length, count and multiplier are set, because it reads
            // them from the record.
            udtKeisanTmp.WAKU_SURYO = SetCalcWakuSuryo(udtKeisanTmp);

            udtKeisanTmp.PC_KBN_CD = "0";
            udtKeisanTmp.PC_KBN_CD_SUB = "0";

            // A null or zero quantity drops the record, so zero-size formwork never reaches the
            // stored results.
            if ((udtKeisanTmp.WAKU_SURYO ?? 0) != 0)
            {
                this.SetKeisanRecord(udtKeisanTmp);
            }

        }

        #endregion


        #region JoinKig

        /// <summary>
        /// 取り合フレームより型枠K面積引く長さ取得
        /// </summary>
        private decimal getCalKataKaikoMikomiLen()
        {
            decimal dOut = 0;

            decimal dWcnt, dHcnt;
            // Type 1 with a lower join part of "D" counts the width once; every other case counts
            // both the width and the height twice. For example, H = 2.0 and W = 0.9 give 2.0*2 +
            // 0.9*1 = 4.9 with "D", and 2.0*2 + 0.9*2 = 5.8 without it, before rounding.
            if (uKabekijun.KAIKO_WAKU_KEISOKU_TYPE == 1)
            {
                if (CommonUtility.IsNullSpace(T.JOIN_BUI_MOJI_SHITA) == "D")
                {
                    dWcnt = 1;
                }
                else
                {
                    dWcnt = 2;
                }
                dHcnt = 2;
            }
            else
            {
                dWcnt = 2;
                dHcnt = 2;
            }
            dOut = sCal.dKaikodakaH * dHcnt + sCal.dKaikohabaW * dWcnt;

            return CommonUtility.MRnd20(dOut);
        }

        /// <summary>
        /// 取り付フレーム（スラブ）優先計算があれば型枠Ｋ長さ取得する
        /// </summary>
        /// <param name="sJoinBuiChar">取り合部位文字</param>
        /// <param name="sJoinKigo">取り合記号</param>
        /// <param name="dJoinSunpo">取り合寸法</param>
        private decimal getCalKataKesuN(string sJoinBuiChar, string sJoinKigo, decimal? dJoinSunpo) 
        {
            decimal dOut = 0;

            // The symbol is normalised against the join dimension first, because the branches
            // below depend on whether it ends up empty, non-empty or null.
            sJoinKigo = IsKigoChk(sJoinKigo, dJoinSunpo);

            decimal dSlabAtsu2;
            // Only a join part of "S" produces a deduction; any other part returns 0.
            if (CommonUtility.IsNullSpace(sJoinBuiChar) == "S")
            {
                if (sJoinKigo == "") //寸法
                {
                    // An empty symbol uses the level standard SLAB_ATSU divided by 1000. For
                    // example, 150 becomes 0.15, which a blank JOIN_KATA_SHIJI_UE doubles to 0.3.
                    dOut = (decimal)(uKaikijun.SLAB_ATSU ?? 0) / 1000.0M;

                    // All three branches follow the same rule: blank doubles the value, "1" keeps
                    // it single, and any other setting cancels the deduction.
                    switch (CommonUtility.IsNullSpace(T.JOIN_KATA_SHIJI_UE))
                    {
                        case "1":
                            break;
                        case "":
                            dOut = dOut * 2;
                            break;
                        default:
                            dOut = 0;
                            break;
                    }
                }
                else if (sJoinKigo != null)
                {//記号
                    // Looks up part 9 on the level above (T.KAI_SEQ + 1) and takes its average
                    // thickness from the floor list or the void list. When neither list has a
                    // match, the deduction is 0.
                    bool bRet = this.getCalYukaCheck(9, sJoinKigo, (T.KAI_SEQ ?? 0) + 1, 0, out dSlabAtsu2);
                    if (bRet == true)
                    {
                        switch (CommonUtility.IsNullSpace(T.JOIN_KATA_SHIJI_UE))
                        {
                            case "":
                                dOut = dSlabAtsu2 * 2;
                                break;
                            case "1":
                                dOut = dSlabAtsu2;
                                break;
                            default:
                                dOut = 0;
                                break;
                        }
                    }
                    else
                    {
                        dOut = 0;
                    }
                }
                else
                {
                    // A null symbol after normalising falls back to the entered join dimension,
                    // with null treated as 0.
                    dOut = dJoinSunpo ?? 0;

                    switch (CommonUtility.IsNullSpace(T.JOIN_KATA_SHIJI_UE))
                    {
                        case "1":
                            break;
                        case "":
                            dOut = dOut * 2;
                            break;
                        default:
                            dOut = 0;
                            break;
                    }
                }
            }

            return dOut;
        }

        #endregion

        /// <summary>
        /// 壁型枠計算
        /// </summary>
        private void CalKataMain()
        { 

            decimal d0, d1;
            int i0;

            // Formwork records are produced only when formwork is measured; the opening deductions
            // below also rely on this flag.
            if (bukenGaiyo.WAKU_KEISOKU_FLG == true)
            {
                switch (sCal.iDataType)
                {
                    case 2://壁
                        // Wall formwork width is both faces of the wall height minus the slab
                        // deduction. For example, height 2.8 and a deduction of 0.3 give 2.8*2 -
                        // 0.3 = 5.3, over the rounded wall length in one place.
                        d0 = this.getCalKataKesuN(T.JOIN_BUI_MOJI_UE, T.JOIN_KIGO_UE, T.JOIN_SUNPO_UE_METER);
                        d0 = CommonUtility.MRnd20(sCal.dKabedaka * 2 - d0);
                        d1 = CommonUtility.MRnd20(sCal.dKabecho);
                        i0 = 1;

                        this.setCalKataDataSb(d0, d1,i0);
                        break;
                    case 3:
                    case 4:

                        //Ｋ面積 共通
                        //中央端部用
                        d0 = CommonUtility.MRnd20(sCal.dKaikodakaH * (-1));
                        //開口長さ
                        d1 = CommonUtility.MRnd20(sCal.dKaikohabaW);
                        decimal dMenseki;
                        // The opening height is stored negated in d0, so Math.Abs is needed to get
                        // a positive area for the threshold test.
                        dMenseki = Math.Abs(d0) * d1;
                        dMenseki = CommonUtility.MRnd20(dMenseki);

                        // Only openings whose rounded area is above GEN_WAKU_KAIKO_BU_KEISU (null
                        // becomes 0) subtract face formwork. The count is doubled because an
                        // opening cuts both faces at each of the iHTKasho places.
                        if ((tsusoku.GEN_WAKU_KAIKO_BU_KEISU ?? 0) < dMenseki)
                        {
                            i0 = sCal2.iHTKasho * 2;
                            this.setCalKataDataSb(d0, d1, i0);
                        }

                        // Types 1 and 2 add the opening reveal, whatever the area threshold gave:
                        // slab thickness times the reveal length from getCalKataKaikoMikomiLen,
                        // once per place.
                        if (uKabekijun.KAIKO_WAKU_KEISOKU_TYPE == 1
                            || uKabekijun.KAIKO_WAKU_KEISOKU_TYPE == 2)
                        { 
                            d0 = sCal.dSlbAtsu;
                            d1 = this.getCalKataKaikoMikomiLen();
                            i0 = sCal2.iHTKasho;
                            this.setCalKataDataSb(d0, d1, i0);
                        }
                       
                       
                        break;
                    default:
                        break;
                }
    
            }


        }

        /// <summary>
        /// 壁型枠算出コ〜ナ部後付
        /// </summary>
        private void setCalKataKoguchiData()
        {
            decimal dMenseki = 0;
            string sKata;
            bool bData = false;
            decimal dWaku;


            // Returns before any area is worked out when formwork is not measured, so no small-end
            // record is made.
            if (bukenGaiyo.WAKU_KEISOKU_FLG == false)
            {
                return;
            }
            if (uKabekijun.KOGUCHI_KEISOKU_TYPE == 0)
            {
                // Type 0 takes thickness times wall height and keeps it only when the rounded area
                // is above GEN_WAKU_JOIN_BU_KEISU.
                dMenseki = (KL.ATSU_METER ?? 0) * sCal.dKabedaka;
                dMenseki = CommonUtility.MRnd20(dMenseki);
                dWaku = tsusoku.GEN_WAKU_JOIN_BU_KEISU ?? 0;
                if (dMenseki > dWaku)
                {
                    bData = true;
                }
            }
            else
            {
                // Any other type ignores the threshold and keeps the area only when the wall is at
                // least 0.2 thick. For example, 0.18 produces nothing, while 0.2 with a height of
                // 2.8 gives 0.56.
                if ((KL.ATSU_METER ?? 0) >= 0.2M)
                {
                    dMenseki = (KL.ATSU_METER ?? 0) * sCal.dKabedaka;
                    //'四捨五入１．２→１
                    dMenseki = CommonUtility.MRnd20(dMenseki);
                    bData = true;
                }

            }
            if (bData == true)
            {        //'算出しました！！

                // Each end marked "T" gets its own record with its own formwork code and the
                // matching left or right work class. A blank code falls back to "1", so a wall
                // with both ends marked makes two records of the same area.
                if (T.HIDARI_KBN == "T")
                {
                    if (CommonUtility.IsNullSpace(T.KATASHU_CD_HIDARI_KOGUCHI) == "")
                    {
                        sKata = "1";
                    }
                    else
                    {
                        sKata = CommonUtility.IsNullSpace(T.KATASHU_CD_HIDARI_KOGUCHI);
                    }
                    this.setCalKataKoguchiDataSb(dMenseki, sKata, sCal2.iTKutaiKbnCd_L);
                }
                if (T.MIGI_KBN == "T")
                {
                    if (CommonUtility.IsNullSpace(T.KATASHU_CD_MIGI_KOGUCHI) == "")
                    {
                        sKata = "1";
                    }
                    else
                    {
                        sKata = CommonUtility.IsNullSpace(T.KATASHU_CD_MIGI_KOGUCHI);
                    }
                    this.setCalKataKoguchiDataSb(dMenseki, sKata, sCal2.iTKutaiKbnCd_R);
                }
            }

        }

        /// <summary>
        /// コーナー面積計算式
        /// </summary>
        private string getKoeMensekiKeisanShiki()
        {
            // Builds the display text "thickness x height" from the unrounded values. It uses the
            // same flag, type and 0.2 conditions as setCalKataKoguchiData, so the text is empty
            // exactly when no area is recorded. The decimals are formatted with ToString(), so the
            // current culture and each value's scale decide how they look.
            string sOut = "";

            if (bukenGaiyo.WAKU_KEISOKU_FLG == false)
            {
                return "";
            }
            if (uKabekijun.KOGUCHI_KEISOKU_TYPE == 0)
            {
                decimal d = KL.ATSU_METER ?? 0;
                sOut = d.ToString() + "x" + sCal.dKabedaka.ToString();
            }
            else
            {
                if ((KL.ATSU_METER ?? 0) >= 0.2M)
                {
                    decimal d = KL.ATSU_METER ?? 0;
                    sOut = d.ToString() + "x" + sCal.dKabedaka.ToString();
                }
            }

            return sOut;
        }

        /// <summary>
        /// 小口型枠Kの算出記録を作成
        /// </summary>
        /// <param name="dMenseki">面積</param>
        /// <param name="sKataCd">型枠種類コード</param>
        /// <param name="iKutaiCd">工体区分コード</param>
        private void setCalKataKoguchiDataSb(decimal dMenseki,string sKataCd,int? iKutaiCd)
        {
            // A null work class is stored as 0.
            iKutaiCd = iKutaiCd ?? 0;

            UdtKoguchiKatawaku KataKoguchiTmp;
            KataKoguchiTmp = GetNewKoguchiKtRecord();
            KataKoguchiTmp.SHUKEI_SAKI_BUI_CD = (int)EnumBui.KabeShikiKeisan;      // (10)
            KataKoguchiTmp.KAI_SEQ = T.KAI_SEQ;
            KataKoguchiTmp.JOIN_BUI_CD = (int)EnumBui.KabeShikiKeisan;      // (10)
            // Falls back to "1" again, so an empty code passed straight to this method still gets
            // a code.
            KataKoguchiTmp.KATASHU_CD = sKataCd != "" ? sKataCd : "1";
            KataKoguchiTmp.TORI_NM = T.TORI_NM;
            KataKoguchiTmp.PROOF_SEQ = T.SEQ;
            // The formula text is rebuilt from the current KL and sCal values rather than from
            // dMenseki, so it shows the factors before rounding.
            KataKoguchiTmp.CHO_MENSEKI_KEISANSHIKI = this.getKoeMensekiKeisanShiki();
            KataKoguchiTmp.CHO_MENSEKI = CommonUtility.MRnd20(dMenseki);
            KataKoguchiTmp.KASHO = 1;
            KataKoguchiTmp.BAISU = sCal2.iTToriBaisu;
            // The total is area × places × multiplier, with places fixed at 1; for example 0.56 ×
            // 1 × 2 = 1.12.
            KataKoguchiTmp.TOTAL_MENSEKI = KataKoguchiTmp.CHO_MENSEKI.Value * KataKoguchiTmp.KASHO.Value * KataKoguchiTmp.BAISU.Value;
            KataKoguchiTmp.KIGO = T.KIGO;
            KataKoguchiTmp.KUTAI_KBN_CD = iKutaiCd;

            KataKoguchiTmp.PC_KBN_CD = "0";
            KataKoguchiTmp.PC_KBN_CD_SUB = "0";


            // Stored in the small-end formwork list, not through SetKeisanRecord like the other
            // records in this class.
            this.SetKoguchiKtRecord(KataKoguchiTmp);

        }






    }
}
