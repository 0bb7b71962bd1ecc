/*
 * Works out the unit weight of a steel member and hands out the result lists the calculation class
 * has built up. calTekkotsuTanju uses a section formula when the material code is BH, BT, BB, BX
 * or BY and that code's flag is false. Any other case looks up a weight in the material table.
 * Both paths go through the same rounding. Each Get…Keka accessor returns the class's own list
 * object, or null when it is empty. GetTekotsuKeisanKeka also renumbers its items, and
 * GetZatsuShiryoTekinMeisai returns its list even when empty.
 */
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;

namespace K_RC_SERVER.Calc
{
    public abstract partial class N000_KeisanKyotsu
    {
        /// <summary>
        /// [機能] 手開鉄筋単重計算
        /// </summary>
        /// <param name="jidotanju">自動タンジュ</param>
        /// <param name="zairyo">材料名称検索Excelデータ</param>
        /// <param name="tekotsuKeisan">手開材料寸法単位K単位変換後</param>
        /// <returns>計算値</returns>
        protected decimal? calTekkotsuTanju(UdtSJidotanju jidotanju, IEnumerable<UdtSZairyo> zairyo, UdtSCalc tekotsuKeisan)
        {
            decimal? result;

            // The four section dimensions are nullable, so a null size makes every formula below
            // null.
            decimal? valM, valB, valT, valH;

            // Each size is divided by 1000 before use: a SIZE_A of 300 becomes 0.3.
            valM = tekotsuKeisan.SIZE_A / 1000;
            valB = tekotsuKeisan.SIZE_B / 1000;
            valT = tekotsuKeisan.SIZE_C / 1000;
            valH = tekotsuKeisan.SIZE_D / 1000;

            // The formula is used only when the code matches and its flag is false; a true flag
            // sends the same code to the table lookup in the else branch.
            if (tekotsuKeisan.ZAISHU_CD == "BH"
                && jidotanju.BH_FLG == false)
            {
                // Two B×H pieces plus a middle piece (M − 2H)×T, each times the ratio. With M=0.3,
                // B=0.15, H=0.01, T=0.0065 and BH_HIJU=7.85: 0.02355 + 0.0142870 = 0.0378370, then
                // ×1000 gives 37.837.
                result = valB * valH * jidotanju.BH_HIJU * 2 + (valM - valH * 2) * valT * jidotanju.BH_HIJU;
                // Each term multiplies two sizes already divided by 1000, so this ×1000 leaves the
                // result at one thousandth of size×size×ratio.
                result = result * 1000.0M;
            }
            else if (tekotsuKeisan.ZAISHU_CD == "BT"
                && jidotanju.BT_FLG == false)
            {
                // One B×H piece plus (M − H)×T, with a single H taken off M.
                result = valB * valH * jidotanju.BT_HIJU + (valM - valH) * valT * jidotanju.BT_HIJU;
                result = result * 1000.0M;
            }
            else if (tekotsuKeisan.ZAISHU_CD == "BB"
                && jidotanju.BB_FLG == false)
            {
                // Two M×T pieces plus two (B − 2T)×H pieces.
                result = valM * valT * jidotanju.BB_HIJU * 2 + (valB - valT * 2) * valH * jidotanju.BB_HIJU * 2;
                result = result * 1000.0M;
            }
            else if (tekotsuKeisan.ZAISHU_CD == "BX"
                && jidotanju.BX_FLG == false)
            {
                // Four B×H pieces plus two (M − 2H)-based pieces, the second of them shortened by
                // a further T.
                result = valB * valH * jidotanju.BX_HIJU * 4 + (valM - valH * 2) * valT * jidotanju.BX_HIJU * 1 + (valM - valH * 2 - valT) * valT * jidotanju.BX_HIJU * 1;
                result = result * 1000.0M;
            }
            else if (tekotsuKeisan.ZAISHU_CD == "BY"
                && jidotanju.BY_FLG == false)
            {
                // Three B×H pieces plus two pieces, the second with length M − H − T/2.
                result = valB * valH * jidotanju.BY_HIJU * 3 + (valM - valH * 2) * valT * jidotanju.BY_HIJU * 1 + (valM - valH - valT / 2) * valT * jidotanju.BY_HIJU * 1;
                result = result * 1000.0M;
            }
            else
            {
                // The lookup needs an exact match on the code and all four raw, unscaled sizes. If
                // no row matches, FirstOrDefault gives the default value of TANI_JURYO's type.
                result = zairyo.Where(x => x.ZAISHU_CD == tekotsuKeisan.ZAISHU_CD
                     && x.SIZE_A == tekotsuKeisan.SIZE_A
                     && x.SIZE_B == tekotsuKeisan.SIZE_B
                     && x.SIZE_C == tekotsuKeisan.SIZE_C
                     && x.SIZE_D == tekotsuKeisan.SIZE_D).Select(x => x.TANI_JURYO).FirstOrDefault();
            }

            return CommonUtility.MRnd30(result);
        }

        /// <summary>
        /// An empty list comes back as null rather than an empty list, so callers must check for
        /// null. Every accessor below follows this rule except the last one.
        /// </summary>
        public List<UdtKeisan> GetKeisanKeka()
        {
            if (keisanKeka.Count > 0)
            {
                return keisanKeka;
            }
            //データ取得なし
            return null;
        }

        /// <summary>
        /// Before returning, RENBAN is set to 1, 2, 3… in list order on each call, changing the
        /// stored items themselves. With three items, they get 1, 2 and 3.
        /// </summary>
        public List<UdtSCalc> GetTekotsuKeisanKeka()
        {
            if (tekotsuKeisanKeka.Count > 0)
            {
                int i = 1;
                foreach (UdtSCalc ta in tekotsuKeisanKeka)
                {
                    ta.RENBAN = i++;
                }

                return tekotsuKeisanKeka;
            }
            //データ取得なし
            return null;
        }

        public List<UdtGaikoKeisan> GetGaikoKeisanKeka()
        {
            if (keisanKekaGaiko.Count > 0)
            {
                return keisanKekaGaiko;
            }
            //データ取得なし
            return null;
        }

        public List<UdtKoguchiKatawaku> GetKoguchiKeka()
        {
            if (keisanKoguchi.Count > 0)
            {
                return keisanKoguchi;
            }
            //データ取得なし
            return null;
        }

        public List<UdtKosho> GetKoshoKeka()
        {
            if (keisanKosho.Count > 0)
            {
                return keisanKosho;
            }
            //データ取得なし
            return null;
        }

        public List<UdtTomeKatawaku> GetTomeKatawakuKeka()
        {
            if (keisanTomekata.Count > 0)
            {
                return keisanTomekata;
            }
            //データ取得なし
            return null;
        }

        public List<UdtRelayJoint> GetRelayjointKeka()
        {
            if (keisanRelayjoint.Count > 0)
            {
                return keisanRelayjoint;
            }
            //データ取得なし
            return null;
        }

        public List<UdtKabeSlit> GetKabeslitKeka()
        {
            if (keisanKabeSlit.Count > 0)
            {
                return keisanKabeSlit;
            }
            //データ取得なし
            return null;
        }

        public List<UdtGaikoKabeSlit> GetGaikoKabeslitKeka()
        {
            if (keisanGaikoKabeSlit.Count > 0)
            {
                return keisanGaikoKabeSlit;
            }
            //データ取得なし
            return null;
        }

        public List<UdtGrout> GetGroutKeka()
        {
            if (keisanGrout.Count > 0)
            {
                return keisanGrout;
            }
            //データ取得なし
            return null;
        }

        public List<UdtPcHashiraTeichakuMeisai> GetPcHashiraTeichakuMeisaiKeka()
        {
            if (keisanPcHashiraTeichakuMeisai.Count > 0)
            {
                return keisanPcHashiraTeichakuMeisai;
            }
            //データ取得なし
            return null;
        }

        public List<UdtTeichakuPlateKeisan> GetTeichakuPlateKeisanKeka()
        {
            if (keisanTeichakuPlate.Count > 0)
            {
                return keisanTeichakuPlate;
            }
            // This returns null on an empty list, like the accessors above it.
            return null;
        }

        public List<UdtGaikoTeichakuPlateKeisan> GetGaikoTeichakuPlateKeisanKeka()
        {
            if (keisanGaikoTeichakuPlate.Count > 0)
            {
                return keisanGaikoTeichakuPlate;
            }
            return null;
        }

        public List<UdtTekinKadaiKeisan> GetTekinKadaiKeisanKeka()
        {
            if (keisanTekinKadaiKeisan.Count > 0)
            {
                return keisanTekinKadaiKeisan;
            }
            return null;
        }

        public List<UdtKanzashiKeisan> GetKanzashiKeisanKeka()
        {
            if (keisanKanzashiKeisan.Count > 0)
            {
                return keisanKanzashiKeisan;
            }
            return null;
        }

        public List<UdtZatsuShiryoKeisan> GetZatsuShiryoKeisan()
        {
            if (keisanZatsuShiryoKeisan.Count > 0)
            {
                return keisanZatsuShiryoKeisan;
            }
            return null;
        }
        /// <summary>
        /// This list is returned even when it has no items, so callers get an empty list rather
        /// than null.
        /// </summary>
        public List<UdtZatsuShiryoTekinMeisai> GetZatsuShiryoTekinMeisai()
        {
            //データが無くても返却
            return keisanZatsuShiryoTekinMeisai;
        }

    }
}
