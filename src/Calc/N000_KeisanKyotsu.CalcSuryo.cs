/*
 * Computes reinforcement quantities and lengths from one UdtKeisan row, and looks up codes and
 * result keys in the class's shared lists. Quantities are products of count, dimension, places and
 * multiplier, rounded by CommonUtility helpers: MRound to 2 places, and MRnd20/MRnd30, which the
 * comments describe as truncation to 2 or 3 places. Length helpers add or subtract main-bar,
 * anchorage and input lengths, turning a null result into 0. Main-bar quantity takes its length
 * from TEIJAKU_KANSAN_LEN or TEKIN_TOTAL_LEN depending on keisanJoken.TEIJAKU_CALC_TYPE. Lookups
 * read buiNmList, keisanHari and keisanYuka, which must be filled before these methods are called.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Linq;


namespace K_RC_SERVER.Calc
{
    public abstract partial class N000_KeisanKyotsu
    {
        /// <summary>計算計算を計算して返却(M_Round2)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>枠筋数量</returns>
        protected decimal SetCalcWakuSuryo(UdtKeisan result)
        {
            decimal ret;

            // Worked example: 2 × 3.5 × 4 × 1 = 28, and MRound to 2 places gives 28.00.
            ret =     (decimal)result.WAKU_HABA           //本数 * 加工寸法 * 加工数 * 倍数
                    * (decimal)result.WAKU_LEN
                    * (decimal)result.WAKU_KASHO
                    * (decimal)result.WAKU_BAISU;

            // M_Round(結果2位まで)
            return CommonUtility.MRound(ret, 2);
        }


        /// <summary>計算計算を計算して返却(M_Rd2_0)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>ワイメッシュ数量</returns>
        protected decimal SetCalcWiremeshSuryo(UdtKeisan result)
        {
            decimal ret;

            // Same four-factor product as the frame quantity, but the result goes through MRnd20
            // instead of MRound.
            ret =     (decimal)result.WIRE_HON_1          //本数 * 加工寸法 * 加工数 * 倍数
                    * (decimal)result.WIRE_HON_2
                    * (decimal)result.WIRE_KASHO
                    * (decimal)result.WIRE_BAISU;

            // [配筋-住宅]チェックリストの指摘に基づき、
            // Round2からRd2_0(切り捨て：2)へ変更 2020/08/21
            // M_Round(結果切り捨て2位まで)
            return CommonUtility.MRnd20(ret);
        }
        

        /// <summary>計算計算を計算して返却(Rd2_0)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>機械式定着筋数量</returns>
        protected decimal SetCalcKikaishikiSuryo(UdtKeisan result)
        {
            decimal ret;

            // Four-factor product rounded with MRnd20, the same way as the wiremesh quantity.
            ret =     (decimal)result.KIKAISHIKI_HON_1    //本数 * 加工寸法 * 加工数 * 倍数
                    * (decimal)result.KIKAISHIKI_HON_2
                    * (decimal)result.KIKAISHIKI_KASHO
                    * (decimal)result.KIKAISHIKI_BAISU;

            // M_Round(結果切り捨て2位まで)
            return CommonUtility.MRnd20(ret);
        }


        /// <summary>計算計算を計算して返却(Rd2_0)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>溶接補強筋タグ数量</returns>
        protected decimal SetCalcYosetsuTgtSuryo(UdtKeisan result)
        {
            decimal ret;

            // Same product and MRnd20 rounding, over the YOSETSU_TGT_* fields.
            ret = (decimal)result.YOSETSU_TGT_HON_1     //本数 * 加工寸法 * 加工数 * 倍数
                  * (decimal)result.YOSETSU_TGT_HON_2
                  * (decimal)result.YOSETSU_TGT_KASHO
                  * (decimal)result.YOSETSU_TGT_BAISU;

            // M_Round(結果切り捨て2位まで)
            return CommonUtility.MRnd20(ret);
        }
        

        /// <summary>計算定尺を計算して返却</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>定尺長</returns>
        protected decimal SetCalcTekinTeiLen(UdtKeisan result)
        {
            decimal? ret;
            // Lifted nullable addition: if either side is null the whole sum is null, so the
            // method returns 0 rather than the other side's value (left 1.2, right null gives 0).
            ret = result.HIDARI_TEI_LEN   //主筋左の長さ + 主筋右の長さ
                  + result.MIGI_TEI_LEN;

            // Nullの場合0を返却
            if (ret == null)
            {
                return 0M;
            }
            else
            {
                return (decimal)ret;
            }

        }


        /// <summary>計算計算を計算して返却</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>定尺長</returns>
        protected decimal SetCalcTekinTotalLen(UdtKeisan result)
        {
            decimal? ret;
            // Any null among the four terms makes the whole expression null, so it becomes 0
            // before rounding.
            ret = result.TEKIN_LEN
                  + result.TEI_LEN
                  + (result.TGT_LEN * result.TGT_KASHO);

            // Coalescing to 0M leaves ret non-null, so the later .Value cannot throw.
            ret = CommonUtility.MRnd20(ret ?? 0M);

            return ret.Value;
        }


        /// <summary>計算計算を計算して返却(M_Rnd30)</summary>
        /// <param name="result"></param>
        /// <returns>定尺と尺貫算足交合計長さ</returns>
        protected decimal SetCalcTekinTotalLen30(UdtKeisan result)
        {
            decimal ret;

            // No.2196 UdtKeisan.定尺+定着長さ + (UdtKeisan.入力長さ * UdtKeisan.個所数)
            ret = SetCalcTekinTotalLenNon(result);

            // M_Round(切り捨て3位まで)
            ret = CommonUtility.MRnd30(ret);

            return ret;                             
        }
        

        /// <summary>計算計算を計算して返却</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>定尺と尺貫算足交合計長さ</returns>
        protected decimal SetCalcTekinTotalLenNon(UdtKeisan result)
        {
            decimal? ret;

            // Unrounded total: main length + anchorage length + input length × places. Any null
            // term yields 0.
            ret = result.TEKIN_LEN
                  + result.TEI_LEN
                  + (result.TGT_LEN * result.TGT_KASHO);

            // Nullの場合0を返却
            if (ret == null)
            {
                return 0M;
            }
            else
            {
                return (decimal)ret;
            }
        }
        
        /// <summary>計算計算を計算して返却(Rd2_0)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>定尺と尺貫算足交合計長さ</returns>
        protected decimal SetCalcTekinTotalMinusLen(UdtKeisan result)
        {
            decimal? ret;

            // Subtracting variant, e.g. 5.0 − 0.3 − (0.1 × 2) = 4.5. Nothing clamps the result, so
            // it can go negative.
            ret = result.TEKIN_LEN
                  - result.TEI_LEN
                  - (result.TGT_LEN * result.TGT_KASHO);

            ret = CommonUtility.MRnd20(ret ?? 0M);

            return ret.Value;
        }

        /// <summary>計算計算を計算して返却</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>定尺と尺貫算足交合計長さ</returns>
        protected decimal SetCalcTekinTotalMinusLenNon(UdtKeisan result)
        {
            decimal? ret;

            // Unrounded form of the subtraction; a null term anywhere returns 0.
            ret = result.TEKIN_LEN
                  - result.TEI_LEN
                  - (result.TGT_LEN * result.TGT_KASHO);

            // Nullの場合0を返却
            if (ret == null)
            {
                return 0M;
            }
            else
            {
                return (decimal)ret;
            }
        }



        /// <summary>計算計算を計算して返却</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>梁上端筋,梁下端筋数量</returns>
        private decimal _setCalcTekinSuryo(UdtKeisan result)
        {
            // Shared by SetCalcTekinSuryo and SetCalcTekinSuryo30, which differ only in rounding.
            // Whichever length field is chosen, and each count field, must be set, since .Value
            // throws InvalidOperationException on null.
            decimal ret;

            // 定尺定着単位が切捨以外の場合、主筋計算長を長さとする
            // ※定尺はまだセットされていないため、定尺と入力長をたして対応する
            if (keisanJoken.TEIJAKU_CALC_TYPE != (int)CommonEnum.TeijakuCalc.Kirisute)
            {
                // Any calculation type other than Kirisute uses the standard-length converted
                // length. Kirisute uses the total length.
                ret = result.TEIJAKU_KANSAN_LEN.Value;
            }
            else
            {
                ret = result.TEKIN_TOTAL_LEN.Value;
            }

            // Unrounded, e.g. 4.5 × 2 × 3 × 1 = 27.0. The callers apply the rounding.
            ret = ret
                  * (decimal)result.TEKIN_HON.Value          //主筋寸法 * 本数 * 加工数 * 倍数
                  * (decimal)result.TEKIN_KASHO.Value
                  * (decimal)result.TEKIN_BAISU.Value;

            return ret;
        }


        /// <summary>計算計算を計算して返却(M_Round2)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>梁上端筋,梁下端筋数量</returns>
        protected decimal SetCalcTekinSuryo(UdtKeisan result)
        {
            decimal ret;

            ret = _setCalcTekinSuryo(result);

            // M_Round(結果2位まで)
            return CommonUtility.MRound(ret, 2);
        }


        /// <summary>計算計算を計算して返却(M_Round3)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>梁上端筋,梁下端筋数量</returns>
        protected decimal SetCalcTekinSuryo30(UdtKeisan result)
        {
            decimal ret;

            // Same raw product, rounded to 3 places with M_Round instead.
            ret = _setCalcTekinSuryo(result);

            // M_Round(結果3位まで)
            return CommonUtility.M_Round(ret, 3, 0);
        }


        /// <summary>計算計算を計算して返却(M_Round2)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>梁上端筋,梁下端筋数量(合計値）</returns>
        protected decimal GetCalcTekinSuryoTM20(UdtKeisan result)
        {
            // Picks the length the same way as _setCalcTekinSuryo but multiplies by TEKIN_HON
            // only, without places or multiplier, giving a per-count total.
            decimal ret;

            // 定尺定着単位が切捨以外の場合、主筋計算長を長さとする
            // ※定尺はまだセットされていないため、定尺と入力長をたして対応する
            if (keisanJoken.TEIJAKU_CALC_TYPE != (int)CommonEnum.TeijakuCalc.Kirisute)
            {
                ret = result.TEIJAKU_KANSAN_LEN.Value;
            }
            else
            {
                ret = result.TEKIN_TOTAL_LEN.Value;
            }

            ret = ret * (decimal)result.TEKIN_HON.Value;


            // M_Round(結果2位まで)
            return CommonUtility.M_Round(ret, 2, 0);
        }


        /// <summary>計算計算を計算して返却(M_Round2)</summary>
        /// <param name="result">計算結果(テーブル)</param>
        /// <returns>溶接補強筋数量</returns>
        protected decimal SetCalcYosetsuSuryo(UdtKeisan result)
        {
            decimal ret;

            // Each factor is coalesced to 0, so a missing value gives a quantity of 0 instead of
            // an exception.
            ret = (result.YOSETSU_HON_1 ?? 0)        //本数 * 加工寸法 * 加工数
                  * (result.YOSETSU_HON_2 ?? 0)
                  * (result.YOSETSU_KASHO ?? 0)
                  * (result.YOSETSU_BAISU ?? 0);      //倍数

            // M_Round(結果2位まで)
            return CommonUtility.MRound(ret, 2);
        }


        /// <summary>nullもしくは0だったら1で来る</summary>
        /// <param name="target">nullもしくは0をいれてくださいね</param>
        /// <returns>1で帰る</returns>
        protected int? retZeroToOne(int? target)
        {
            // Null, zero and negative inputs all return 1; only positive values pass through (−3 →
            // 1, 5 → 5).
            int? ret = 1;
            target = target ?? 0;

            // 0ではないか？
            if(target > 0)
            {
                ret = target;
            }

            // 結果返却
            return ret;
        }


        /// <summary>補強筋文字列より補強筋コードを返します。</summary>
        /// <param name="buiChar"></param>
        /// <returns></returns>
        protected int GetBuicharToCode(string buiChar)
        {
            // Both sides are trimmed, so padding in the name or the argument is ignored. A null
            // buiChar makes Trim throw. With duplicate names the first entry in buiNmList wins. No
            // match or a null BUI_CD returns 0.
            int ret = 0;
            // 補強筋マスタより補強筋略称が一致したものを返却
            var buicd = buiNmList.FirstOrDefault(x => x.BUI_MOJI.Trim() == buiChar.Trim());

            if(buicd != null)
            {
                ret = buicd.BUI_CD ?? 0;
            }

            return ret;
        }


        /// <summary>補強筋コードより補強筋文字列を返します。</summary>
        /// <param name="iBuiCd"></param>
        /// <returns></returns>
        protected string GetBuiCodeToChar(int? iBuiCd)
        {
            // A null code is compared as 0. When no entry matches, the result is an empty string,
            // otherwise the trimmed name.
            string ret = "";

            iBuiCd = iBuiCd ?? 0;
            // 補強筋マスタより補強筋コードが一致したものを返却
            var buimoji = buiNmList.FirstOrDefault(x => x.BUI_CD == iBuiCd);

            if (buimoji != null)
            {
                ret = buimoji.BUI_MOJI.Trim();
            }

            return ret;
        }


        /// <summary>計算書式を編集</summary>
        /// <param name="dW"></param>
        /// <param name="dLen"></param>
        /// <param name="iKasho"></param>
        /// <param name="iBaisu"></param>
        /// <returns></returns>
        /// <remarks>高さの規制を変更したら修正すること</remarks>
        protected string GetKoshoShiki(decimal dW,decimal dLen,int iKasho,int iBaisu)
        {
            // The "0.000" format gives three decimals, and only one trailing zero is dropped:
            // 1.500 → "1.50", 2.000 → "2.00", 0.125 stays "0.125".
            string ret = dW.ToString("0.000");
            if( ret.Substring(ret.Length - 1, 1) == "0")
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            string sLen = dLen.ToString("0.000");
            if (sLen.Substring(sLen.Length - 1, 1) == "0")
            {
                sLen = sLen.Substring(0, sLen.Length - 1);
            }

            // Places and multiplier are appended only when they are not 1, e.g. (1.5, 2.25, 1, 2)
            // → "1.50*2.25*2".
            ret += ("*" + sLen);
            if(iKasho != 1)
            {
                ret += ("*" + iKasho.ToString());
            }

            if (iBaisu != 1)
            {
                ret += ("*" + iBaisu.ToString());
            }

            return ret;

        }


        /// <summary>配筋の計算結果のキーを取得</summary>
        /// <param name="sBuiMoji"></param>
        /// <param name="sKigo"></param>
        /// <param name="iKaiSEQ"></param>
        /// <param name="iPlus"></param>
        /// <returns></returns>
        protected UdtHariListIndex GetHariListidx(string sBuiMoji, string sKigo, int iKaiSEQ, int iPlus = 0)
        {
            UdtHariListIndex ret;
            // An unknown name maps to code 0, so the search then matches entries whose BUI_CD is
            // 0.
            int iBuiCd = GetBuicharToCode(sBuiMoji);
            // With a nonzero offset, rows on floor iKaiSEQ or iKaiSEQ + iPlus qualify, and
            // ordering by KAI_SEQ returns the lower floor first. For example, 3 and +1 returns
            // floor 3's row if present, else floor 4's, while −1 prefers floor 2. If several rows
            // share a KAI_SEQ, the stable sort keeps keisanHari order. No match yields the type's
            // default.
            if (iPlus != 0)
            {
                // 繰り返し記号が重複していた場合は各階中で最も下の配筋情報を抽出します。
                ret = keisanHari
                    .Where(x => ( x.KAI_SEQ == iKaiSEQ || x.KAI_SEQ == (iKaiSEQ + iPlus) ) && x.BUI_CD == iBuiCd && x.KIGO == sKigo)
                    .OrderBy(x => x.KAI_SEQ)
                    .FirstOrDefault();
            }
            else
            {
                // 繰り返し記号が重複していた場合は各階中で最も下の配筋情報を抽出します。
                ret = keisanHari
                    .Where(x => x.KAI_SEQ == iKaiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo)
                    .OrderBy(x => x.KAI_SEQ)
                    .FirstOrDefault();
            }
            return ret;
        }


        /// <summary>柱帯の計算結果のキーを取得</summary>
        /// <param name="sBuiMoji"></param>
        /// <param name="sKigo"></param>
        /// <param name="iKeiSEQ"></param>
        /// <param name="iPlus"></param>
        /// <returns></returns>
        protected UdtYukaListIndex GetYukaListidx(string sBuiMoji, string sKigo, int iKeiSEQ, int iPlus = 0)
        {
            // Same search over keisanYuka. The iKeiSEQ argument is compared against KAI_SEQ, and a
            // nonzero offset again prefers the lower sequence.
            UdtYukaListIndex ret;
            int iBuiCd = GetBuicharToCode(sBuiMoji);
            if (iPlus != 0)
            {
                // 繰り返し記号が重複していた場合は各階中で最も下の配筋情報を抽出します。
                ret = keisanYuka
                    .Where(x => (x.KAI_SEQ == iKeiSEQ || x.KAI_SEQ == (iKeiSEQ + iPlus)) && x.BUI_CD == iBuiCd && x.KIGO == sKigo)
                    .OrderBy(x => x.KAI_SEQ)
                    .FirstOrDefault();
            }
            else
            {
                // 繰り返し記号が重複していた場合は各階中で最も下の配筋情報を抽出します。
                ret = keisanYuka
                    .Where(x => x.KAI_SEQ == iKeiSEQ && x.BUI_CD == iBuiCd && x.KIGO == sKigo)
                    .OrderBy(x => x.KAI_SEQ)
                    .FirstOrDefault();
            }
            return ret;
        }
    }
}
