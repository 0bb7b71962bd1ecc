/*
 * Builds the starting state for one beam calculation. setInitHaritoriInfo recreates the sCal and
 * sCal2 work structures and copies T into BT. setInitHariHiroiData then fills blank fields of H
 * from T, L, BH and HPrev and derives lengths into sCal, and it runs its steps in a fixed order
 * because later steps read what earlier ones wrote. For example, span and end lengths must exist
 * before the beam length is computed, and that length must exist before the haunch length that the
 * joint defaults copy. The shape code in H.LIST_KBN picks which source end (inner, centre, outer)
 * feeds the left, centre and right main bar and stirrup setup, and the ST_KEISHIKI codes then zero
 * some counts. The remaining helpers are small lookups and code mappings.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc {
    /// <summary>
    /// N010 Hari算定クラス
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu {

        /// <summary>
        /// 作成日時：2013/12/12
        /// <summary>床コンクリート強度を取得（メインコンかサブコンか混合で判定して返す）</summary>
        /// <param name="sBui">部位</param>
        /// <param name="sKigo">記号</param>
        /// <param name="iKaiSeq">階世代-1</param>
        /// <returns>床コンクリート強度</returns>
        private decimal getYukaListIndexConAtsu(string sBui, string sKigo, int? iKaiSeq) {
            // Stays 0 when neither lookup finds an entry or the found value is null.
            decimal dYuka = 0;

            // A null iKaiSeq is looked up as 0, and the last argument is passed as 0. The floor
            // list is tried first.
            UdtYukaListIndex udtYukaIdx = GetYukaListidx(sBui, sKigo, iKaiSeq ?? 0, 0);

            // The void list is consulted only when the floor list has no entry, so a floor entry
            // with a null thickness still returns 0 and does not fall back.
            if (udtYukaIdx != null) {
                // Returns the ATSU_METER value of the floor entry.
                dYuka = udtYukaIdx.ATSU_METER ?? 0;
            } else {
                UdtVoidListIndex udtVoidIdx = GetVoidListidx(sBui, sKigo, iKaiSeq ?? 0, 0);

                if (udtVoidIdx != null) {
                    // Uses the slab thickness of the void entry.
                    dYuka = udtVoidIdx.SLAB_ATSU_METER ?? 0;
                }
            }
            return dYuka;
        }

        /// <summary>
        /// 作成日時：2013/12/19(木) 　 
        /// <summary>部位記号を部位コードに変換して返す(黄色帯は今回関係ないので0にする)</summary>
        /// <param name="sBuiMoji">部位記号</param>
        /// <returns>部位番号</returns>
        private int getBuitoBuiCd(string sBuiMoji) {
            // Any symbol outside the four listed cases returns 0 without calling GetBuicharToCode.
            int ret = 0;

            // The symbol is passed through IsNullSpace before matching, so the switch compares the
            // normalized text.
            sBuiMoji = CommonUtility.IsNullSpace(sBuiMoji);

            switch (sBuiMoji) {

                // Only G, B, FG and FB are converted. For example, "FG" goes through
                // GetBuicharToCode, while "C" returns 0.
                case "G":
                case "B":
                case "FG":
                case "FB":
                    ret = GetBuicharToCode(sBuiMoji);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 部位ごとに底型種コードの有無を判定する
        /// </summary>
        /// <returns></returns>
        private bool chkKisoJoinSokoKataMinus() {

            // Part symbols other than FG, FB, G and B leave this false.
            bool ret = false;

            // The part symbol comes from sCal.sHariBuiCdToBuiMoji, which setInitHariHiroiData
            // fills from H.BUI_CD.
            switch (sCal.sHariBuiCdToBuiMoji) {

                case "FG":
                case "FB":
                    // For FG and FB, both "0" and an empty code count as no bottom form code.
                    if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) != "0" && CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) != "") {
                        ret = true;
                    } else {
                        ret = false;
                    }
                    break;
                case "G":
                case "B":
                    // For G and B only "0" counts as none, so an empty code returns true here,
                    // unlike the FG/FB branch.
                    switch (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO)) {
                        case "0":
                            ret = false;
                            break;
                        default:
                            ret = true;
                            break;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 作成日時：2013/12/20(金)
        /// <summary>梁の投入倍数配列の取得</summary>
        /// <returns>投入倍数</returns>
        private int getHariToribaisu() {
            // The result is BT.TORI_BAISU times BH.HARI_SU, and a null or 0 factor counts as 1.
            // For example, 2 and 3 give 6, 2 and null give 2, and null and null give 1.
            int iToribaisu = 0;
            //通常倍数が未入力
            if ((BT.TORI_BAISU ?? 0) == 0) {
                //広域の梁数量が未入力
                if ((BH.HARI_SU ?? 0) == 0) {//1固定
                    //タイル入力されていない場合はtoribaisuが0になってしまうので、いじらないでね
                    iToribaisu = 1;
                } else {
                    //それ以外
                    iToribaisu = BH.HARI_SU.Value;
                }
            } else {
                //通常倍数に入力がある場合は、返り値として通常梁数量を代入
                //広域の梁倍数が未入力
                if ((BH.HARI_SU ?? 0) == 0) {
                    //通常倍数を返す
                    iToribaisu = BT.TORI_BAISU.Value;
                } else {
                    // Both factors were entered. For example, HARI_SU 4 and TORI_BAISU 2 give 8.
                    iToribaisu = BH.HARI_SU.Value * BT.TORI_BAISU.Value;
                }
            }
            // BT is read here instead of T because setHariHiroiToribaisu forces T.TORI_BAISU to at
            // least 1, while BT keeps the value as entered.
            return iToribaisu;
        }

        /// <summary>
        /// 作成日時：2013/12/20(金) 　 
        /// <summary>受入先の選択した径を取得</summary>
        /// <param name="iKei">筋の径</param>
        /// <returns>受入先の選択した径</returns>
        private string getTekinKeibetsuZaicd(string sConkyodoCd, int iKei) {
            // An empty string is returned when the diameter is 0, and no lookup is made.
            string sKei = "";

            // Only a diameter of exactly 0 skips the lookup. Any other value, including a negative
            // one, is passed to GetTekinKeiBetsuZaishu with the strength code.
            if (iKei != 0) {
                sKei = GetTekinKeiBetsuZaishu(sConkyodoCd, iKei);
            }
            return sKei;
        }

        /// <summary>
        /// 作成日時：2013/12/25(水) 　 
        /// 変更日時: 2014/01/24 半スパン対応(BugTkr.No1637)
        /// <summary>広域梁のコン強度区分を返す</summary>
        /// <param name="sHariShu">広域梁形状</param>
        /// <param name="iShori">梁処理</param>
        /// <returns>コン強度区分</returns>
        private string getConKyodoCd(string sHariShu, int iShori) {
            // The result is whatever L holds and can be null if that field is null.
            string sConKyody = null;
            // Only shape "3" can take the half-span strength code, and only when iShori equals the
            // half-span member of the processing enum.
            if (sHariShu == "3") {
                if (iShori == (int)K_RC_COMMON_LIB.Constant.Constants.e梁処理.半スパン) {
                    // For example, shape "3" with half-span processing returns
                    // L.HALF_PC_CON_KYODO_CD, while shape "3" with any other processing returns
                    // L.CON_KYODO_CD.
                    sConKyody = L.HALF_PC_CON_KYODO_CD;
                } else {
                    sConKyody = L.CON_KYODO_CD;
                }
            } else {
                // Every shape other than "3" uses the normal strength code, whatever iShori is.
                sConKyody = L.CON_KYODO_CD;
            }
            return sConKyody;
        }

        #region 初期化メソッド
        /// <summary>
        /// 梁通常情報初期化
        /// </summary>
        private void setInitHaritoriInfo() {
            //構造体の初期化
            sCal = new typeCal();
            // Both work structures are replaced, so calling this after setInitHariHiroiData would
            // discard every value that method placed in sCal and sCal2.
            sCal2 = new typeCal2();

            //印刷用にデータ
            BT = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(T);

            // Runs after the copy into BT, so BT keeps the entered TORI_BAISU (possibly null or
            // 0), and only T is raised to 1.
            setHariHiroiToribaisu();
        }

        /// <summary>
        /// 梁広域情報を初期化
        /// 梁広域枝数が入力されていない場合は1を表示に使うだけ
        /// </summary>
        private void setHariHiroiToribaisu() {
            //梁倍数情報がなければ1を初期表示に設定
            if ((T.TORI_BAISU ?? 0) <= 0) {
                // Null, 0 and negative values all become 1. For example, -2 becomes 1 and 3 stays
                // 3.
                T.TORI_BAISU = 1;
            }
        }

        //
        // 引数：なし
        // 戻り値：なし
        // 
        // 内容：梁広域情報を初期化
        //
        /// <summary>
        /// 梁広域情報初期化
        /// </summary>
        private void setInitHariHiroiData() {
            //梁成(広域にない場合は通常を初期値とする)
            sCal.dHarisei = L.HARI_SEI_METER ?? 0;

            //広域からを梁部位記号は広域梁では「一般」固定のため通常からの部位記号を初期値とする
            sCal.sHariBuiCdToBuiMoji = GetBuiCodeToChar(H.BUI_CD);

            //通常から梁形状の取りとめやめ
            sCal.sToriNm = T.TORI_NM;

            //コン強度を広域からリストから取得
            sCal2.sConKyodoCd = L.CON_KYODO_CD;

            //歩掛かりに使う工区区分がない場合、初期値に通常4から初期表示
            if ((H.KUTAI_KBN_CD ?? 0) == 0) {
                // Only a null or 0 code is replaced. The T value copied in may itself be null.
                H.KUTAI_KBN_CD = T.KUTAI_KBN_CD;
            }
            //袖筋カプラー径
            sCal2.iCouplerKei = -1;

            // Null joint widths count as 0. For example, widths 0.3 and 0.2 make dJointL 0.5.
            sCal.dJointHaba1m = H.JOINT_HABA_1_METER ?? 0;
            sCal.dJointHaba2m = H.JOINT_HABA_2_METER ?? 0;
            //ジョイント長さ
            sCal.dJointL = sCal.dJointHaba1m + sCal.dJointHaba2m;

            //通常に対する計算式から反対端下端筋長さを求め計算使用構造体に代入
            sCal.dHanchiLenMeter = getCalHanchiLen(L.HANCHI_LEN_SHIKI, sCal.dHariLen);

            //手配区分（広域2段目）の初期値が残りの筋長計算に設定されていない場合、手配区分、手配区分(通常1段目)、B手配B区分(広域1段目)を合わせる
            H.HIDARI_KBN = getInitHariHiroiTnbType(H.HIDARI_KBN);
            // A blank end kind becomes "A". None of the joint-default cases (B, C, D, E) or the
            // "F" checks act on "A", so such an end keeps its stored joint values.
            H.MIGI_KBN = getInitHariHiroiTnbType(H.MIGI_KBN);

            setInitTanbuInfo();

            //左端部手配統合
            setInitHidariTnbSunpo();

            //スパン
            setInitSpan();

            // Fills a missing or 0 width in H from T. It also sets sCal.dHariMabashiraLow from
            // HPrev when sCal2.iHcnt is above 0, and from T otherwise.
            setInitHariMahashiraHabaSunpo();

            //右端部手配統合
            setInitMigiTanbuSunpo();

            //梁長さ算出
            setInitHarichoSunpo();
            sCal.dHanchiLenMeter = getCalHanchiLen(L.HANCHI_LEN_SHIKI, sCal.dHariLen);

            //スラブ厚
            setInitSlabuAtsuMeter();

            setInitSobanAtsuMeter();

            //梁数量算出
            setInitHariHiroiHarisu();

            //端部ジョイントH,I,J,K取込処理(S-0089)
            setInitHidariTanbuJoinInfo();

            //右端部ジョイントH,I,J,K取込処理(S-0089)
            setInitMigiTanbuJoinInfo();
            // Runs after the end kinds are defaulted and the joint values are filled, because its
            // "F" checks read H.HIDARI_KBN and H.MIGI_KBN.
            setInitShukinTekinHonStHaikin();

            setInitShukinTekinBRNL();

            setInitTopconAtsuMeter();

            setInitJoinSunpo();

            // ﾜﾝﾄﾗPC調整長さの初期化。「手配区分 右端部」が「G」以外(普通筋以外)の時は「0」を入力する
            setInitShukinTeiTanbuLR();

            //スリーブ情報
            setInitSleeveInfo();

            //再計算判定
            setInitShukinReSetup();
            setInitStirrupReSetup();

            // チェックボックス関連の初期化
            setInitShukin_LR_Setup();
        }

        /// <summary>
        /// 手配区分（広域2段目）の残り筋長計算の初期化
        /// 初期表示で何もなかった場合は「A」を設定
        /// </summary>
        private string getInitHariHiroiTnbType(string sTnbKbn) {

            // A null or blank kind is normalized, and an empty result becomes "A". For example, ""
            // gives "A" and "D" stays "D".
            string ret = CommonUtility.IsNullSpace(sTnbKbn);

            if (ret == "") {
                ret = "A";
            }
            return ret;
        }

        /// <summary>
        /// 梁数量
        /// 梁数量が0以下のとき
        /// 1を初期表示としてを代入
        /// </summary>
        private void setInitHariHiroiHarisu() {
            //梁数量
            if (H.HARI_SU <= 0) {
                // Only 0 or negative counts become 1. A null HARI_SU makes the lifted comparison
                // false and stays null, unlike setInitSpan, which treats null as 0.
                H.HARI_SU = 1;
            }
        }

        //
        // 引数：なし
        // 戻り値：なし
        // 
        // 内容：広域梁左端部算１筋長さ算出
        //

        /// <summary>
        /// 梁広域項目統合
        /// 左端部の算定筋長さ
        /// H.HIDARI_SUNPO_METER = HPrev.HARI_MAHASHIRA_HABA_SUNPO_METER - HPrev.MIGI_SUNPO_METER
        /// </summary>
        private void setInitHidariTnbSunpo() {
            // Applies only when sCal2.iHcnt is above 0. At count 0 the left length in H is left as
            // it is.
            if (sCal2.iHcnt > 0) {
                // The left length is the previous segment's width minus its right length. For
                // example, 0.6 - 0.25 gives 0.35. A null previous width makes the result null
                // through lifted arithmetic.
                H.HIDARI_SUNPO_METER = HPrev.HARI_MAHASHIRA_HABA_SUNPO_METER - (HPrev.MIGI_SUNPO_METER ?? 0);
            }
        }

        /// <summary>
        /// スパンをスパン(広域)があればそれ以外は全長(通常情報から取り込む)
        /// </summary>
        private void setInitSpan() {
            //H.SPAN_METERを0にするとエラーがでる
            if ((H.SPAN_METER ?? 0) <= 0) {
                // A null, 0 or negative span takes T.SPAN_METER. That value may also be null,
                // which setInitHarichoSunpo then reads as 0.
                H.SPAN_METER = T.SPAN_METER;
            }
        }

        /// <summary>
        /// 梁複数化は除外
        /// </summary>
        private void setInitHariMahashiraHabaSunpo() {
            //梁幅寸法(広域)が未入力場合
            if ((H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0) == 0) {
                //通常情報から取込み
                H.HARI_MAHASHIRA_HABA_SUNPO_METER = T.HARI_MAHASHIRA_HABA_SUNPO_METER;
            }


            //１段目か２段目かを判断して１段目の場合
            if (sCal2.iHcnt > 0) {
                //構造体を使って計算する部分で使用
                sCal.dHariMabashiraLow = HPrev.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
            } else {
                //２段目と判断している場合はその以外は一段目と同じ計算方法
                sCal.dHariMabashiraLow = T.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0;
            }
        }

        /// <summary>
        /// 右端部手配統合
        /// </summary>
        private void setInitMigiTanbuSunpo() {
            //右端部算定長さ(横断)
            if (BH.MIGI_SUNPO_METER == null) {
                //上端偶数根の場合の横断寸法はmigi=hari/2にならないので上端以外に変更
                //２段目の場合と一段目の場合で分けて
                if (sCal2.iHcnt != sCal.iEnd) {

                    //梁幅寸法が入力されているとき
                    if (BH.HARI_MAHASHIRA_HABA_SUNPO_METER > 0 && BH.HARI_MAHASHIRA_HABA_SUNPO_METER != null) {
                        // Applies only when BH has no right length and this is not the last
                        // segment (sCal2.iHcnt differs from sCal.iEnd). BH's width is halved, so
                        // 0.8 gives 0.4. The test reads BH, but the result is written to H.
                        H.MIGI_SUNPO_METER = BH.HARI_MAHASHIRA_HABA_SUNPO_METER / 2;
                    } else {
                        // When BH has no positive width, half of T's width is used, with null read
                        // as 0.
                        H.MIGI_SUNPO_METER = (T.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0) / 2;
                    }
                } else {
                    // On the last segment the right length is set to 0.
                    H.MIGI_SUNPO_METER = 0;
                }
            }
        }

        //
        // 引数：なし
        // 戻り値：なし
        // 
        // 内容：梁長さ算出
        //
        /// <summary>
        /// 梁長さ算出
        /// </summary>
        private void setInitHarichoSunpo() {

            // Nulls count as 0 in the subtraction. For example, span 6.0, left 0.35 and right 0.4
            // give a beam length of 5.25.
            sCal.dHariLen = (H.SPAN_METER ?? 0) - (H.HIDARI_SUNPO_METER ?? 0) - (H.MIGI_SUNPO_METER ?? 0);
        }

        //記号：入ってなくてトリアイ区分(広域、通常)もなかった場合：上下端部同寸
        /// <summary>
        /// 床トリアイ設計部材区分のセット処理
        /// </summary>
        private void setInitYukaToriaiInfo() {

            // Maps H's kind to the pair (iN, iNShiji): "1" gives (1,1), "2" gives (2,3) and "3"
            // gives (1,2). Any other non-empty kind leaves both fields unchanged.
            switch (CommonUtility.IsNullSpace(H.SLAB_TORIAI_KBN)) {
                case "1":
                    sCal.iN = 1;
                    sCal.iNShiji = 1;
                    break;
                case "2":
                    sCal.iN = 2;
                    sCal.iNShiji = 3;
                    break;
                case "3":
                    sCal.iN = 1;
                    sCal.iNShiji = 2;
                    break;
                case "":
                    // When H's kind is blank, the pair becomes (0,0) only if the floor thickness
                    // is exactly 0 (not null) and there is no floor symbol. A null thickness falls
                    // through to T's kind.
                    if (H.YUKAATSU_METER == 0 && H.YUKAATSU_METER != null && CommonUtility.IsNullSpace(H.YUKA_KIGO) == "") {
                        sCal.iN = 0;
                        sCal.iNShiji = 0;
                    } else {
                        // T's kind uses the same mapping, except that blank is treated like "2"
                        // and gives (2,3).
                        switch (CommonUtility.IsNullSpace(T.SLAB_TORIAI_KBN)) {
                            case "":
                                sCal.iN = 2;
                                sCal.iNShiji = 3;
                                break;
                            case "1":
                                sCal.iN = 1;
                                sCal.iNShiji = 1;
                                break;
                            case "2":
                                sCal.iN = 2;
                                sCal.iNShiji = 3;
                                break;
                            case "3":
                                sCal.iN = 1;
                                sCal.iNShiji = 2;
                                break;
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// 壁トリアイ設計部材区分
        /// </summary>
        private void setInitSobanToriaiInfo() {

            // Same mapping as the floor case, applied to iM and iMShiji: "1" gives (1,1), "2"
            // gives (2,3) and "3" gives (1,2). Other non-empty kinds change nothing.
            switch (CommonUtility.IsNullSpace(H.SOBAN_TORIAI_KBN)) {
                case "1":
                    sCal.iM = 1;
                    sCal.iMShiji = 1;
                    break;
                case "2":
                    sCal.iM = 2;
                    sCal.iMShiji = 3;
                    break;
                case "3":
                    sCal.iM = 1;
                    sCal.iMShiji = 2;
                    break;
                case "":
                    // Gives (0,0) only for a thickness of exactly 0 with no symbol. Otherwise T's
                    // kind decides, and a blank T kind gives (2,3).
                    if (H.SOBAN_ATSU_METER == 0 && H.SOBAN_ATSU_METER != null && CommonUtility.IsNullSpace(H.SOBAN_KIGO) == "") {
                        sCal.iM = 0;
                        sCal.iMShiji = 0;
                    } else {
                        switch (CommonUtility.IsNullSpace(T.SOBAN_TORIAI_KBN)) {
                            case "":
                                sCal.iM = 2;
                                sCal.iMShiji = 3;
                                break;
                            case "1":
                                sCal.iM = 1;
                                sCal.iMShiji = 1;
                                break;
                            case "2":
                                sCal.iM = 2;
                                sCal.iMShiji = 3;
                                break;
                            case "3":
                                sCal.iM = 1;
                                sCal.iMShiji = 2;
                                break;
                        }
                    }

                    break;
            }

        }

        private void setInitHidariTanbuJoinInfo() {

            switch (CommonUtility.IsNullSpace(H.HIDARI_KBN)) {

                case "D":
                case "E":
                    if (H.HIDARI_H_METER == null) {
                        H.HIDARI_H_METER = T.HIDARI_H_METER;
                    }
                    if (H.HIDARI_I_METER == null) {
                        H.HIDARI_I_METER = T.HIDARI_I_METER;
                    }
                    if (H.HIDARI_J_METER == null) {
                        H.HIDARI_J_METER = T.HIDARI_J_METER;
                    }
                    if (H.HIDARI_K_METER == null) {
                        H.HIDARI_K_METER = T.HIDARI_K_METER;
                    }
                    break;
                case "B":
                    if ((H.HIDARI_H_METER ?? 0) == 0) {
                        H.HIDARI_H_METER = CommonUtility.IsNullZero(T.HIDARI_H_METER, L.HANCHI_SEI_METER);
                    }
                    if ((H.HIDARI_I_METER ?? 0) == 0) {
                        H.HIDARI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
                case "C":
                    if ((H.HIDARI_H_METER ?? 0) == 0) {
                        H.HIDARI_H_METER = CommonUtility.IsNullZero(T.HIDARI_H_METER, L.HANCHI_HABA_METER);
                    }
                    if ((H.HIDARI_I_METER ?? 0) == 0) {
                        H.HIDARI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
            }

        }

        /// <summary>
        /// Mirror of the left-end method for the right end, reading H.MIGI_KBN and the MIGI fields
        /// of T, with the same rules for D, E, B and C.
        /// </summary>
        private void setInitMigiTanbuJoinInfo() {

            switch (CommonUtility.IsNullSpace(H.MIGI_KBN)) {
                case "D":
                case "E":
                    if (H.MIGI_H_METER == null) {
                        H.MIGI_H_METER = T.MIGI_H_METER;
                    }
                    if (H.MIGI_I_METER == null) {
                        H.MIGI_I_METER = T.MIGI_I_METER;
                    }
                    if (H.MIGI_J_METER == null) {
                        H.MIGI_J_METER = T.MIGI_J_METER;
                    }
                    if (H.MIGI_K_METER == null) {
                        H.MIGI_K_METER = T.MIGI_K_METER;
                    }
                    break;
                case "B":
                    if ((H.MIGI_H_METER ?? 0) == 0) {
                        H.MIGI_H_METER = CommonUtility.IsNullZero(T.MIGI_H_METER, L.HANCHI_SEI_METER);
                    }
                    if ((H.MIGI_I_METER ?? 0) == 0) {
                        H.MIGI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
                case "C":
                    if ((H.MIGI_H_METER ?? 0) == 0) {
                        H.MIGI_H_METER = CommonUtility.IsNullZero(T.MIGI_H_METER, L.HANCHI_HABA_METER);
                    }
                    if ((H.MIGI_I_METER ?? 0) == 0) {
                        H.MIGI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
            }

        }

        /// <summary>
        /// 梁形状から抑止筋定着配筋長つ端部鉄筋定着長さを設定
        /// 現在両端部形状と梁形状の内容が間違っている可能性がある
        /// </summary>
        private void setInitShukinTekinHonStHaikin() {
            // A missing or unparsable shape code becomes 0. A code that matches no case skips all
            // main bar and stirrup setup in the switch, but the "F" overrides and count clearing
            // below still run.
            int iHariPattern = CommonUtility.ConvStrToInt(H.LIST_KBN, 0);
            switch (iHariPattern) {
                case (int)K_RC_COMMON_LIB.Constant.Constants.e梁形状.C2_C4:
                    // For C2_C4, the last segment (iHcnt nonzero and equal to iEnd) takes the left
                    // end from the inner end and the right end from the outer end. Every other
                    // segment uses the reverse.
                    if (sCal2.iHcnt != 0 && sCal2.iHcnt == sCal.iEnd) {
                        setInitShukin1TekinHon(e取込先.左, e取込元.内端);
                        setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin1TekinHon(e取込先.右, e取込元.外端);

                        setInitShukin2TekinHon(e取込先.左, e取込元.内端);
                        setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin2TekinHon(e取込先.右, e取込元.外端);

                        setInitStirrupInfo(e取込先.左, e取込元.内端);
                        setInitStirrupInfo(e取込先.中央, e取込元.中央);
                        // dST_LEN slots are set directly from L only in this branch (slots 2 and
                        // 3) and in the cantilever branch (slot 2).
                        dST_LEN[2] = L.GAI_GAISHU_ST_LEN_METER ?? 0;
                        setInitStirrupInfo(e取込先.右, e取込元.外端);
                        dST_LEN[3] = L.CHUO_GAISHU_ST_LEN_METER ?? 0;
                    } else {
                        setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                        setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin1TekinHon(e取込先.右, e取込元.内端);

                        setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                        setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin2TekinHon(e取込先.右, e取込元.内端);

                        setInitStirrupInfo(e取込先.左, e取込元.外端);
                        setInitStirrupInfo(e取込先.中央, e取込元.中央);
                        setInitStirrupInfo(e取込先.右, e取込元.内端);
                    }
                    break;
                // A single beam always takes inner on the left, centre in the middle and outer on
                // the right.
                case (int)K_RC_COMMON_LIB.Constant.Constants.e梁形状.一重梁:
                    setInitShukin1TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.外端);

                    setInitShukin2TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.外端);

                    setInitStirrupInfo(e取込先.左, e取込元.内端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    setInitStirrupInfo(e取込先.右, e取込元.外端);
                    break;
                // A cantilever takes the inner end on both sides.
                case (int)K_RC_COMMON_LIB.Constant.Constants.e梁形状.跳ね出し梁:
                    setInitShukin1TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.内端);

                    setInitShukin2TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.内端);

                    setInitStirrupInfo(e取込先.左, e取込元.内端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    dST_LEN[2] = L.GAI_GAISHU_ST_LEN_METER ?? 0;
                    setInitStirrupInfo(e取込先.右, e取込元.内端);
                    break;
                // C1_C3 takes the outer end on both sides.
                case (int)K_RC_COMMON_LIB.Constant.Constants.e梁形状.C1_C3:
                    setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.外端);

                    setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.外端);

                    setInitStirrupInfo(e取込先.左, e取込元.外端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    setInitStirrupInfo(e取込先.右, e取込元.外端);
                    break;
                // H1_H4 takes outer on the left and inner on the right, with no segment test.
                case (int)K_RC_COMMON_LIB.Constant.Constants.e梁形状.H1_H4:
                    setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.内端);

                    setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.内端);

                    setInitStirrupInfo(e取込先.左, e取込元.外端);
                    setInitStirrupInfo(e取込先.中央, e取込元.中央);
                    setInitStirrupInfo(e取込先.右, e取込元.内端);
                    break;
            }

            //梁幅止めのとき
            if (H.HIDARI_KBN == "F") {
                // A left kind of "F" redoes main bars 1 and 2 only, with nothing on the left and
                // outer on the right. The stirrups set by the switch are kept.
                setInitShukin1TekinHon(e取込先.左, e取込元.無);
                setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                setInitShukin1TekinHon(e取込先.右, e取込元.外端);

                setInitShukin2TekinHon(e取込先.左, e取込元.無);
                setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                setInitShukin2TekinHon(e取込先.右, e取込元.外端);
            }

            //梁幅止めのとき
            if (H.MIGI_KBN == "F") {
                // This block runs after the left "F" block, so when both ends are "F" the left
                // side ends up taken from the outer end rather than from nothing.
                setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                setInitShukin1TekinHon(e取込先.右, e取込元.無);

                setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                setInitShukin2TekinHon(e取込先.右, e取込元.無);
            }


            //定着配筋長、定着本数、端部鉄筋定着長さをST、Kがメインのときは0するセット処理(広域)
            setST_KeishikiClearHon(1);
            //定着配筋長、定着本数、端部鉄筋定着長さをST、Kがメインのときは0するセット処理(通常)
            setST_KeishikiClearHon(2);
            //定着配筋長、定着本数、端部鉄筋定着長さをST、Kがメインのときは0するセット処理(印刷用)
            setST_KeishikiClearHon(3);

            //定着配筋長、定着本数、端部鉄筋定着長さをST、Kがメインのときは0するセット処理(YK広域)
            setST_KeishikiClearYK(1);
            //定着配筋長、定着本数、端部鉄筋定着長さをST、Kがメインのときは0するセット処理(YK通常)
            setST_KeishikiClearYK(2);
            //定着配筋長、定着本数、端部鉄筋定着長さをST、Kがメインのときは0するセット処理(YK印刷用)
            setST_KeishikiClearYK(3);
        }

        /// <summary>
        /// 定着配筋長、端部鉄筋判別長用本数のST、Kがメインのときのセット処理（本数のみ）
        /// </summary>
        private void setST_KeishikiClearHon(int istIndex) {

            // Codes "2", "3" and "4" zero the count at the given index. Any other code, including
            // blank, leaves it. The caller passes indexes 1 to 3.
            switch (CommonUtility.IsNullSpace(sST_KEISHIKI[istIndex])) {
                case "2":
                case "3":
                case "4":
                    iST_HON[istIndex] = 0;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 定着配筋長、端部鉄筋判別長用本数のST、Kがメインのときのセット処理（よせつ箇所用）
        /// 判別長計算のよせつ箇所用は初期画面表示時点でよせつ箇所が入ることが確定しているため
        /// それ以外のときの1は初期画面表示の入力するキーボードから入力したときなどのよせつ箇所用
        /// 広域梁の「5」の値は新規キー押下、通常梁の「5」はDBから取得されたよせつ箇所
        /// </summary>
        private void setST_KeishikiClearYK(int istIndex) {

            // The opposite of setST_KeishikiClearHon. Every code except "5" zeroes the
            // weld-location count, so only "5" keeps it. For example, "2" clears the count and "5"
            // keeps it.
            switch (CommonUtility.IsNullSpace(sST_KEISHIKI[istIndex])) {
                case "5":
                    break;
                default:
                    iST_YOSETSU_KASHO[istIndex] = 0;
                    break;
            }
        }
        #endregion
    }
}
