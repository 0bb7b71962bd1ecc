/*
 * Works out main-bar quantities for a slab-type member from one _typYLall record: a target length
 * from anchorage and lap lookups, centre and column-strip pitches, and bar counts for several
 * layouts. Pitches come from nullable uYLI fields, with null read as 0. Case20, Case21 and Case22
 * return 0 for a zero pitch before they divide. Each count divides a length in uWS.uTetsuInfo
 * (dW_E or dW_X) by a pitch, rounds with CommonUtility.M_Round, adds or subtracts one or halves
 * the result for two-diameter layouts, multiplies by dW_F and truncates to int. Case23 also writes
 * flags into recYLall.uWS.uCr; the other methods only read the record.
 */
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 主筋長さ（対象鉄筋の長さ）の算出
        /// </summary>
        private decimal getCalShukinTgtLen(int iKeisanType, decimal? dTgtkasho, string sZai, int? iKei, _typYLall recYLall)
        {
            // Returns 0 unless three things hold: iKeisanType is 上筋長さ or 下筋長さ, dTgtkasho is
            // positive, and BUI_CD is 2 or 9. Otherwise the length comes from
            // getYSTeichakuTsugiteNagasa. Its target is chosen by upper or lower and by BUI_CD,
            // and it also receives the record's CON_KYODO_CD, sZai and iKei.
            decimal dVal = 0;

            //引数処理
            dTgtkasho = (dTgtkasho ?? 0);
            iKei = (iKei ?? 0);

            switch ((eExpand2)iKeisanType)
            {
                //定着長等の共通処理
                case eExpand2.上筋長さ:
                    if (dTgtkasho > 0 && dTgtkasho != null)
                    {
                        // BUI_CD 2 selects SOBAN_UWA_TGT and 9 selects SLAB_UWA_TGT; any other
                        // code leaves dVal at 0.
                        switch (recYLall.uYLI.BUI_CD)
                        {
                            case 2: dVal = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_UWA_TGT, recYLall.uYSK.CON_KYODO_CD, sZai, iKei); break;
                            case 9: dVal = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TGT, recYLall.uYSK.CON_KYODO_CD, sZai, iKei); break;
                        }
                    }
                    break;
                case eExpand2.下筋長さ:
                    if (dTgtkasho > 0 && dTgtkasho != null)
                    {
                        // BUI_CD 2 selects SOBAN_SHITA_TGT and 9 selects SLAB_SHITA_TGT; any other
                        // code leaves dVal at 0.
                        switch (recYLall.uYLI.BUI_CD)
                        {
                            case 2: dVal = getYSTeichakuTsugiteNagasa(eTEI_TGT.SOBAN_SHITA_TGT, recYLall.uYSK.CON_KYODO_CD, sZai, iKei); break;
                            case 9: dVal = getYSTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TGT, recYLall.uYSK.CON_KYODO_CD, sZai, iKei); break;
                        }
                    }
                    break;
                default: break;
            }

            return dVal;
        }

        /// <summary>
        /// 適鉄筋ピッチ（中央鉄筋用）の取得
        /// </summary>
        private decimal getCalTekinPitmChuo(int iTancho, eUD_FLG eUeShita, _typYLall recYLall)
        {
            // Reads the centre-strip pitch for the side (iTancho cast to eTANCHO) and for upper or
            // lower bars. A null field, or a side or flag outside these cases, gives 0. The count
            // methods treat 0 as invalid and return a count of 0.
            decimal dPit = 0;

            switch ((eTANCHO)iTancho)
            {
                //短辺
                case eTANCHO.短辺:
                    switch (eUeShita)
                    {
                        case eUD_FLG.上筋: dPit = recYLall.uYLI.TANPEN_UWA_CHUO_PITCH_METER ?? 0; break;
                        case eUD_FLG.下筋: dPit = recYLall.uYLI.TANPEN_SHITA_CHUO_PITCH_METER ?? 0; break;
                    }
                    break;

                //長辺
                case eTANCHO.長辺:
                    switch (eUeShita)
                    {
                        case eUD_FLG.上筋: dPit = recYLall.uYLI.CHOHEN_UWA_CHUO_PITCH_METER ?? 0; break;
                        case eUD_FLG.下筋: dPit = recYLall.uYLI.CHOHEN_SHITA_CHUO_PITCH_METER ?? 0; break;
                    }
                    break;
            }

            return dPit;
        }

        /// <summary>
        /// 適鉄筋ピッチ（中央鉄筋、柱列鉄筋用）の取得
        /// </summary>
        private decimal getCalTekinPitmCC(int iTancho, eUD_FLG eUeShita, eTC_TYPE ePitShu, _typYLall recYLall)
        {
            // For 中央 this returns the same fields as getCalTekinPitmChuo. ePitShu can also select
            // the column-strip (CHURETSU) pitch fields. Any unmatched ePitShu, side or flag gives
            // 0.
            decimal dPit = 0;

            switch (ePitShu)
            {
                case eTC_TYPE.中央:
                    switch ((eTANCHO)iTancho)
                    {
                        //短辺
                        case eTANCHO.短辺:
                            switch (eUeShita)
                            {
                                case eUD_FLG.上筋: dPit = recYLall.uYLI.TANPEN_UWA_CHUO_PITCH_METER ?? 0; break;
                                case eUD_FLG.下筋: dPit = recYLall.uYLI.TANPEN_SHITA_CHUO_PITCH_METER ?? 0; break;
                            }
                            break;

                        //長辺
                        case eTANCHO.長辺:
                            switch (eUeShita)
                            {
                                case eUD_FLG.上筋: dPit = recYLall.uYLI.CHOHEN_UWA_CHUO_PITCH_METER ?? 0; break;
                                case eUD_FLG.下筋: dPit = recYLall.uYLI.CHOHEN_SHITA_CHUO_PITCH_METER ?? 0; break;
                            }
                            break;
                    }
                    break;

                // The column-strip branch keeps the same side and upper/lower split, reading the
                // CHURETSU pitch fields instead.
                case eTC_TYPE.柱列:
                    switch ((eTANCHO)iTancho)
                    {
                        //短辺
                        case eTANCHO.短辺:
                            switch (eUeShita)
                            {
                                case eUD_FLG.上筋: dPit = recYLall.uYLI.TANPEN_UWA_CHURETSU_PITCH_METER ?? 0; break;
                                case eUD_FLG.下筋: dPit = recYLall.uYLI.TANPEN_SHITA_CHURETSU_PITCH_METER ?? 0; break;
                            }
                            break;

                        //長辺
                        case eTANCHO.長辺:
                            switch (eUeShita)
                            {
                                case eUD_FLG.上筋: dPit = recYLall.uYLI.CHOHEN_UWA_CHURETSU_PITCH_METER ?? 0; break;
                                case eUD_FLG.下筋: dPit = recYLall.uYLI.CHOHEN_SHITA_CHURETSU_PITCH_METER ?? 0; break;
                            }
                            break;
                    }
                    break;
            }

            return dPit;
        }

        //-------------------------------------------------------------
        // 主筋概略重量の算出処理
        //  （主筋適鉄筋本数算出処理の中から呼ばれていたもの）
        //-------------------------------------------------------------
        /// <summary>主筋適鉄筋本数算出処理（スラブ中央リブ用）</summary>
        /// <param name="eTekinShu">適鉄筋の種類＜径の種類数＞　1:径が1種類、2:径が2種類（↑主筋↓小径）</param>
        /// <param name="eTekinDS">適鉄筋の種類＜主筋小径＞　0：大径側、1:小径側</param>
        private int getCalShukinTekinHonCase20(eTKN_KEI eTekinShu, eTKN_KEI eTekinDS
                                                 , eUD_FLG eUeShita
                                                 , _typYLall recYLall)
        {
            // Counts centre-strip bars from member length dW_E and the centre pitch. M_Round mode
            // 1 is the RoundUp named in the formula comments. Example with one diameter: dW_E 1000
            // and pitch 200 give 5, plus 1 is 6, then times dW_F.
            decimal dPit = 0;
            decimal dVal = 0;

            //'上下区分の取得
            _typWS wClass = recYLall.uWS;
            // The short or long side comes from wClass.iTanChoFlg; eUeShita picks upper or lower.
            dPit = this.getCalTekinPitmChuo(wClass.iTanChoFlg, eUeShita, recYLall);
            if (dPit == 0) return (int)dVal;  //'値が０は不正なので箇所数が０を返却する

            //'径の種類数より算出方法を変える
            switch (eTekinShu)
            {
                case eTKN_KEI.径が1種類:
                    //'主筋適鉄筋本数＜１種類＞ = RoundUp（主筋部材長さ　／　適鉄筋ピッチ＜中央＞，0） ＋１) ＊　ＰＣＨ質量
                    dVal = (CommonUtility.M_Round(wClass.uTetsuInfo.dW_E / dPit, 0, 1) + 1) * wClass.uTetsuInfo.dW_F;
                    break;

                case eTKN_KEI.径が2種類: //' 径が2種類

                    switch (eTekinDS)
                    {
                        // With two diameters the plus-one count is halved and shared. The large
                        // side rounds the half with mode 1 and the small side with mode 2.
                        // Example: dW_E 700 and pitch 200 give 3.5, rounded up to 4, plus 1 is 5,
                        // half is 2.5. RoundUp gives 3 large bars; the small share is mode 2
                        // applied to the same 2.5.
                        case eTKN_KEI.大径:
                            //'主筋適鉄筋本数＜２種類＞（大径）
                            //'RoundUp（main_rebar_length／pitch＜中央＞,0 ）／2 ＊ ２ ＊　ＰＣＨ質量 
                            dVal = (CommonUtility.M_Round(wClass.uTetsuInfo.dW_E / dPit, 0, 1) + 1) / 2;
                            dVal = (CommonUtility.M_Round(dVal, 0, 1)) * wClass.uTetsuInfo.dW_F;
                            break;
                        case eTKN_KEI.小径:
                            //'主筋適鉄筋本数＜２種類＞（小径）
                            //'RoundUp（main_rebar_length／pitch＜中央＞,0 ）／2 ＊ ２　＊　ＰＣＨ質量 
                            dVal = (CommonUtility.M_Round(wClass.uTetsuInfo.dW_E / dPit, 0, 1) + 1) / 2;
                            dVal = (CommonUtility.M_Round(dVal, 0, 2)) * wClass.uTetsuInfo.dW_F;
                            break;
                    }
                    break;
            }

            // The (int) cast drops any fraction left after multiplying by dW_F.
            return (int)dVal;
        }

        /// <summary>主筋適鉄筋本数算出処理（スラブ中央と柱列リブ用）</summary>
        /// <param name="eTekinShu">適鉄筋の種類＜径の種類数＞　1:径が1種類、2:径が2種類（↑主筋↓小径）</param>
        /// <param name="eTekinDS">適鉄筋の種類＜主筋小径＞　0：大径側、1:小径側</param>
        /// <param name="ePit">鉄筋ピッチ種類</param>
        private int getCalShukinTekinHonCase21(eTC_TYPE ePit, eTKN_KEI eTekinKei, eTKN_KEI eTekinDS
                                                , eUD_FLG eUeShita
                                                , _typYLall recYLall)
        {
            // Works like Case20, but ePit picks the centre or column-strip pitch through
            // getCalTekinPitmCC. The centre span also excludes two column-strip widths dW_X.
            decimal dPit = 0;
            decimal dVal = 0;

            //上下区分の取得
            _typWS wClass = recYLall.uWS;
            dPit = this.getCalTekinPitmCC(wClass.iTanChoFlg, eUeShita, ePit, recYLall);

            if (dPit == 0) return (int)dVal;  //'値が０は不正なので箇所数が０を返却する

            //径の種類数より算出方法を変える	
            switch (eTekinKei)
            {

                case eTKN_KEI.径が1種類:
                    //鉄筋ピッチ種類の取得
                    switch (ePit)
                    {

                        case eTC_TYPE.中央:
                            //'主筋適鉄筋本数＜中央１種類＞ ＝ ｛main_rebar_length － 2＊RlongChuretsu｝／ChuloPit ＊　ＰＣＨ質量 
                            dVal = (wClass.uTetsuInfo.dW_E - (2 * wClass.uTetsuInfo.dW_X)) / dPit;
                            // Example: dW_E 6000, dW_X 1000 and pitch 200 give 4000/200 = 20.
                            // Rounded up that stays 20, minus 1 is 19, then times dW_F. Here one
                            // is subtracted, whereas Case20 adds one.
                            dVal = (CommonUtility.M_Round(dVal, 0, 1) - 1) * wClass.uTetsuInfo.dW_F;
                            break;

                        case eTC_TYPE.柱列:
                            //'主筋適鉄筋本数 ＝ RoundUp（ピッチ種類／ＲｌｏｎｇＣｈｕｒｅｔｓｕ）* ＰＣＨ質量 
                            dVal = (CommonUtility.M_Round(wClass.uTetsuInfo.dW_X / dPit, 0, 1) + 1) * 2 * wClass.uTetsuInfo.dW_F;
                            break;
                    }
                    break;

                case eTKN_KEI.径が2種類: //' 'スラブ中央リブ用　径が2種類

                    //鉄筋ピッチ種類の取得
                    switch (ePit)
                    {
                        //. 径の種類数に関係なく計算
                        case eTC_TYPE.中央:
                            dVal = (wClass.uTetsuInfo.dW_E - (2 * wClass.uTetsuInfo.dW_X)) / dPit;//距離
                            dVal = ((CommonUtility.M_Round(dVal, 0, 1) - 1) / 2);//箇所数（距離を1つ飛ばしで数える）
                            // The halved count goes to the large side through mode 1 and to the
                            // small side through mode 2. For example, 20 positions give (20-1)/2 =
                            // 9.5, which each diameter rounds its own way.
                            switch (eTekinDS)
                            {
                                case eTKN_KEI.大径:
                                    //'主筋適鉄筋本数＜中央２種類＞（大径） ＝｛main_rebar_length -2＊RlongChuretsu｝／centralPit 2 ＊ ２ ＊　ＰＣＨ質量 
                                    dVal = (CommonUtility.M_Round(dVal, 0, 1)) * wClass.uTetsuInfo.dW_F;
                                    break;
                                case eTKN_KEI.小径:
                                    //'主筋適鉄筋本数＜中央２種類＞（小径） ＝｛main_rebar_length -2＊RlongChuretsu｝／centralPit 2 ＊ ２　＊　ＰＣＨ質量 
                                    dVal = (CommonUtility.M_Round(dVal, 0, 2)) * wClass.uTetsuInfo.dW_F;
                                    break;
                            }
                            break;

                        case eTC_TYPE.柱列:
                            //'主筋適鉄筋本数＜柱列２種類＞ 		＝ RoundUp（RlongChuretsu／ピッチ種類,0）／2 ＊ ２ ＊　ＰＣＨ質量 
                            dVal = (CommonUtility.M_Round(wClass.uTetsuInfo.dW_X / dPit, 0, 1) + 1) / 2;
                            switch (eTekinDS)
                            {
                                case eTKN_KEI.大径:
                                    dVal = (CommonUtility.M_Round(dVal, 0, 1)) * 2 * wClass.uTetsuInfo.dW_F;
                                    break;
                                case eTKN_KEI.小径:
                                    dVal = (CommonUtility.M_Round(dVal, 0, 2)) * 2 * wClass.uTetsuInfo.dW_F;
                                    break;
                            }
                            break;
                    }
                    break;
            }

            return (int)dVal;
        }

        //-------------------------------------------------------------
        // 主筋概略重量の算出   適鉄筋のパターン別でSelectCase  
        //-------------------------------------------------------------
        /// <summary>主筋適鉄筋本数算出処理（大梁用）</summary>
        private int getCalShukinTekinHonCase22(eTKN_KEI eKeiShu, eTKN_KEI eDSfg, eUD_FLG eUeShita, _typYLall recYLall)
        {
            // Counts centre bars from dW_E and the centre pitch. The rounded-up quotient is then
            // adjusted by -1, 0 or +1 according to the code iTyake. Which codes add or subtract
            // differs between the short side and the long side.
            decimal dPit = 0;
            decimal dVal = 0;
            int sDSpn;
            int iST;

            _typWS wClass = recYLall.uWS;

            //'直線定着長さ寸法が与えられているかどうか（鉄筋情報）それにより定着のパターンが違ってくるので。
            int iTyake;
            // A KATA_SHIJI_KBN that does not parse as an integer becomes 0. Codes outside 1 to 5
            // match no switch case below, so dVal stays the bare rounded quotient and is not
            // multiplied by dW_F.
            if (!int.TryParse(recYLall.uYLI.KATA_SHIJI_KBN, out iTyake)) iTyake = 0;

            // As in Case20 and Case21, a zero pitch returns 0 before the divisions below.
            dPit = this.getCalTekinPitmChuo(wClass.iTanChoFlg, eUeShita, recYLall);
            if (dPit == 0) return (int)dVal;  //'値が０は不正なので箇所数が０を返却する

            // '２種類でも中央鉄筋で２種類は無いのでここからは、径一種類
            if (wClass.iTanChoFlg == (int)eTANCHO.短辺)
            {
                // On the short side, code 1 subtracts one, codes 2, 4 and 5 keep the count, and
                // code 3 adds one. Example: dW_E 1000 and pitch 300 give 3.33, rounded up to 4;
                // code 3 gives 5, then times dW_F.
                if (eKeiShu == eTKN_KEI.径が1種類)
                {
                    //'主筋適鉄筋本数＜中央１種類＞＝ RoundUp（部材長さ／ピッチ＜中央＞,0）＊ＰＣＨ質量
                    dVal = CommonUtility.M_Round((wClass.uTetsuInfo.dW_E / dPit), 0, 1);
                    switch (iTyake)
                    {
                        case 1:
                            dVal = (dVal - 1) * wClass.uTetsuInfo.dW_F;
                            break;
                        case 2:
                        case 4:
                        case 5:
                            dVal = dVal * wClass.uTetsuInfo.dW_F;
                            break;
                        case 3:
                            dVal = (dVal + 1) * wClass.uTetsuInfo.dW_F;
                            break;
                    }
                }
                else
                {
                    //'２種類＜ピッチ種類の計算＞
                    //'末番鉄筋の定着が直線かどうか＜径２種類＞
                    //'必ず末番鉄筋＝副筋であることが確定
                    //'定着がどちらが直線かによって定着の加算値は違ってくる。

                    //'径の大小によって、パターンが違ってくる
                    //'大径が直線で定着されているかどうか
                    //'ここではstrDSfgで径の大小を取得してる。
                    if (eDSfg == eTKN_KEI.大径)
                    {
                        sDSpn = 1;//'小径が直線
                    }
                    else
                    {
                        sDSpn = 2;//'大径が直線
                    }

                    dVal = CommonUtility.M_Round((wClass.uTetsuInfo.dW_E / dPit), 0, 1);
                    // The two diameters share the positions, so the adjusted count is halved and
                    // rounded with sDSpn. Example: quotient 4 with code 3 gives (4+1)/2 = 2.5,
                    // which the large and small sides round by their own modes.
                    switch (iTyake)
                    {
                        case 1:
                            dVal = CommonUtility.M_Round((dVal - 1) / 2, 0, sDSpn) * wClass.uTetsuInfo.dW_F;
                            break;
                        case 2:
                        case 4:
                        case 5:
                            dVal = CommonUtility.M_Round((dVal / 2), 0, sDSpn) * wClass.uTetsuInfo.dW_F;
                            break;
                        case 3:
                            dVal = CommonUtility.M_Round((dVal + 1) / 2, 0, sDSpn) * wClass.uTetsuInfo.dW_F;
                            break;
                    }
                }
            }
            else
            {
                //'径の種類数より算出方法を変える
                if (eKeiShu == eTKN_KEI.径が1種類)
                {
                    //'本数＜中央１種類＞＝ Round((main_rebar_length／pitch_long,0)／2＋１))＊ＰＣＨ質量
                    //'主筋（define_bar_length_trim）
                    dVal = CommonUtility.M_Round(wClass.uTetsuInfo.dW_E / dPit, 0, 1);
                    // On the long side, codes 1, 2 and 3 keep the count, code 4 subtracts one and
                    // code 5 adds one. This groups the codes differently from the short side.
                    switch (iTyake)
                    {
                        case 1:
                        case 2:
                        case 3:
                            dVal = dVal * wClass.uTetsuInfo.dW_F;
                            break;
                        case 4:
                            dVal = (dVal - 1) * wClass.uTetsuInfo.dW_F;
                            break;
                        case 5:
                            dVal = (dVal + 1) * wClass.uTetsuInfo.dW_F;
                            break;
                    }
                }
                else
                {
                    //'２種類＜径の場合＞＝Round（（main_rebar_length／pitch_long,0)／2＋１))＊ＰＣＨ質量
                    //'径一番目は直線で径二番目は定着されているかどうか

                    //'径の大小によって、パターンが違ってくる
                    if (eDSfg == eTKN_KEI.大径)
                    {
                        sDSpn = 1;
                    }
                    else
                    {
                        sDSpn = 2;
                    }

                    // Halving works as on the short side but uses the long-side grouping of codes.
                    // Example: quotient 7 with code 5 gives (7+1)/2 = 4, then times dW_F.
                    dVal = CommonUtility.M_Round((wClass.uTetsuInfo.dW_E / dPit), 0, 1);

                    // iST is only a copy of iTyake used as the switch value.
                    iST = iTyake;

                    switch (iST)
                    {
                        case 1:
                        case 2:
                        case 3:
                            dVal = CommonUtility.M_Round((dVal / 2), 0, sDSpn) * wClass.uTetsuInfo.dW_F;
                            break;
                        case 4:
                            dVal = CommonUtility.M_Round((dVal - 1) / 2, 0, sDSpn) * wClass.uTetsuInfo.dW_F;
                            break;
                        case 5:
                            dVal = CommonUtility.M_Round((dVal + 1) / 2, 0, sDSpn) * wClass.uTetsuInfo.dW_F;
                            break;

                    }
                }
            }

            return (int)dVal;
        }

        private int getCalShukinTekinHonCase23(string sZai, int iKei, ref _typYLall recYLall)
        {

            // Counts column-strip bars when the sZai/iKei pair matches the first or second
            // column-strip bar of the side in use. BUI_CD 9 reads the UWA fields and 2 the SHITA
            // fields. A welded-joint count is then added. The record is taken by ref, and each
            // match sets a flag under recYLall.uWS.uCr to 1.
            decimal dValue = 0;
            decimal dValue1 = 0;

            bool blnPitchA;
            bool blnPitchB;

            // iTanChoFlg 1 selects the TANPEN fields and 2 the CHOHEN fields. Any other value
            // leaves the column-strip count at 0.
            int iDtype = recYLall.uWS.iTanChoFlg;

            //'spiral対応
            if (recYLall.uYLI.E_HANI_FLG == false)
            {
                // This test keeps the pitch used below positive. The BUI_CD 9 branch is reached
                // only when uUeChuretsu.dPitm > 0. The other branch is reached only with BUI_CD 2
                // and uShitaChuretsu.dPitm > 0. So neither division can be by zero.
                if ((recYLall.uWS.uUeChuretsu.dPitm > 0 && recYLall.uYLI.BUI_CD == 9) || (recYLall.uWS.uShitaChuretsu.dPitm > 0 && recYLall.uYLI.BUI_CD == 2))
                {
                    if (iDtype == 1)
                    {
                        if (recYLall.uYLI.BUI_CD == 9)
                        {
                            //'上側
                            if (sZai == recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1 && iKei == recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1)
                            {
                                blnPitchA = true;
                            }
                            else
                            {
                                blnPitchA = false;
                            }

                            if (sZai == recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2 && iKei == recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2)
                            {
                                blnPitchB = true;
                            }
                            else
                            {
                                blnPitchB = false;
                            }

                            if (blnPitchA == true || blnPitchB == true)
                            {
                                // When both column-strip diameters are set, each bar type uses
                                // twice the pitch. Example: dW_X 1000 and pitch 200 with both set
                                // give 1000/400 = 2.5, rounded up to 3 and doubled to 6. With one
                                // set they give 5, doubled to 10. Each is then multiplied by dW_F.
                                // No one is added here, unlike Case21.
                                if (recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1 > 0 && recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2 > 0)
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / (recYLall.uWS.uUeChuretsu.dPitm * 2), 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;


                                }
                                else
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / recYLall.uWS.uUeChuretsu.dPitm, 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;
                                }

                                // If sZai and iKei match both bars, both flags are set, but the
                                // count is still computed only once.
                                if (blnPitchA == true)
                                {
                                    recYLall.uWS.uCr.iC_STS1 = 1;
                                }

                                if (blnPitchB == true)
                                {
                                    recYLall.uWS.uCr.iC_STS2 = 1;
                                }

                            }
                            else
                            {
                                dValue = 0;
                            }
                        }
                        else
                        {
                            //'下側
                            if (sZai == recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1 && iKei == recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1)
                            {
                                blnPitchA = true;
                            }
                            else
                            {
                                blnPitchA = false;
                            }

                            if (sZai == recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2 && iKei == recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2)
                            {
                                blnPitchB = true;
                            }
                            else
                            {
                                blnPitchB = false;
                            }

                            if (blnPitchA == true || blnPitchB == true)
                            {
                                // This follows the upper short-side logic using the SHITA fields
                                // and the uShitaChuretsu pitch; matches set iC_SBS1 and iC_SBS2.
                                if (recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1 > 0 && recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2 > 0)
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / (recYLall.uWS.uShitaChuretsu.dPitm * 2), 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;

                                }
                                else
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / recYLall.uWS.uShitaChuretsu.dPitm, 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;
                                }

                                if (blnPitchA == true)
                                {
                                    recYLall.uWS.uCr.iC_SBS1 = 1;
                                }

                                if (blnPitchB == true)
                                {
                                    recYLall.uWS.uCr.iC_SBS2 = 1;
                                }
                            }
                            else
                            {
                                dValue = 0;
                            }
                        }
                    }
                    else if (iDtype == 2)
                    {
                        //'長辺
                        if (recYLall.uYLI.BUI_CD == 9)
                        {
                            //'上側
                            if (sZai == recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_1 && iKei == recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1)
                            {
                                blnPitchA = true;
                            }
                            else
                            {
                                blnPitchA = false;
                            }

                            if (sZai == recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_2 && iKei == recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2)
                            {
                                blnPitchB = true;
                            }
                            else
                            {
                                blnPitchB = false;
                            }

                            if (blnPitchA == true || blnPitchB == true)
                            {
                                // Long side upper: this reads the CHOHEN_UWA fields, divides by
                                // uUeChuretsu.dPitm, and sets iC_LTS1 and iC_LTS2.
                                if (recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1 > 0 && recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2 > 0)
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / (recYLall.uWS.uUeChuretsu.dPitm * 2), 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;

                                }
                                else
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / recYLall.uWS.uUeChuretsu.dPitm, 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;
                                }

                                if (blnPitchA == true)
                                {
                                    recYLall.uWS.uCr.iC_LTS1 = 1;
                                }

                                if (blnPitchB == true)
                                {
                                    recYLall.uWS.uCr.iC_LTS2 = 1;
                                }
                            }
                            else
                            {
                                dValue = 0;
                            }

                        }
                        else
                        {
                            //'下側
                            if (sZai == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_1 && iKei == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1)
                            {
                                blnPitchA = true;
                            }
                            else
                            {
                                blnPitchA = false;
                            }

                            if (sZai == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_2 && iKei == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2)
                            {
                                blnPitchB = true;
                            }
                            else
                            {
                                blnPitchB = false;
                            }

                            if (blnPitchA == true || blnPitchB == true)
                            {
                                // Long side lower: this reads the CHOHEN_SHITA fields, divides by
                                // uShitaChuretsu.dPitm, and sets iC_LBS1 and iC_LBS2.
                                if (recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1 > 0 && recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2 > 0)
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / (recYLall.uWS.uShitaChuretsu.dPitm * 2), 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;

                                }
                                else
                                {
                                    dValue = CommonUtility.M_Round(recYLall.uWS.uTetsuInfo.dW_X / recYLall.uWS.uShitaChuretsu.dPitm, 0, 1);
                                    dValue = dValue * 2 * recYLall.uWS.uTetsuInfo.dW_F;
                                }

                                if (blnPitchA == true)
                                {
                                    recYLall.uWS.uCr.iC_LBS1 = 1;
                                }

                                if (blnPitchB == true)
                                {
                                    recYLall.uWS.uCr.iC_LBS2 = 1;
                                }
                            }
                            else
                            {
                                dValue = 0;
                            }

                        }
                    }
                }
            }


            //'溶接継手
            if ((recYLall.uYLI.BUI_CD == 2 || recYLall.uYLI.BUI_CD == 9) && recYLall.uWS.uTetsuInfo.dTSP > 0)
            {
                // This term does not depend on the column-strip part, so it is added even when
                // E_HANI_FLG is true or no bar matched. It takes the count calWWDiv returns for
                // dTSP, subtracts one, and multiplies by dW_F.
                dValue1 = recYLall.uWS.uTetsuInfo.calWWDiv(recYLall.uWS.uTetsuInfo.dTSP);
                dValue1 = (dValue1 - 1) * recYLall.uWS.uTetsuInfo.dW_F;
            }

            // Both parts are summed as decimals and truncated to int once.
            return (int)(dValue + dValue1);
        }

        /// <summary>主筋適鉄筋本数算出処理（スラブ・小梁・戸建て床用）</summary>
        private int getCalShukinTekinHonCase24(_typYLall recYLall)
        {
            _typCalTetsuInfo wCaLtkTet = recYLall.uWS.uTetsuInfo;
            // Reads only uWS.uTetsuInfo: the count calWWDiv returns for dBENDP, times dW_F,
            // truncated to int. Nothing is subtracted here, unlike the welded-joint term in
            // Case23.
            return (int)(wCaLtkTet.calWWDiv(wCaLtkTet.dBENDP) * wCaLtkTet.dW_F);
        }

        /// <summary>主筋適鉄筋本数算出処理（端点）</summary>
        private int getCalShukinTekinHonCase25(_typYLall recYLall)
        {
            _typCalTetsuInfo wCaLtkTet = recYLall.uWS.uTetsuInfo;
            // Same form as Case24, with the dTEP spacing in place of dBENDP.
            return (int)(wCaLtkTet.calWWDiv(wCaLtkTet.dTEP) * wCaLtkTet.dW_F);
        }

        /// <summary>主筋適鉄筋本数算出処理（鉄筋勾配）</summary>
        private int getCalShukinTekinHonCase26(_typYLall recYLall)
        {
            _typCalTetsuInfo wCaLtkTet = recYLall.uWS.uTetsuInfo;
            // Same form again with dTCP. Case24, Case25 and Case26 differ only in which uTetsuInfo
            // spacing they pass to calWWDiv.
            return (int)(wCaLtkTet.calWWDiv(wCaLtkTet.dTCP) * wCaLtkTet.dW_F);
        }
    }
}
