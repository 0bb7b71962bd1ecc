/*
 * Converts a length-specification string into a decimal length by dividing raw integer values by
 * 1000. CalTeichakuTsugiteNagasaShiki calls CalTeichakuTsugiteNagasaShikiNR and rounds the result
 * with CommonUtility.MRnd20. The NR method accepts three forms: a plain integer, an aDb or aD form
 * scaled by tekinKei, and a kLx form whose x is resolved through CalGetTeichakuHyoNR. That lookup
 * takes the first UdtTeiChakuHyo row that matches the connection and material codes, then applies
 * a rule for each symbol, selected by the row's type fields. Input it does not recognise gives 0
 * instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Utility
{
    public class CalcUtility
    {

        /// <summary>
        /// 端末長さ指定計算、入力値を端末長さ指定の用法に従って、値を計算する。
        /// </summary>
        /// <param name="nagasaShiki">端末長さ指定/param>
        /// <param name="conKyodoCd">接続部境界番号</param>
        /// <param name="tekinZaiCd">適用磁束コード</param>
        /// <param name="tekinKei">適用ケイ</param>
        /// <param name="teichakuHyoList">定着表(レコードセット)</param>
        /// <returns></returns>
        public static Decimal CalTeichakuTsugiteNagasaShiki(string nagasaShiki, string conKyodoCd, string tekinZaiCd, Int32? tekinKei, IEnumerable<UdtTeiChakuHyo> teichakuHyoList)
        {
            // The NR variant returns the value before the final rounding, and that rounding is
            // applied here.
            var result = CalTeichakuTsugiteNagasaShikiNR(nagasaShiki, conKyodoCd, tekinZaiCd, tekinKei, teichakuHyoList);
            result = CommonUtility.MRnd20(result);
            return result;
        }

        /// <summary>
        /// 端末長さ指定計算、入力値を端末長さ指定の用法に従って、値を計算する。
        /// </summary>
        /// <param name="nagasaShiki">端末長さ指定/param>
        /// <param name="conKyodoCd">接続部境界番号</param>
        /// <param name="tekinZaiCd">適用磁束コード</param>
        /// <param name="tekinKei">適用ケイ</param>
        /// <param name="teichakuHyoList">定着表(レコードセット)</param>
        /// <returns></returns>
        public static Decimal CalTeichakuTsugiteNagasaShikiNR(string nagasaShiki, string conKyodoCd, string tekinZaiCd, Int32? tekinKei, IEnumerable<UdtTeiChakuHyo> teichakuHyoList)
        {
            Int32  len;
            Decimal result = 0;
            // The input is trimmed before parsing, so surrounding spaces do not change which form
            // is recognised.
            string MyInput = CommonUtility.IsNullSpace(nagasaShiki).Trim();

            // Example: 1500 gives 1500 / 1000 = 1.5. The cast makes this a decimal division, so
            // the fraction is kept.
            if (int.TryParse(MyInput,out len))
            {
                //空白もしくは単列令英で入力された場合
                result = (Decimal)len/1000;
            }
            else
            {
                Int32 pos;
                // A D at position 0 does not count as this form, so that input falls through to
                // the L check.
                if ((pos = MyInput.IndexOf("D")) >= 1)
                {
                    string l1 = MyInput.Substring(0, pos);
                    string l2 = MyInput.Substring(pos + 1, MyInput.Length - pos - 1);


                    int l1val;
                    int l2val;

                    // Example: tekinKei 25 with 2D180 gives 25 * 2 * 180 / 1000 = 9. tekinKei must
                    // have a value on this path, because .Value on a null product throws
                    // InvalidOperationException.
                    if (int.TryParse(l1, out l1val) && int.TryParse(l2, out l2val))
                    {
                        //01D180と入力された場合
                        result = Convert.ToDecimal((tekinKei * l1val * l2val).Value);
                        result = result / 1000;
                    }
                    else if (int.TryParse(l1, out l1val) && int.TryParse(l2, out l2val) == false)
                    {
                        //06Dと入力された場合
                        result = Convert.ToDecimal((tekinKei * l1val).Value);
                        // Example: tekinKei 25 with 40D gives 25 * 40 = 1000, which then becomes
                        // 1.
                        result = result / 1000;
                    }
                    else
                    {
                        // Any other input, such as a non-numeric prefix before D, gives 0.
                        result = 0;
                    }
                }
                else if (MyInput.IndexOf("L") >= 0)
                {
                    // The input contains an L, so the split always gives at least two parts. Input
                    // with more than two parts fails the splitCount check and stays 0.
                    string[] lstAry = MyInput.Split('L');

                    int splitCount = lstAry.Count();
                    string strMsg = lstAry[1];
                    int k = 0;

                    // A non-empty prefix that is not an integer leaves the result at 0. An empty
                    // prefix returns the looked-up value with no factor and no rounding.
                    if (splitCount == 2)
                    {
                        //許容値基準によって、もと値から再計算を行う。
                        if (lstAry[0].Trim() != "")
                        {
                            //Ｌ書きの前に数値が入力された場合操作
                            if (int.TryParse(lstAry[0],out k))
                            {

                                // tekinKei is cast to int here, so it must be non-null on this
                                // path.
                                result = CalGetTeichakuHyoNR(strMsg, conKyodoCd, tekinZaiCd, (int)tekinKei, teichakuHyoList);

                                //元の値の行すうして値を再計算を行う。
                                if (k >= 2)
                                {
                                    // Example: with k 2, the looked-up value is rounded with
                                    // MRnd20 and then doubled. With k 0 or 1, the unrounded value
                                    // is multiplied, so a prefix of 0 always gives 0.
                                    result = CommonUtility.MRnd20(new Decimal?(result));
                                    result = result * new Decimal(k);
                                }
                                else
                                {
                                    result = result * new Decimal(k);
                                }

                            }
                        }
                        else
                        {
                            //数値が入っていない場合
                            result = CalGetTeichakuHyoNR(strMsg, conKyodoCd, tekinZaiCd, (int)tekinKei, teichakuHyoList);
                        }
                    }
                }
            }



            return result;
        }




        /// <summary>
        /// 定着表の入力値を、端末長さ指定用法に従って値を取得する⇔CalTeichakuTsugiteNagasaShiki
        /// </summary>
        /// <param name="kigo">00df形式</param>
        /// <param name="conKyodoCd">接続境界線</param>
        /// <param name="tekinZaishuCd"></param>
        /// <param name="tekinKei"></param>
        /// <returns></returns>
        public static Decimal CalGetTeichakuHyoNR(string kigo,string conKyodoCd,string tekinZaishuCd,int tekinKei,IEnumerable<UdtTeiChakuHyo> teichakuHyoList)
        {
            Decimal result = 0;
            // Only the first row whose trimmed CON_KYODO_CD and exact ZAI_CD both match is used.
            // If no row matches, the method returns 0.
            var teichakuHyo = teichakuHyoList.FirstOrDefault(x=>x.CON_KYODO_CD.Trim()==conKyodoCd.Trim() && x.ZAI_CD== tekinZaishuCd);
            

            if(teichakuHyo!=null)
            {
                // kigo is compared exactly and case-sensitively, so 1h, a and b must arrive in
                // lower case. Those four symbols apply their multiplier unconditionally, with no
                // type check, so their KBAI fields must be non-null.
                if (kigo == "1")
                {
                    //1L303 = 36    && 6D180000000000     
                    if (teichakuHyo.L1_TYPE == 2 && teichakuHyo.L1_TYPE.HasValue )
                    {

                        // Type 2 scales tekinKei by L1_KBAI and divides by 1000, so 25 with 40
                        // gives 1. Type 3 returns L1_LEN as stored, without dividing. Any other
                        // type leaves 0.
                        result = (tekinKei * (teichakuHyo.L1_KBAI).Value)/1000m;
                    }
                    //1L175
                    else if (teichakuHyo.L1_TYPE == 3 && teichakuHyo.L1_TYPE.HasValue)
                    {
                        result  = teichakuHyo.L1_LEN.Value;
                    }
                }
                else if (kigo == "2")
                {
                    //2L275 = 
                    if (teichakuHyo.L2_TYPE == 2 && teichakuHyo.L2_TYPE.HasValue )
                    {
                        // Symbols 2, 3 and 4 use the same type 2 and type 3 rules as symbol 1,
                        // each reading its own numbered fields.
                        result = ((tekinKei * teichakuHyo.L2_KBAI.Value))/1000m;
                    }
                    //2L400
                    else if (teichakuHyo.L2_TYPE == 3 && teichakuHyo.L2_TYPE.HasValue)
                    {
                        result =  teichakuHyo.L2_LEN.Value;
                    }
                }
                else if (kigo == "3")
                {
                    //3L275
                    if (teichakuHyo.L3_TYPE == 2 && teichakuHyo.L3_TYPE.HasValue )
                    {
                        result = ((tekinKei * teichakuHyo.L3_KBAI.Value)) / 1000m;
                    }
                    //3L400
                    else if (teichakuHyo.L3_TYPE == 3 && teichakuHyo.L3_TYPE.HasValue)
                    {
                        result =   teichakuHyo.L3_LEN.Value;
                    }
                }
                else if (kigo == "4")
                {
                    //4L303
                    if (teichakuHyo.L4_TYPE == 2 && teichakuHyo.L4_TYPE.HasValue )
                    {
                        result = ((tekinKei * teichakuHyo.L4_KBAI.Value))/1000m;
                    }
                    //4L180
                    else if (teichakuHyo.L4_TYPE == 3 && teichakuHyo.L4_TYPE.HasValue)
                    {
                        result =   teichakuHyo.L4_LEN.Value;
                    }
                    //1外と4は条件が異なる
                    else if (teichakuHyo.L4_TYPE == 4 && teichakuHyo.L4_TYPE.HasValue)
                    {

                        // Type 4 returns the larger of the scaled value and L4_AND_LEN. For
                        // example, 25 * 20 / 1000 = 0.5 against an L4_AND_LEN of 0.75 gives 0.75.
                        // A null L4_AND_LEN keeps the scaled value.
                        result = ((tekinKei * teichakuHyo.L4_AND_KBAI.Value) )/1000m;

                        //垰203で値が大きい場合は規定値を使用するように決まったので対応
                        if (result <=teichakuHyo.L4_AND_LEN  && teichakuHyo.L4_AND_LEN.HasValue)
                        {
                            result = teichakuHyo.L4_AND_LEN??0;
                        }
                    }
                }
                else if (kigo == "1h")
                {
                    //1h180
                    result = ((tekinKei * teichakuHyo.L1H_KBAI.Value)) /1000m;
                }
                else if (kigo == "2h")
                {
                    //2h300
                    result = ((tekinKei * teichakuHyo.L2H_KBAI.Value))/1000m;
                }
                else if (kigo == "a")
                {
                    //A258
                    result = ((tekinKei * teichakuHyo.LA_KBAI.Value))/1000m;
                }
                else if (kigo == "b")
                {
                    //B235
                    result = ((tekinKei * teichakuHyo.LB_KBAI.Value))/1000m;
                }
            }

            // The result stays 0 when no row matched, the symbol is unknown, or the row's type
            // matches no branch for that symbol.
            return result;
        }

 
    }
}
