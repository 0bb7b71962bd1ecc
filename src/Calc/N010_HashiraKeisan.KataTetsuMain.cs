/*
 * Part of the column quantity calculation, this file turns the current column record H, the member
 * record T and the working values in sCal and sCal2 into output rows handed to SetGroutRecord,
 * SetKeisanRecord and SetTekotsuKeisanRecord. Grout, steel-joint, formwork and extra concrete or
 * formwork rows are each built from a fresh record, filled from those shared fields and kept only
 * when their flags, formula strings or non-zero quantities allow it. Rebar aggregation is routed
 * by column type to a half or a non-half sequence of setters whose call order is fixed here.
 * Helpers return lengths, description names and type codes taken from the shared condition and
 * standard objects.
 */
using System.Collections.Generic;

using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;


namespace K_RC_SERVER.Calc {
    /// <summary>
    /// RC柱数量一覧内容
    /// </summary>
    public partial class N010_HashiraKeisan: N000_KeisanKyotsu {

        /// <summary>
        /// グラウト
        /// </summary>
        /// <param name="iShori">処理(1:階数あり、2:階数なし)
        /// 		階数あり
        ///         Sサイド        着色H記号あり印
        ///         階数なし･SLサイド    着色H記号あり･柱脚の場合着色Z記号あり印
        /// </param>
        private void setGroutData(int iShori) {
            UdtGrout uGrout;
            string sHashiraShubetsu;

            // 登録モードによる 鉄筋のみの場合
            if (bukenGaiyo.CON_KEISOKU_FLG == null || bukenGaiyo.CON_KEISOKU_FLG != true) {
                // Nothing is written unless CON_KEISOKU_FLG is exactly true; a null flag also ends
                // the method here.
                return;
            }

            // IsNullSpace normalises the type code before comparison. Type "2" always gets a grout
            // row, while type "3" gets one only on pass 1, so a type-3 column called with 2
            // produces nothing.
            sHashiraShubetsu = CommonUtility.IsNullSpace(H.HASHIRA_SHUBETSU_KBN);
            if (sHashiraShubetsu == "2" || (sHashiraShubetsu == "3" && iShori == 1 )){
                uGrout = GetNewGroutRecord();
                
                // A null or zero KUTAI_KBN_CD is replaced by 1; any other value is copied
                // unchanged.
                uGrout.KUTAI_KBN_CD = (((H.KUTAI_KBN_CD ?? 0) == 0) ? 1 : H.KUTAI_KBN_CD);

                uGrout.BUI_CD = H.SHUKEI_BUI_CD;
                uGrout.KAI_SEQ = H.KAI_SEQ;             // 鉄筋階CD->階015
                uGrout.KIGO = H.KIGO;
                uGrout.TORI_NM = T.TORI_NM;
                // The plan sizes are multiplied by 1000 before rounding, so dXm = 0.6 gives
                // X_SUNPO 600, while MENSEKI is the plain product, for example 0.6 × 0.5 = 0.30.
                uGrout.X_SUNPO = CommonUtility.MRnd20(sCal.dXm * 1000.0m);
                uGrout.Y_SUNPO = CommonUtility.MRnd20(sCal.dYm * 1000.0m);
                uGrout.MENSEKI = CommonUtility.MRnd20(sCal.dXm * sCal.dYm);
                // Thickness and quantity start at zero; this method sets no other value for them.
                uGrout.GROUT_ATSU = 0m;
                // The count comes from sCal.iDaisu, the same multiplier that the steel and
                // formwork rows use.
                uGrout.KASHO = sCal.iDaisu;
                uGrout.SURYO = 0m;
                uGrout.ID = H.ID;
                SetGroutRecord(uGrout);
            }
        }

        /// <summary>
        /// 主筋鉄骨(継手)数量計算を行います。
        /// </summary>
        /// <param name="callConFlg">コンクリート計上フラグ</param>
        private void calHashiraTekkotsu(bool callConFlg) {
            // Two records come out of one pass: a steel-joint row, which is always sent to
            // SetTekotsuKeisanRecord, and a concrete row that can deduct the steel volume.
            UdtSCalc uSCalc = new UdtSCalc();
            UdtKeisan uKeisan = getHashiraKeisanRrecord();

            #region 主筋鉄骨(継手)
            // 主筋継手
            uSCalc.BUI_CD = H.BUI_CD;
            // SHUKEI_KAI_SEQ is used when it holds a non-zero value; null or zero falls back to
            // KAI_SEQ.
            uSCalc.KAI_CD = ((H.SHUKEI_KAI_SEQ ?? 0) == 0) ? H.KAI_SEQ : H.SHUKEI_KAI_SEQ;   // 鉄筋階CD->階015
            uSCalc.C1_SEQ_NO = T.SEQ;
            uSCalc.ZAISHITSU_TGT_CD = H.ZAISHITSU_CD;
            uSCalc.ZAISHU_CD = H.ZAISHU_CD;
            uSCalc.SIZE_A = H.SIZE_A ?? 0;
            uSCalc.SIZE_B = H.SIZE_B ?? 0;
            uSCalc.SIZE_C = H.SIZE_C ?? 0;
            uSCalc.SIZE_D = H.SIZE_D ?? 0;
            // The length comes from getCalConLen(1), and the concrete deduction below reuses this
            // same length.
            uSCalc.SUNPO_L = getCalConLen(1);
            
            // 単重
            uSCalc.TANJU_KANSAN_RT = calTekkotsuTanju(tekotsuJidotanju, tekotsuZairyo, uSCalc);

            uSCalc.ID = H.ID;

            // --データ出力用
            uSCalc.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            uSCalc.HASHIRA_HARI_LIST_KIGO = H.KIGO;
            uSCalc.C1_BUBUN_NM = T.TORI_NM;
            uSCalc.C9_SEQ_NO = H.SEQ;   // 鉄筋SEQ->識別用の
            uSCalc.KASHO = 1;
            uSCalc.BAISU = sCal.iDaisu;
            // Quantity is length × 1 × iDaisu, so L = 3.2 with iDaisu = 2 gives 6.4. Weight on the
            // next step multiplies that by the unit weight, so a unit weight of 50 gives 320.
            uSCalc.SURYO = uSCalc.SUNPO_L * uSCalc.KASHO * uSCalc.BAISU;

            // 重量  
            uSCalc.JURYO_YOSETSU_LEN = uSCalc.TANJU_KANSAN_RT * uSCalc.SURYO;

            // コンクリート計算
            // --コンクリート
            uKeisan.BUZAI_CD = 1;
            uKeisan.CON_KYODO_CD = getConKyodoCd(sCal2.iPcKbn);                 // PC_KBN
            // Unit weight divided by 1000 is stored as the height of the deduction row, so 50
            // becomes 0.05 before MRnd30 rounds it.
            uKeisan.CON_TAKASA = CommonUtility.MRnd30(uSCalc.TANJU_KANSAN_RT / 1000);           // 単重/1000を高さとして出力

            uKeisan.CON_HABA = tekotsuJidotanju.CON_GEN_HIJU;                                   // 断面の幅
            // The length is negated so that the resulting concrete quantity is negative, which
            // lets this row reduce the concrete total. This matches the "-S" memo.
            uKeisan.CON_LEN = -1 * getCalConLen(1);
            uKeisan.CON_KASHO = 1;
            uKeisan.CON_BAISU = sCal.iDaisu;
            // The quantity is length × height ÷ width × count × multiplier. With L = 3.2, height
            // 0.05, width 8 and iDaisu 2 it is -3.2 × 0.05 ÷ 8 × 1 × 2 = -0.04, which MRnd20 then
            // rounds.
            uKeisan.CON_SURYO = uKeisan.CON_LEN * uKeisan.CON_TAKASA / uKeisan.CON_HABA * uKeisan.CON_KASHO * uKeisan.CON_BAISU;

            uKeisan.CON_SURYO = CommonUtility.MRnd20(uKeisan.CON_SURYO);

            uKeisan.PC_KBN_CD = sCal2.sPc;
            uKeisan.PC_KBN_CD_SUB = sCal2.sPcsb;

            uKeisan.MEMO = "-S";

            // The deduction row is stored only when the caller passes true, CON_GEN_FLG is true,
            // and the quantity is non-zero or null. The steel row below is written in every case.
            if (callConFlg) {
                // コンクリート減算を行う設定になっているか
                if (tekotsuJidotanju.CON_GEN_FLG == true) {
                    if (uKeisan.CON_SURYO != 0 || uKeisan.CON_SURYO == null) {
                        SetKeisanRecord(uKeisan);
                    }
                }
            }

            SetTekotsuKeisanRecord(uSCalc);
            #endregion

        }

        /// <summary>
        /// 鉄骨以外の主筋のコンクリートを計算する
        /// </summary>
        private void calConOther() {
            // Each of the four HOKA_n slots is handled independently, and a slot yields a row only
            // when its height formula string is non-empty.
            for (int i = 1; i <= 4; i++) {
                string X = "X", Y = "Y", Kd = "H", L = "L";
                Dictionary<string, decimal> dic = new Dictionary<string, decimal>();
                // .Value is read on every pass, so both section sizes must be non-null or the loop
                // throws InvalidOperationException before any slot is checked.
                dic.Add(X, H.X_DANMEN_SUNPO_METER.Value);
                dic.Add(Y, H.Y_DANMEN_SUNPO_METER.Value);
                // The formula evaluator receives the section sizes, sCal.dKaidaka and sCal.dHO
                // under the keys X, Y, H and L.
                dic.Add(Kd, sCal.dKaidaka);
                dic.Add(L, sCal.dHO);
                string sMinus = "", sTakasa = "";
                string sHaba = "", sLen = "";
                UdtKeisan uKeisan = getHashiraKeisanRrecord();

                switch (i) {
                case 1:
                    if (!string.IsNullOrEmpty(H.HOKA_1_CON_TAKASA_SHIKI)) {
                        uKeisan.CON_KYODO_CD = H.HOKA_1_CON_KYODO_CD;          // 共有Ｄ２
                        sMinus = H.HOKA_1_CON_MINUS_SHIJI;
                        sTakasa = H.HOKA_1_CON_TAKASA_SHIKI;
                        sHaba = H.HOKA_1_CON_HABA_SHIKI;
                        sLen = H.HOKA_1_CON_LEN_SHIKI;
                        uKeisan.CON_KASHO = H.HOKA_1_CON_KASHO;
                    }
                    break;
                case 2:
                    if (!string.IsNullOrEmpty(H.HOKA_2_CON_TAKASA_SHIKI)) {
                        uKeisan.CON_KYODO_CD = H.HOKA_2_CON_KYODO_CD;          // 共有Ｄ２
                        sMinus = H.HOKA_2_CON_MINUS_SHIJI;
                        sTakasa = H.HOKA_2_CON_TAKASA_SHIKI;
                        sHaba = H.HOKA_2_CON_HABA_SHIKI;
                        sLen = H.HOKA_2_CON_LEN_SHIKI;
                        uKeisan.CON_KASHO = H.HOKA_2_CON_KASHO;
                    }
                    break;
                case 3:
                    if (!string.IsNullOrEmpty(H.HOKA_3_CON_TAKASA_SHIKI)) {
                        uKeisan.CON_KYODO_CD = H.HOKA_3_CON_KYODO_CD;          // 共有Ｄ２
                        sMinus = H.HOKA_3_CON_MINUS_SHIJI;
                        sTakasa = H.HOKA_3_CON_TAKASA_SHIKI;
                        sHaba = H.HOKA_3_CON_HABA_SHIKI;
                        sLen = H.HOKA_3_CON_LEN_SHIKI;
                        uKeisan.CON_KASHO = H.HOKA_3_CON_KASHO;
                    }
                    break;
                case 4:
                    if (!string.IsNullOrEmpty(H.HOKA_4_CON_TAKASA_SHIKI)) {
                        uKeisan.CON_KYODO_CD = H.HOKA_4_CON_KYODO_CD;          // 共有Ｄ２
                        sMinus = H.HOKA_4_CON_MINUS_SHIJI;
                        sTakasa = H.HOKA_4_CON_TAKASA_SHIKI;
                        sHaba = H.HOKA_4_CON_HABA_SHIKI;
                        sLen = H.HOKA_4_CON_LEN_SHIKI;
                        uKeisan.CON_KASHO = H.HOKA_4_CON_KASHO;
                    }
                    break;
                }
                // The multiplier is set even for empty slots. Such records are thrown away because
                // the guard below skips them.
                uKeisan.CON_BAISU = retZeroToOne(T.TORI_BAISU.Value).Value;

                // Only a slot whose takasa formula was copied in is calculated and stored; a slot
                // with an empty formula leaves sTakasa empty and produces no row.
                if (!string.IsNullOrEmpty(sTakasa)) {
                    CalOtherCon(uKeisan, dic, sMinus, sTakasa, sHaba, sLen);
                    SetKeisanRecord(uKeisan);
                }
                
            }
        }

        /// <summary>
        /// 主筋鉄骨(継手以外)数量計算を行います。
        /// </summary>
        /// <param name="iShori">処理【1; Sサイド, 2; SLサイド】</param>
        private void calKataMain(int iShori) {
            UdtKeisan uKeisan;
            int i;
            // The four sides, X1, Y1, X2 and Y2, are stored in order. The fifth entry holds a code
            // that is compared only as a sentinel, so the last real side is always followed by a
            // mismatch and is flushed.
            UdtKeisan[] uKata = new UdtKeisan[5];           // 枠
            // The width is whatever getCalConLen returns for the same pass number.
            decimal dKatahaba = getCalKatahaba(iShori);     // 枠幅
            decimal dKataXlen = getCalKataLen(sCal.dXm);
            decimal dKataYlen = getCalKataLen(sCal.dYm);
            // 丸柱の場合
            string sKeijo = CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN);

            // 枠用に現物を退避する。加工長サマリとの関係上。
            uKata[0] = new UdtKeisan();
            uKata[0].KATASHU_CD = sCal.sKataX1;
            uKata[0].WAKU_LEN = dKataXlen;

            uKata[1] = new UdtKeisan();
            uKata[1].KATASHU_CD = sCal.sKataY1;
            uKata[1].WAKU_LEN = dKataYlen;

            uKata[2] = new UdtKeisan();
            uKata[2].KATASHU_CD = sCal.sKataX2;
            uKata[2].WAKU_LEN = dKataXlen;

            uKata[3] = new UdtKeisan();
            uKata[3].KATASHU_CD = sCal.sKataY2;
            uKata[3].WAKU_LEN = dKataYlen;

            uKata[4] = new UdtKeisan();                 // 番兵
            uKata[4].KATASHU_CD = "???";
            #region 枠用
            // Adjacent sides with the same form code are merged by adding each length into the
            // next entry, and a run is written out when the code changes. With codes A, A, B, B
            // and lengths 0.6, 0.5, 0.6, 0.5, the result is one row A = 1.1 and one row B = 1.1.
            // Codes A, B, A, B give four rows, because only neighbours merge.
            for (i = 1; i <= 4; i++) {
                if (uKata[i - 1].KATASHU_CD == uKata[i].KATASHU_CD) {
                    // Round columns do not merge, so the first side whose code differs from its
                    // neighbour is written with its own length only.
                    if (sKeijo != "R") {
                        uKata[i].WAKU_LEN = uKata[i].WAKU_LEN + uKata[i - 1].WAKU_LEN;
                    }
                } else {
                    // A run with zero or negative accumulated length produces no row.
                    if (uKata[i - 1].WAKU_LEN > 0) {
                        uKeisan = getHashiraKeisanRrecord();
                        uKeisan.BUZAI_CD = 2;
                        uKeisan.KATASHU_CD = uKata[i - 1].KATASHU_CD;
                        uKeisan.WAKU_HABA = dKatahaba;
                        if (sKeijo == "R") {
                            // Round lengths are rounded with MRnd30 and other lengths with MRnd20,
                            // the same split that getCalKataLen and getKoshoKataLen use.
                            uKeisan.WAKU_LEN = CommonUtility.MRnd30(uKata[i - 1].WAKU_LEN);
                        } else {
                            uKeisan.WAKU_LEN = CommonUtility.MRnd20(uKata[i - 1].WAKU_LEN);
                        }

                        uKeisan.WAKU_KASHO = 1;
                        uKeisan.WAKU_BAISU = sCal.iDaisu;
                        // The quantity comes from SetCalcWakuSuryo, which reads the width, length,
                        // count and multiplier set just above.
                        uKeisan.WAKU_SURYO = SetCalcWakuSuryo(uKeisan);
                        uKeisan.PC_KBN_CD = sCal2.sPc;
                        uKeisan.PC_KBN_CD_SUB = sCal2.sPcsb;

                        // As with concrete, a row is stored when its quantity is non-zero or null.
                        if (uKeisan.WAKU_SURYO != 0 || uKeisan.WAKU_SURYO == null) {
                            SetKeisanRecord(uKeisan);
                        }

                        // A round column ends after its first written row; for example, if all
                        // four codes are equal, only the Y2 entry is written, when it meets the
                        // sentinel.
                        if (sKeijo == "R") {
                            // 丸柱であれば全て計算済み
                            return;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 枠の高さ取得
        /// </summary>
        /// <param name="Idx">インデックス</param>
        /// <returns>枠の高さ</returns>
        private decimal getCalKatahaba( int Idx) {

            // The width of the formwork is the same value that getCalConLen gives for this index.
            decimal dConLen = getCalConLen(Idx);
            return dConLen;

        }

        /// <summary>
        /// 枠の外周算出
        /// </summary>
        /// <param name="dKataLen">枠の外周</param>
        /// <returns>枠の外周算出</returns>
        private decimal getCalKataLen(decimal? dKataLen) {
            decimal calLen;
            // 丸柱の場合
            string sKeijo = CommonUtility.IsNullSpace(H.HASHIRA_KEIJO_KBN);
            // For a round column the argument is ignored and the length is Y_DANMEN_SUNPO_METER ×
            // 3.14, so a diameter of 0.8 gives 2.512 before MRnd30. Otherwise the given side
            // length is returned, with null treated as 0.
            if (sKeijo == "R") {
                calLen = CommonUtility.MRnd30(H.Y_DANMEN_SUNPO_METER * 3.14m);
            } else {
                calLen = dKataLen ?? 0;
            }           

            return calLen;
        }

        /// <summary>
        /// 鉄骨以外の枠のコンクリートを計算する
        /// </summary>
        private void calKataOther() {
            // Same four-slot pattern as calConOther, but the gate is the width formula, and
            // KATASHU_CD with WAKU_KASHO are taken from the slot.
            for (int i = 1; i <= 4; i++) {
                string X = "X", Y = "Y", Kd = "H", L = "L";
                Dictionary<string, decimal> dic = new Dictionary<string, decimal>();
                // Both section sizes are read with .Value on every pass, so null sizes throw
                // before any slot is tested.
                dic.Add(X, H.X_DANMEN_SUNPO_METER.Value);
                dic.Add(Y, H.Y_DANMEN_SUNPO_METER.Value);
                dic.Add(Kd, sCal.dKaidaka);
                dic.Add(L, sCal.dHO);
                UdtKeisan uKeisan = getHashiraKeisanRrecord();
                string sMinus = "", sHaba = "", sLen = "";

                switch (i) {
                case 1:
                    if (!string.IsNullOrEmpty(H.HOKA_1_WAKU_HABA_SHIKI)) {
                        uKeisan.KATASHU_CD = H.HOKA_1_KATASHU_CD;      // 共有Ｄ２
                        sMinus = H.HOKA_1_WAKU_MINUS_SHIJI;
                        sHaba = H.HOKA_1_WAKU_HABA_SHIKI;
                        sLen = H.HOKA_1_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = H.HOKA_1_WAKU_KASHO;
                    }
                    break;
                case 2:
                    if (!string.IsNullOrEmpty(H.HOKA_2_WAKU_HABA_SHIKI)) {
                        uKeisan.KATASHU_CD = H.HOKA_2_KATASHU_CD;      // 共有Ｄ２
                        sMinus = H.HOKA_2_WAKU_MINUS_SHIJI;
                        sHaba = H.HOKA_2_WAKU_HABA_SHIKI;
                        sLen = H.HOKA_2_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = H.HOKA_2_WAKU_KASHO;
                    }
                    break;
                case 3:
                    if (!string.IsNullOrEmpty(H.HOKA_3_WAKU_HABA_SHIKI)) {
                        uKeisan.KATASHU_CD = H.HOKA_3_KATASHU_CD;      // 共有Ｄ２
                        sMinus = H.HOKA_3_WAKU_MINUS_SHIJI;
                        sHaba = H.HOKA_3_WAKU_HABA_SHIKI;
                        sLen = H.HOKA_3_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = H.HOKA_3_WAKU_KASHO;
                    }
                    break;
                case 4:
                    if (!string.IsNullOrEmpty(H.HOKA_4_WAKU_HABA_SHIKI)) {
                        uKeisan.KATASHU_CD = H.HOKA_4_KATASHU_CD;      // 共有Ｄ２
                        sMinus = H.HOKA_4_WAKU_MINUS_SHIJI;
                        sHaba = H.HOKA_4_WAKU_HABA_SHIKI;
                        sLen = H.HOKA_4_WAKU_LEN_SHIKI;
                        uKeisan.WAKU_KASHO = H.HOKA_4_WAKU_KASHO;
                    }
                    break;
                }
                uKeisan.WAKU_BAISU = retZeroToOne(T.TORI_BAISU.Value).Value;

                // Only a slot that supplied a non-empty width formula is evaluated by CalOtherKata
                // and stored.
                if (!string.IsNullOrEmpty(sHaba)) {
                    CalOtherKata(uKeisan, dic, sMinus, sHaba, sLen);
                    SetKeisanRecord(uKeisan);
                }
            }
        }

        /// <summary>
        /// 鉄骨（枠）の長さを取得
        /// </summary>
        /// <param name="sHashiraKeijyo">柱形状区分</param>
        /// <returns>鉄骨（枠）の長さ</returns>
        private decimal getKoshoKataLen(string sHashiraKeijyo) {
            decimal dLen = 0;
            // Round: sCal.dYm × 3.14 rounded by MRnd30. Otherwise it is the rectangle perimeter
            // (dXm + dYm) × 2 rounded by MRnd20, so 0.6 and 0.5 give 2.2.
            if (sHashiraKeijyo == "R") {
                dLen = CommonUtility.MRnd30(sCal.dYm * 3.14m);
            } else {
                dLen = CommonUtility.MRnd20( (sCal.dXm + sCal.dYm) * 2);
            }
            return dLen;
        }

        /// <summary>
        /// 定着・継手長さを取得する
        /// </summary>
        /// <param name="idx">定着対象</param>
        /// <param name="sZaicd">材質コード</param>
        /// <param name="iKei">径</param>
        /// <returns>定着・継手長さ</returns>
        private decimal getHashiraTeichakuTsugiteNagasa(eTEI_TGT idx, string sZaicd, int? iKei) {
            // An idx that matches no case returns 0.
            decimal setData = 0;
            // Every case uses the column's CON_KYODO_CD together with the caller's material code,
            // and a null diameter becomes 0.
            string sCon = H.CON_KYODO_CD;
            int iKaihen = iKei ?? 0;

            switch (idx) {
            case eTEI_TGT.SAIKA_TEI_RB:
                // Each case reads four standard values from uHashiraKijun with .Value, so a null
                // in the selected set throws.
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.SAIKA_TEI_RB_TYPE.Value, uHashiraKijun.SAIKA_TEI_RB_KIGO.Value, uHashiraKijun.SAIKA_TEI_RB_KBAI.Value, uHashiraKijun.SAIKA_TEI_RB_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            case eTEI_TGT.SAIKA_TEI_DB:
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.SAIKA_TEI_DB_TYPE.Value, uHashiraKijun.SAIKA_TEI_DB_KIGO.Value, uHashiraKijun.SAIKA_TEI_DB_KBAI.Value, uHashiraKijun.SAIKA_TEI_DB_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            case eTEI_TGT.SAIKA_TEI_IPAN:
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.SAIKA_TEI_IPAN_TYPE.Value, uHashiraKijun.SAIKA_TEI_IPAN_KIGO.Value, uHashiraKijun.SAIKA_TEI_IPAN_KBAI.Value, uHashiraKijun.SAIKA_TEI_IPAN_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            case eTEI_TGT.TGT:
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.TGT_TYPE.Value, uHashiraKijun.TGT_KIGO.Value, uHashiraKijun.TGT_KBAI.Value, uHashiraKijun.TGT_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            case eTEI_TGT.YOT_RB:
                // The two YOT cases have no KIGO value and pass 0 in that position.
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.YOT_RB_TYPE.Value, 0, uHashiraKijun.YOT_RB_KBAI.Value, uHashiraKijun.YOT_RB_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            case eTEI_TGT.YOT_DB:
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.YOT_DB_TYPE.Value, 0, uHashiraKijun.YOT_DB_KBAI.Value, uHashiraKijun.YOT_DB_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            case eTEI_TGT.IPAN_TEI:
                setData = CalTeichakuTsugiteNagasa(uHashiraKijun.IPAN_TEI_TYPE.Value, uHashiraKijun.IPAN_TEI_KIGO.Value, uHashiraKijun.IPAN_TEI_KBAI.Value, uHashiraKijun.IPAN_TEI_LEN.Value, sCon, sZaicd, iKaihen);
                break;
            }

            return setData;
        }

        /// <summary>
        /// 摘要名称出力を行います。
        /// </summary>
        /// <param name="iTekinId">摘要マスタード</param>
        /// <returns>摘要名称</returns>
        private string getTekinName(int iTekinId) {
            // Every description lookup in this file goes through here with the fixed first
            // argument 6.
            return GetTekinNm(6, iTekinId);
        }

        /// <summary>
        /// 摘要取得関数（主筋筋用）
        /// </summary>
        /// <param name="iShukinType">柱主筋摘要</param>
        /// <param name="iTekinType">主筋継手摘要</param>
        /// <returns>摘要名称</returns>
        private string getShukinName(int iShukinType, int iTekinType) {

            string sSetData = "";
            int iCKkey, iCTkey;

            // iTekinType picks a key pair: 1 gives keys 1 and 12, 0 gives 16 and 17, and any other
            // value returns an empty string at once.
            if (iTekinType == 1) {
                iCKkey = 1;
                iCTkey = 12;
            } else if (iTekinType == 0) {
                iCKkey = 16;
                iCTkey = 17;
            } else {
                return "";
            }

            // Main-bar types 3, 4 and 5 always use the first key of the pair. Other types use the
            // second key when either plate flag in sCal2 is set.
            switch (iShukinType) {
            case 3:
            case 4:
            case 5:
                sSetData = getTekinName(iCKkey);
                break;
            default:
                if (sCal2.bPlateCT || sCal2.bPlateCK) {
                    sSetData = getTekinName(iCTkey);
                } else {
                    sSetData = getTekinName(iCKkey);
                }
                break;
            }
            return sSetData;
        }

        /// <summary>
        /// 柱頭・柱脚補強筋の摘要名称を取得する
        /// </summary>
        /// <param name="sHokyokinKbn">補強筋区分</param>
        /// <returns>摘要名称</returns>
        private string getChutoChukyakuHkkTekinName(string sHokyokinKbn) {

            string sSetData = "";
            // A null or space code is normalised first, and any value other than "L" or "H" leaves
            // the name empty.
            sHokyokinKbn = CommonUtility.IsNullSpace(sHokyokinKbn);

            if (sHokyokinKbn == "L") {
                sSetData = getTekinName(2);
            } else if (sHokyokinKbn == "H") {
                sSetData = getTekinName(3);
            }

            // When HASHIRA_TEI_PLATE_HOKYO_FLG is true and either plate indicator equals 1, keys
            // 13 and 14 replace 2 and 3. An unknown code still stays empty.
            if (keisanJoken.HASHIRA_TEI_PLATE_HOKYO_FLG == true) {
                // 鋳鋼板の場合です
                if (sCal.iPlateTS == 1 || sCal.iPlateKS == 1) {
                    if (sHokyokinKbn == "L") {
                        // 片側
                        sSetData = getTekinName(13);
                    } else if (sHokyokinKbn == "H") {
                        // 両側
                        sSetData = getTekinName(14);
                    }
                }                
            }

            return sSetData;
        }

        /// <summary>
        /// 鉄筋アーク・張筋(主筋重量摘要)
        /// </summary>
        /// <param name="sHashiraKeijyoKbn">柱形状区分</param>
        private string getSpHpkinTekinName(string sHashiraKeijyoKbn) {

            string sSetData = "";

            // The code is compared as given, with no IsNullSpace, so null counts as not "R" and
            // picks key 5.
            if (sHashiraKeijyoKbn != "R") {
                sSetData = getTekinName(5);     // 丸以外
            } else {
                sSetData = getTekinName(6);     // 丸か
            }

            return sSetData;
        }

        /// <summary>
        /// 主筋の摘要種別を取得する
        /// </summary>
        private int getShukinTekinType() {

            int iSetData = 0;

            // Returns 3 only when a plate flag is set and HASHIRA_PLATE_ZAI_CHIKAN_FLG is true;
            // otherwise 0.
            if (sCal2.bPlateCK || sCal2.bPlateCT) {
                if (keisanJoken.HASHIRA_PLATE_ZAI_CHIKAN_FLG == true) {
                    iSetData = 3;       // 鋳鋼板
                }
            }

            return iSetData;
        }
        #region 鉄筋計算メイン処理
        /// <summary>
        /// 鉄筋メイン処理
        /// </summary>
        /// <param name="iShori">処理【1: Sサイド、2: SLサイド】</param>
        private void calTetsuMain(int iShori) {
            // パンチ区分
            sCal2.iTkfg = 0;

            // 半四つのパンチ集計＞柱脚の場合は違う集計への振り分けを行います。
            // 半四つで全て記録鉄筋表登録
            if (H.HASHIRA_SHUBETSU_KBN != "3") {
                //非半四つの場合
                setTetsuSb(iShori);
            } else {
                //半四つの場合
                setTetsuHalf(iShori);
            }

        }

        /// <summary>
        /// 柱部材半四つ記録鉄筋表集計
        /// </summary>
        /// <param name="iShori">処理【1: Sサイド、2: SLサイド】</param>
        private void setTetsuHalf(int iShori) {
            // In the half path, pass 2 handles only the joint and hoop setters. Every other pass
            // value handles the main bars, reinforcement, hoops and other bars.
            if (iShori == 2) {
                if (keisanJoken.HASHIRA_HALF_PC_SHIGUCHI_HOOP_PC_SHUKEI_FLG == true) {
                    // The PC codes for pass 2 are set only when the flag is true, and in that case
                    // they are set before the joint setters run; when the flag is false, this
                    // method leaves sSfPc and sSfPcsb unchanged.
                    setHalfPckbnCode(ePCKBN.PC, ref sCal2.sSfPc, ref sCal2.sSfPcsb);
                    
                }
                #region 鉄筋ＰＣ敷口・フウプ
                // 柱鉄筋ハンヨツ 敷口・フウプ
                setHpkinShiguchiData();//HPXX_挿口H情報
                setSpHpkinShiguchiData();
                setHpkinShiguchiHokyo1Data();//SPXX_挿口1
                setHpkinShiguchiHokyo2Data();//SPXX_挿口2

                #endregion

            } else {
                // On the other pass sKzPc and sKzPcsb are always set, to PC or RC depending on the
                // flag, before any rebar setter runs.
                if (keisanJoken.HASHIRA_HALF_PC_KANZASHI_PC_SHUKEI_FLG == true) {
                    setHalfPckbnCode(ePCKBN.PC, ref sCal2.sKzPc, ref sCal2.sKzPcsb);
                    
                } else { 
                    setHalfPckbnCode(ePCKBN.RC, ref sCal2.sKzPc, ref sCal2.sKzPcsb);
                }

                #region 鉄筋付帯鉄筋
                // Main bars come first, followed by the two reinforcement slots from H.HOKYO_1 and
                // H.HOKYO_2.
                setTetsuShukinData();// 半四つ主筋情報    Ｈ３引張
                // 半四つ補強筋情報
                setHokyokinData(H.HOKYO_1_KBN, H.HOKYO_1_ZAI_CD, H.HOKYO_1_KEI, H.HOKYO_1_LEN_METER, H.HOKYO_1_HON);    // Ｈ４
                setHokyokinData(H.HOKYO_2_KBN, H.HOKYO_2_ZAI_CD, H.HOKYO_2_KEI, H.HOKYO_2_LEN_METER, H.HOKYO_2_HON);    // Ｈ４
                #endregion

                #region 鉄筋アーク・張筋

                setIppanHpkinData();        // 一般補強筋
                setSpHpkinData();           // 特殊補強筋
                
                #endregion

                #region 鉄筋PC敷口・フウプ
                // 柱鉄筋ハンヨツ 敷口・フウプ
                setSpSbHpkinData();
                setDaiyaHpkinData();
                #endregion

                #region 鉄筋その他の鉄筋
                // 鉄筋その他の鉄筋
                setKosokukinData();
                #endregion
            }

        }

        /// <summary>
        /// 柱部材(半四つ以外)記録鉄筋表集計
        /// </summary>
        /// <param name="iShori">処理【1: Sサイド、2: SLサイド】</param>
        private void setTetsuSb(int iShori) {
            #region 鉄筋付帯鉄筋
            // The non-half path runs the full sequence on every pass whatever iShori is: main
            // bars, two reinforcement slots, general and special reinforcement, joint and hoop
            // setters, then the other bars.
            setTetsuShukinData();// 主筋情報    Ｈ３引張
            // 補強筋情報
            setHokyokinData(H.HOKYO_1_KBN, H.HOKYO_1_ZAI_CD, H.HOKYO_1_KEI, H.HOKYO_1_LEN_METER, H.HOKYO_1_HON);    // Ｈ４
            setHokyokinData(H.HOKYO_2_KBN, H.HOKYO_2_ZAI_CD, H.HOKYO_2_KEI, H.HOKYO_2_LEN_METER, H.HOKYO_2_HON);    // Ｈ４
            #endregion

            #region 鉄筋アーク・張筋
            setIppanHpkinData();        // 一般補強筋
            setSpHpkinData();           // 特殊補強筋

            #endregion

            #region 鉄筋PC敷口・フウプ
            // 柱鉄筋 敷口・フウプ
            setHpkinShiguchiData();
            setSpHpkinShiguchiData();
            setHpkinShiguchiHokyo1Data();//SPXX_挿口1
            setHpkinShiguchiHokyo2Data();//SPXX_挿口2
            setSpSbHpkinData();
            setDaiyaHpkinData();
            #endregion

            #region 鉄筋その他の鉄筋
            // 鉄筋その他の鉄筋
            setKosokukinData();
            #endregion
        }
        #endregion


        #region 定着鉄筋の摘要名称
        /// <summary>
        /// 主鉄筋の定着鉄筋摘要設定
        /// </summary>
        /// <param name="uCK">ＣＫ鉄筋構造体</param>
        /// <param name="uCT">ＣＴ鉄筋構造体</param>
        /// <param name="uJK">ＪＫ鉄筋構造体</param>
        /// <returns>設定した主筋本数</returns>
        private int setShukinCalType1(ref typeCalTetsuBui uCK, ref typeCalTetsuBui uCT, ref typeCalTetsuBui uJK) {
            int iShukinCnt = 0;
            // Work is done only when the CK and CT counts have a positive product and the JK count
            // is positive; otherwise the method returns 0 and changes nothing.
            if ((uCK.iHon * uCT.iHon > 0) && uJK.iHon > 0) {
                // 最下段
                if (getShukinZaiKeiCheck(uCK, uCT)) {
                    // The count starts as the smaller of CK and CT, and a failing CT and JK join
                    // check resets it to 0.
                    if (uCK.iHon < uCT.iHon) {
                        iShukinCnt = uCK.iHon;
                    } else {
                        iShukinCnt = uCT.iHon;
                    }

                    if (chkShukinJoinTekinKei(uCT, uJK, 0)) {
                        // JK then caps it. For example, CK 8, CT 6 and JK 4 give 6 and then 4.
                        if (uJK.iHon < iShukinCnt) {
                            iShukinCnt = uJK.iHon;
                        }
                    } else {
                        iShukinCnt = 0;
                    }
                }

                if (iShukinCnt > 0) {
                    // iShukinCnt is passed by ref, so the subtraction below uses whatever value
                    // setShukinDataSb leaves in it.
                    setShukinDataSb(1, uCK, ref iShukinCnt, 0);
                    // The same count is taken from all three counts and added to JK.iHonUse; in
                    // the example that leaves CK 4, CT 2, JK 0 and adds 4 to iHonUse. Because the
                    // parameters are ref, the caller sees the new values.
                    uCK.iHon = uCK.iHon - iShukinCnt;
                    uCT.iHon = uCT.iHon - iShukinCnt;
                    uJK.iHon = uJK.iHon - iShukinCnt;
                    uJK.iHonUse = uJK.iHonUse + iShukinCnt;
                }
            }

            return iShukinCnt;
        }
        #endregion
    }
}
