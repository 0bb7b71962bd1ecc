/*
 * Builds formwork member records for an independent footing, choosing the members by the shape
 * code sCal.KEIJO_KBN. setCalKataDkMain walks the side members in order. setCalKataDkMainSb keeps
 * one pending UdtKeisan that keeps growing while neighbouring members share a type code.
 * setCalKataSetKeisanRecord then rounds that record's length, recomputes its quantity, registers
 * it and clears it. Lengths and widths come from getCalKataLen_Dk and getCalKataWidth_Dk,
 * setCalKataSokoMain adds base slab members when a slab type code is set, and setCalKataRnMain
 * handles shape codes G to J through separate width and length helpers before calling
 * setCalKataTnbData.
 */
using System;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 退避中の形部材を計算結果に登録する。
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private void setCalKataSetKeisanRecord(ref UdtKeisan result)
        {
            // A null reference means nothing is pending, so the call does nothing; callers can
            // therefore flush after every group of members without tracking whether a record was
            // started.
            if (result != null)
            {
                //長さと数量算出
                result.WAKU_LEN = CommonUtility.MRnd20(result.WAKU_LEN);    //長さ //16.08.11　据置小数点以下２桁⇒表示デシメットは変更しない
                // The quantity is recomputed here because the length may have grown since
                // setCalKataDkMainSb built the record, where the quantity was first set from the
                // first member's length only.
                result.WAKU_SURYO = SetCalcWakuSuryo(result);

                //登録
                SetKeisanRecord(result);

                //退避先クリア
                result = null;
            }
        }

        /// <summary>
        /// 独立基礎計算：形部材
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private void setCalKataDkMain()
        {
            // Pending record shared by reference with every setCalKataDkMainSb call below; each
            // group must end with setCalKataSetKeisanRecord, or the last accumulated member is
            // never registered.
            UdtKeisan rstKeisan = null;  //計算結果

            //解析Ｘ・Ｙ別取り出し
            decimal dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0; //断面長辺
            // Only the first long side and first short side of D are nullable; a missing value is
            // read as 0, so the differences tested below are nonzero whenever the matching second
            // side is nonzero.
            decimal dChohen2 = sCal.DANMEN_CHOHEN_2_METER;
            decimal dTanhen1 = D.DANMEN_TANPEN_1_METER ?? 0; //断面短辺
            decimal dTanhen2 = sCal.DANMEN_TANPEN_2_METER; //断面短辺
            // A second height above 0 is what turns on the slope members 5 to 8 of the rectangular
            // case.
            decimal dTaka2 = D.DANMEN_TAKASA_2_METER ?? 0; //拡幅

            // Each shape code fixes how many type codes are walked: 4 for the rectangle, 8 for F,
            // 3 for A, 5 for B and 6 for C, D and E; an unlisted code adds no side members but
            // still reaches the base slab step.
            switch (sCal.KEIJO_KBN)//16.07.06 neo形状のみでswitch分と
            {
                    //矩形
                case "":
                    //部材型式
                    setCalKataDkMainSb(sCal.h_kata_cd_1, 1, ref rstKeisan);
                    // When this code equals the previous one, the length is added to the pending
                    // record instead of starting a new one; with codes 1 and 2 equal, one record
                    // carries DANMEN_TANPEN_1_METER plus DANMEN_CHOHEN_1_METER as length and the
                    // width of member 1.
                    setCalKataDkMainSb(sCal.h_kata_cd_2, 2, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_3, 3, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_4, 4, ref rstKeisan);
                    // Flushing here keeps the four edge members from merging with slope members 5
                    // to 8 below, even when their type codes match.
                    setCalKataSetKeisanRecord(ref rstKeisan);

                    //拡幅がある場合
                    if (dTaka2 > 0)
                    {
                        //長辺が異なりかつ拡幅こう配加算の場合
                        if ((dChohen1 - dChohen2 != 0) && chkKobai(1))
                        {
                            // With equal codes on both long sides, member 5 alone covers both
                            // slopes: getCalKataLen_Dk gives it the full sum of the short sides
                            // and would mark member 6 as not to be registered.
                            if (sCal.h_kata_cd_1 == sCal.h_kata_cd_3)
                            {
                                //左右同じ部材があるこう配加算がある場合
                                setCalKataDkMainSb(sCal.h_kata_cd_1, 5, ref rstKeisan);
                                // Flushed at once so this slope record never merges with the
                                // short-side slope records that follow.
                                setCalKataSetKeisanRecord(ref rstKeisan);
                            }
                            else
                            {
                                //同じ部材ではない場合をこう配部材の型式求めます。
                                setCalKataDkMainSb(sCal.h_kata_cd_1, 5, ref rstKeisan);
                                // Each side gets its own record here; getCalKataLen_Dk halves the
                                // length for 5 and 6 in this case, so the two records add up to
                                // the same total as the single combined one.
                                setCalKataSetKeisanRecord(ref rstKeisan);
                                setCalKataDkMainSb(sCal.h_kata_cd_3, 6, ref rstKeisan);
                                setCalKataSetKeisanRecord(ref rstKeisan);
                            }
                        }

                        //左右拡幅がある場合
                        if ((dTanhen1 - dTanhen2 != 0) && chkKobai(2))
                        {
                            // Same pattern for the short-side slopes: member 7 alone when codes 2
                            // and 4 match, otherwise 7 and 8, each with half the length.
                            if (sCal.h_kata_cd_2 == sCal.h_kata_cd_4)
                            {
                                //前後同じ部材かつこう配加算がある場合
                                setCalKataDkMainSb(sCal.h_kata_cd_2, 7, ref rstKeisan);
                                setCalKataSetKeisanRecord(ref rstKeisan);
                            }
                            else
                            {
                                //同じ部材ではない場合をこう配部材の型式求めます。(7/8)
                                setCalKataDkMainSb(sCal.h_kata_cd_2, 7, ref rstKeisan);
                                setCalKataSetKeisanRecord(ref rstKeisan);
                                setCalKataDkMainSb(sCal.h_kata_cd_4, 8, ref rstKeisan);
                                setCalKataSetKeisanRecord(ref rstKeisan);
                            }
                        }
                    }
                    break;

                    //階段状
                case "F":
                    //部材型式
                    setCalKataDkMainSb(sCal.h_kata_cd_1, 1, ref rstKeisan);
                    // The stepped shape F walks all eight codes before a single flush, so every
                    // run of equal neighbouring codes ends up in one record.
                    setCalKataDkMainSb(sCal.h_kata_cd_2, 2, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_3, 3, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_4, 4, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_5, 5, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_6, 6, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_7, 7, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_8, 8, ref rstKeisan);
                    setCalKataSetKeisanRecord(ref rstKeisan);
                    break;

                    //台形台形A
                case "A":
                    //部材型式
                    setCalKataDkMainSb(sCal.h_kata_cd_1, 1, ref rstKeisan);
                    // Trapezoid A uses only the first three codes; member 3 takes the first long
                    // side of D as its length.
                    setCalKataDkMainSb(sCal.h_kata_cd_2, 2, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_3, 3, ref rstKeisan);
                    setCalKataSetKeisanRecord(ref rstKeisan);
                    break;

                    //台形台形B
                case "B":
                    //部材型式
                    setCalKataDkMainSb(sCal.h_kata_cd_1, 1, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_2, 2, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_3, 3, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_4, 4, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_5, 5, ref rstKeisan);
                    setCalKataSetKeisanRecord(ref rstKeisan);
                    break;

                    //台形台形C・D・E
                case "C":
                // C, D and E share the same six-code walk; they differ only in how
                // getCalKataLen_Dk and getCalKataSokoLW measure each member.
                case "D":
                case "E":
                    //部材型式
                    setCalKataDkMainSb(sCal.h_kata_cd_1, 1, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_2, 2, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_3, 3, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_4, 4, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_5, 5, ref rstKeisan);
                    setCalKataDkMainSb(sCal.h_kata_cd_6, 6, ref rstKeisan);
                    setCalKataSetKeisanRecord(ref rstKeisan);
                    break;
            }

            //底版形材設定
            if (CommonUtility.IsNullSpace(D.KATASHU_CD_SOKO) != "")
            {
                // Base slab members are added only when IsNullSpace of the slab type code of D is
                // not empty; they are registered directly and never merged with the side records
                // above.
                setCalKataSokoMain();
            }
        }

        /// <summary>
        /// 独立基礎計算：形部材作成部サブ
        /// 2012.3.6 ADD
        /// </summary>
        private void setCalKataDkMainSb(string sKataCd, int iShori, ref UdtKeisan result)
        {
            // Each call either extends the pending record or flushes it and starts a new one, so
            // the record passed by reference may come back extended, replaced or null.
            decimal dLen;
            bool bRigst;

            //部材の長さ算出
            dLen = getCalKataLen_Dk(iShori, out bRigst);

            //不登録の場合終了
            if (!bRigst)
            {
                // A member marked not to be registered also drops any pending record without
                // registering it; setCalKataDkMain flushes right before each call with member 5 to
                // 8, so no record is pending at that point.
                result = null;
                return;
            }

            //部材長さ加算が可能かどうか
            if (result != null && result.KATASHU_CD == sKataCd)
            {
                //集計の形式の場合
                result.WAKU_LEN = result.WAKU_LEN + dLen;
            }
            else
            {
                //計算結果に部材を退避
                setCalKataSetKeisanRecord(ref result);

                //新しく退避先を構築
                result = getKisoKeisanRrecord();

                //部材の幅算出
                decimal dWidth = getCalKataWidth_Dk(iShori);

                //退避構造設定
                result.BUZAI_CD = 2;    //部材区分
                result.WAKU_SHIKIBETSU = 0;       //隙間識別
                result.KATASHU_CD = sKataCd;           //型式
                // Width is taken only from the first member of a run; later members with the same
                // type code add length but never change it.
                result.WAKU_HABA = dWidth;         //幅
                result.WAKU_LEN = dLen;            //長さ
                result.WAKU_KASHO = 1;             //加工所
                // The multiplier from sCal.iDaisu1 is set before SetCalcWakuSuryo receives the
                // whole record.
                result.WAKU_BAISU = sCal.iDaisu1;  //梁の本数

                //長さと数量算出
                result.WAKU_SURYO = SetCalcWakuSuryo(result);

                // Both classification codes are stored as the text 0, the same values the slab and
                // ground member records get.
                result.PC_KBN_CD = "0";       //PC区分
                result.PC_KBN_CD_SUB = "0";       //PC区分2
            }
        }

        /// <summary>
        /// 独立基礎計算：底版形材作成
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private void setCalKataSokoMain()
        {
            //解析モデル区分による部材算出
            switch (sCal.KEIJO_KBN)//16.07.06 neo形状のみでswitch
            {
                //矩形
                case "":
                //台形台形A一体型
                case "A":
                //階段状
                case "F":
                //台形台形D
                case "D":
                //台形台形E
                case "E":
                    //部材作成
                    setCalKataSokoMainSb(1);
                    // Shapes other than B and C get one slab member, measured by getCalKataSokoLW
                    // as member 1.
                    break;
                //台形台形B
                case "B":
                //台形台形C
                case "C":
                    //部材作成
                    setCalKataSokoMainSb(1);
                    // B and C get a second slab member, number 2, whose width getCalKataSokoLW
                    // returns negated.
                    setCalKataSokoMainSb(2);
                    break;
            }
        }

        /// <summary>
        /// 独立基礎計算：A型縦　部材
        /// 2012.3.6 ADD
        /// </summary>
        /// <param name="iShori"></param>
        /// <param name="dl"></param>
        /// <param name="dw"></param>
        private void getCalKataSokoLW(int iShori, out decimal dl, out decimal dw)
        {
            // Both outputs start at 0, so an unlisted shape code, or a member number other than 1
            // or 2 for B and C, gives zero length and width.
            dl = 0;
            dw = 0;

            //解析Ｘ・Ｙ別取り出し
            decimal dTanhen1, dTanhen2, dChohen1, dChohen2;

            switch (sCal.KEIJO_KBN)//16.07.06 neo部べつで変わっているがswitch分も
            {
                //矩形
                case "":
                    // The rectangle slab pairs the first long side of D with the first short side
                    // of sCal.
                    dl = CommonUtility.MRnd20(D.DANMEN_CHOHEN_1_METER);    //単位解析長辺
                    dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_1_METER);
                    break;

                //台形台形A一体型
                case "A":
                    dl = CommonUtility.MRnd20(D.DANMEN_CHOHEN_1_METER);    //単位解析長辺
                    // Trapezoid A halves the short side before MRnd20, so 1.5 is passed as 0.75.
                    dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_1_METER / 2);
                    break;

                //台形台形B
                case "B":
                    switch (iShori)
                    {
                        case 1:
                            //単位解析長辺
                            dl = CommonUtility.MRnd20(D.DANMEN_CHOHEN_1_METER);
                            dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_1_METER);
                            break;
                        case 2:
                            //単位解析短辺
                            dl = CommonUtility.MRnd20(sCal.DANMEN_CHOHEN_2_METER);
                            // The second B member uses the second sides, with half the second
                            // short side as width and its sign flipped afterwards; a second short
                            // side of 1.2 passes 0.6 to MRnd20 and the negated result becomes the
                            // width.
                            dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_2_METER / 2) * (-1);
                            break;
                    }
                    break;

                //台形台形C
                case "C":
                    switch (iShori)
                    {
                        case 1://単位解析長辺
                            dl = CommonUtility.MRnd20(D.DANMEN_CHOHEN_1_METER);
                            dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_1_METER);
                            break;
                        case 2://単位解析短辺
                            // For C the second member's length is half the difference of the long
                            // sides, e.g. (2.0 - 1.2) / 2 = 0.4, and its width is the full second
                            // short side, negated.
                            dl = CommonUtility.MRnd20(((D.DANMEN_CHOHEN_1_METER ?? 0) - sCal.DANMEN_CHOHEN_2_METER) / 2);
                            dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_2_METER) * (-1);
                            break;
                    }
                    break;

                //台形台形D
                case "D":
                    //回避小数点の回避
                    dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                    dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                    dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                    dChohen2 = sCal.DANMEN_CHOHEN_2_METER;

                    //単位解析長辺
                    //16.07.06　切捨て行わない
                    dl = (dTanhen1 * dChohen1) + dTanhen2 * dChohen2 - ((dTanhen1 * dChohen2) + (dTanhen2 * dChohen1)) / 2;
                    // D slab length is t1*c1 + t2*c2 - (t1*c2 + t2*c1)/2, with t the short sides
                    // and c the long sides; for t1 = c1 = 2 and t2 = c2 = 1 this is 4 + 1 - (2 +
                    // 2)/2 = 3, and the width is fixed at 1.
                    dl = CommonUtility.MRnd20(dl);
                    dw = 1;
                    break;

                //台形台形E
                case "E":
                    dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;//単位解析長辺
                    // E adds both long sides for the length and halves the first short side for
                    // the width.
                    dl = CommonUtility.MRnd20(dChohen1 + sCal.DANMEN_CHOHEN_2_METER);
                    dw = CommonUtility.MRnd20(sCal.DANMEN_TANPEN_1_METER / 2);
                    break;

                //階段状
                case "F":
                    //回避小数点の回避
                    dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                    dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                    dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                    dChohen2 = sCal.DANMEN_CHOHEN_2_METER;

                    //計算
                    dl = ((dTanhen1 * dChohen1) + (dTanhen1 * dChohen2) + (dTanhen2 * dChohen1) - (dTanhen2 * dChohen2)) / 2;
                    // F slab length is (t1*c1 + t1*c2 + t2*c1 - t2*c2)/2; with t1 = c1 = 2 and t2
                    // = c2 = 1 this is (4 + 2 + 2 - 1)/2 = 3.5, and as for D the width is 1.
                    dl = CommonUtility.MRnd20(dl);
                    //単位解析長辺
                    dw = 1;
                    break;
            }
        }

        /// <summary>
        /// 独立基礎計算：A型縦　部材
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private void setCalKataSokoMainSb(int iShori)
        {
            decimal dWakuWidth;

            //Ａ型縦の「Ｌ」と「Ｗ」の算出
            decimal dL;//16.07.06 decimalに変更
            // Length and width both come from getCalKataSokoLW for the given member number, while
            // the type code is always the slab code of D, never one of the side codes.
            getCalKataSokoLW(iShori, out dL, out dWakuWidth);

            //結果に退避
            UdtKeisan result = getKisoKeisanRrecord();

            //退避構造設定
            result.BUZAI_CD = 2;    //部材区分
            result.WAKU_SHIKIBETSU = 0;       //隙間識別
            result.KATASHU_CD = D.KATASHU_CD_SOKO;          //型式
            result.WAKU_HABA = dWakuWidth;     //幅
            result.WAKU_LEN = dL;      //長さ
            result.WAKU_KASHO = 1;             //加工所
            result.WAKU_BAISU = sCal.iDaisu1;  //梁の本数

            //長さと数量算出
            result.WAKU_SURYO = SetCalcWakuSuryo(result);

            result.PC_KBN_CD = "0";        //PC区分
            result.PC_KBN_CD_SUB = "0";        //PC区分2

            // Registered immediately: slab records never pass through the pending record, so two
            // slab members are never merged.
            SetKeisanRecord(result);
        }

        /// <summary>
        /// 独立基礎計算：接地床付け用部材
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private void setCalKataRnMain()
        {
            //解析モデル区分による部材算出
            switch (sCal.KEIJO_KBN)//16.07.06 么形からswitch
            {
                // Only shape codes G to J are handled here; for the codes used by setCalKataDkMain
                // no members are added and only setCalKataTnbData runs.
                case "G":
                    //矩形
                    //部材型式
                    setCalKataRnMainSb(sCal.h_kata_cd_1, 1);
                    // G registers members 1 and 2 with the first code, and members 3 and 4 with
                    // the second code only when the two codes differ; each member gets its own
                    // record.
                    setCalKataRnMainSb(sCal.h_kata_cd_1, 2);
                    if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2)
                    {
                        setCalKataRnMainSb(sCal.h_kata_cd_2, 3);
                        setCalKataRnMainSb(sCal.h_kata_cd_2, 4);
                    }
                    break;
                case "H":
                    //矩形(容量0.3のドーナツ形状対応)
                    //部材型式
                    setCalKataRnMainSb(sCal.h_kata_cd_1, 1);
                    // Member 2, and member 5 for the second code, are added only when
                    // getCalKataCheck1 returns true; it is called again for the second code rather
                    // than reused.
                    if (getCalKataCheck1())
                    {
                        //切り欠きがある場合両方
                        setCalKataRnMainSb(sCal.h_kata_cd_1, 2);
                    }
                    setCalKataRnMainSb(sCal.h_kata_cd_1, 3);
                    if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2)
                    {
                        setCalKataRnMainSb(sCal.h_kata_cd_2, 4);
                        if (getCalKataCheck1())
                        {
                            //切り欠きがある場合両方
                            setCalKataRnMainSb(sCal.h_kata_cd_2, 5);
                        }
                        setCalKataRnMainSb(sCal.h_kata_cd_2, 6);
                    }
                    break;
                case "I":
                    //Ⅰ型
                    //部材型式
                    setCalKataRnMainSb(sCal.h_kata_cd_1, 1);
                    if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2)
                    {
                        setCalKataRnMainSb(sCal.h_kata_cd_2, 2);
                    }
                    break;
                //L字
                case "J":
                    //部材型式
                    if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2)
                    {
                        setCalKataRnMainSb(sCal.h_kata_cd_1, 1);
                        if (getCalKataCheck1())
                        {
                            //切り欠きがある場合両方
                            setCalKataRnMainSb(sCal.h_kata_cd_1, 2);
                        }
                    }
                    else
                    {
                        setCalKataRnMainSb(sCal.h_kata_cd_1, 1);
                        // The check result is kept so members 2 and 4 follow the same answer; the
                        // equal-codes branch above asks once, for member 2 only.
                        bool firstCheck = getCalKataCheck1();
                        if (firstCheck)
                        {
                            //切り欠きがある場合両方
                            setCalKataRnMainSb(sCal.h_kata_cd_1, 2);
                        }
                        setCalKataRnMainSb(sCal.h_kata_cd_2, 3);
                        if (firstCheck)
                        {
                            //切り欠きがある場合両方
                            setCalKataRnMainSb(sCal.h_kata_cd_2, 4);
                        }
                    }
                    break;
            }

            //底面コンクリート算出
            this.setCalKataTnbData();
        }

        /// <summary>
        /// 独立基礎計算：接地床付け用部材サブ
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private void setCalKataRnMainSb(string sZai, int iShori)
        {
            //部材の幅算出
            decimal dWidth = getCalKataWidth_Rk(iShori);
            //部材の長さ算出
            decimal dLen = getCalKataLen_Rk(iShori);
            //結果に退避
            UdtKeisan result = getKisoKeisanRrecord();

            //退避構造設定
            result.BUZAI_CD = 2;    //部材区分
            // Width and length come from getCalKataWidth_Rk and getCalKataLen_Rk for the same
            // member number, and the record is registered at once without merging.
            result.WAKU_SHIKIBETSU = 0;       //隙間識別
            result.KATASHU_CD = sZai;          //型式
            result.WAKU_HABA = dWidth;         //幅
            result.WAKU_LEN = dLen;            //長さ
            result.WAKU_KASHO = 1;             //加工所
            result.WAKU_BAISU = sCal.iDaisu1;  //梁の本数

            //長さと数量算出
            result.WAKU_SURYO = SetCalcWakuSuryo(result);

            result.PC_KBN_CD = "0";        //PC区分
            result.PC_KBN_CD_SUB = "0";        //PC区分2

            SetKeisanRecord(result);
        }

        private int getCalKataTnbRegCount(string sTnbKbn)
        {
            int iRet = 0;

            switch (sCal.KEIJO_KBN)//16.07.06
            {
                //矩形
                case "G":
                    iRet = 2;
                    break;
                //矩形(容量0.3のドーナツ形状対応)
                case "H":
                    iRet = 3;
                    break;
                //Ⅰ型
                case "I":
                    iRet = 1;
                    break;
                //L字
                case "J":
                    iRet = 2;
                    break;
            }

            return iRet;
        }

        /// <summary>
        /// 部材長さ算出
        /// 2012.3.6 ADD
        /// </summary>
        /// <returns></returns>
        private decimal getCalKataLen_Dk(int iShori, out bool bRigst)
         {
             //16.07.06 neo
             decimal dRet = 0;
             //登録のOn/Offを保管する
             bRigst = true;

             //解析Ｘ・Ｙ別取り出し
             decimal dWkWorkLen_X, dWkWorkLen_Y, dChohen1, dChohen2, dTanhen1, dTanhen2;


             // Member numbers mean different edges per shape; a number with no case, or an
             // unlisted shape, returns 0 with bRigst still true, so a member of length 0 is still
             // registered.
             switch (sCal.KEIJO_KBN)//16.07.06 neoこちらもswicth
             {
                 //矩形
                 case "":
                     switch (iShori)
                     {
                         // In the rectangle, members 1 and 3 take the short side as length and 2
                         // and 4 the long side; with sides 1.2 by 2.0 the four lengths are 1.2,
                         // 2.0, 1.2 and 2.0.
                         case 1://長辺
                         case 3:
                             dRet = sCal.DANMEN_TANPEN_1_METER; break;
                         case 2://短辺
                         case 4:
                             dRet = sCal.DANMEN_CHOHEN_1_METER; break;
                         case 5://拡幅部長辺
                         case 6:
                             dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                             dChohen2 = sCal.DANMEN_CHOHEN_2_METER;
                             if (sCal.h_kata_cd_1 == sCal.h_kata_cd_3)
                             {
                                 // With equal codes on both long sides, member 5 stands for both
                                 // slopes and gets the full sum of the short sides, while member 6
                                 // is marked not to be registered so the slopes are not counted
                                 // twice.
                                 if (iShori == 5)
                                 {
                                     //同じ部材の場合集計を求めます。
                                     if ((dChohen1 - dChohen2) != 0 && chkKobai(1))
                                     {
                                         dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                                         dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                                         dRet = dTanhen1 + dTanhen2;

                                         bRigst = true;
                                     }
                                 }
                                 else
                                 {
                                     bRigst = false;
                                 }
                             }
                             else
                             {
                                 //こう配部材の場合（5/6）
                                 if ((dChohen1 - dChohen2) != 0 && chkKobai(1))
                                 {
                                     // Separate slope members each take half the sum, e.g. short
                                     // sides 1.2 and 0.8 give (1.2 + 0.8)/2 = 1.0 for both 5 and
                                     // 6; when the long sides match or chkKobai(1) is false the
                                     // length stays 0.
                                     dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                                     dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                                     dRet = (dTanhen1 + dTanhen2) / 2;

                                     bRigst = true;
                                 }
                             }
                             break;
                         case 7://拡幅部短辺
                         case 8:
                             dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                             dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                             // Members 7 and 8 mirror 5 and 6 for the short-side slopes, summing
                             // the long sides instead, with the same rule for equal codes 2 and 4.
                             if (sCal.h_kata_cd_2 == sCal.h_kata_cd_4)
                             {
                                 if (iShori == 7)
                                 {
                                     //同じ部材の場合集計を求めます。
                                     if ((dTanhen1 - dTanhen2) != 0 && chkKobai(2))
                                     {
                                         dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                                         dChohen2 = sCal.DANMEN_CHOHEN_2_METER;
                                         dRet = (dChohen1 + dChohen2);
                                     }
                                 }
                                 else
                                 {
                                     bRigst = false;
                                 }
                             }
                             else
                             {
                                 //こう配部材の場合（7/8）
                                 if ((dTanhen1 - dTanhen2) != 0 && chkKobai(2))
                                 {
                                     dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                                     dChohen2 = sCal.DANMEN_CHOHEN_2_METER;
                                     dRet = (dChohen1 + dChohen2) / 2;
                                 }
                             }

                             break;
                     }
                     break;
                 //台形台形A一体型
                 case "A":
                     switch (iShori)
                     {
                         case 1://縦
                             dRet = sCal.DANMEN_TANPEN_1_METER; break;

                         case 2://横
                             double lTanhen = (double)sCal.DANMEN_TANPEN_1_METER;
                             double lChohen = (double)sCal.DANMEN_CHOHEN_1_METER;
                             // A's sloped member is the diagonal of the first short and long sides
                             // of sCal, computed in double; 0.6 and 0.8 give sqrt(0.36 + 0.64) =
                             // 1.0.
                             dRet = (decimal)Math.Sqrt(Math.Pow(lTanhen, 2) + Math.Pow(lChohen, 2)); break;
                         case 3://底版
                             dRet = D.DANMEN_CHOHEN_1_METER ?? 0; break;
                     }
                     break;
                 //台形台形B一体型
                 case "B":
                     switch (iShori)
                     {
                         case 1://長辺経
                             // B member 1 is the difference of the long sides, e.g. 2.0 - 1.2 =
                             // 0.8, with a null first long side counted as 0.
                             dRet = (D.DANMEN_CHOHEN_1_METER ?? 0) - sCal.DANMEN_CHOHEN_2_METER; break;

                         case 2://短拡
                             double lTanhen = (double)sCal.DANMEN_TANPEN_2_METER;
                             double lChohen = (double)sCal.DANMEN_CHOHEN_2_METER;
                             // Member 2 is the diagonal of the second short and long sides, in the
                             // same way as A's sloped member.
                             dRet = (decimal)Math.Sqrt(Math.Pow(lTanhen, 2) + Math.Pow(lChohen, 2)); break;
                         case 3://短辺縦
                             dWkWorkLen_X = sCal.DANMEN_TANPEN_1_METER;
                             dWkWorkLen_Y = sCal.DANMEN_TANPEN_2_METER;
                             // Member 3 is the difference of the two short sides.
                             dRet = dWkWorkLen_X - dWkWorkLen_Y; break;
                         case 4://短辺横
                             dRet = sCal.DANMEN_CHOHEN_1_METER; break;
                         case 5://長辺
                             dRet = sCal.DANMEN_TANPEN_1_METER; break;
                     }
                     break;
                 //台形台形C一体型
                 case "C":
                     switch (iShori)
                     {
                         case 1://短辺経
                             dRet = sCal.DANMEN_CHOHEN_2_METER; break;
                         case 2://短辺拡
                         case 6:
                             double dChohen_1 = (double)(D.DANMEN_CHOHEN_1_METER ?? 0);
                             double dChohen_2 = (double)sCal.DANMEN_CHOHEN_2_METER;
                             double w_Yt_2 = (double)sCal.DANMEN_TANPEN_2_METER;
                             // C's sloped members 2 and 6 are the diagonal of half the long-side
                             // difference and the second short side; long sides 2.0 and 1.2 with a
                             // second short side of 0.3 give sqrt(0.16 + 0.09) = 0.5.
                             dChohen_1 = Math.Pow((dChohen_1 - dChohen_2) / 2, 2);
                             double dw_Yt_2 = Math.Pow(w_Yt_2, 2);
                             dRet = (decimal)Math.Sqrt(dChohen_1 + dw_Yt_2);
                             break;
                         case 3://長辺縦
                         case 5://その他縦
                             dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                             dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                             // Members 3 and 5 take the difference of the short sides as their
                             // length.
                             dRet = dTanhen1 - dTanhen2; break;
                         case 4://長辺横
                             dRet = D.DANMEN_CHOHEN_1_METER ?? 0; break;
                     }
                     break;
                 //台形台形D一体型
                 case "D":
                     switch (iShori)
                     {
                         case 1://縦
                         case 3:
                         case 5:
                             // D alternates: odd members take the second long side and even
                             // members the difference of the long sides, e.g. 2.0 - 1.2 = 0.8.
                             dRet = sCal.DANMEN_CHOHEN_2_METER; break;
                         case 2://横
                         case 4:
                         case 6:
                             dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                             dChohen2 = sCal.DANMEN_CHOHEN_2_METER;
                             dRet = dChohen1 - dChohen2;
                             break;
                     }
                     break;
                 //台形台形E一体型
                 case "E":
                     switch (iShori)
                     {
                         case 1://横縦
                         case 4:
                             dRet = sCal.DANMEN_CHOHEN_2_METER; break;

                         case 2://斜辺長辺拡
                         case 3:
                         case 5:
                         case 6:
                             double dTanhen_1 = (double)sCal.DANMEN_TANPEN_1_METER;
                             double dTanhen_2 = (double)sCal.DANMEN_CHOHEN_2_METER;
                             double dChohen = (double)(D.DANMEN_CHOHEN_1_METER ?? 0);
                             // E's four sloped members are the diagonal of half the first short
                             // side and half the gap between the first long side and the value in
                             // dTanhen_2, which is read from the second long side; 1.2, 2.0 and
                             // 1.2 give sqrt(0.36 + 0.16), about 0.721.
                             dTanhen_1 = Math.Pow(dTanhen_1 / 2, 2);
                             dChohen = Math.Pow((dChohen - dTanhen_2) / 2, 2);
                             dRet = (decimal)Math.Sqrt(dTanhen_1 + dChohen);
                             break;
                     }
                     break;

                 //階段状
                 case "F":
                     switch (iShori)
                     {
                         // F members 1 and 5 take the second long side, and members 3 and 7 the
                         // second short side.
                         case 1:
                         case 5:
                             //縦
                             //16.07.06　指示対応で台形台形Dと同様に変更
                             dRet = sCal.DANMEN_CHOHEN_2_METER;
                             break;

                         case 2://斜辺(※拡幅そで部分はずす)
                         case 4:
                         case 6:
                         case 8:
                             double dTanhen_1 = (double)sCal.DANMEN_TANPEN_1_METER;
                             double dTanhen_2 = (double)sCal.DANMEN_TANPEN_2_METER;
                             // The even members are the diagonal of half the short-side difference
                             // and half the long-side difference; short sides 2.0 and 1.4 with
                             // long sides 2.0 and 1.2 give sqrt(0.09 + 0.16) = 0.5.
                             dTanhen_1 = Math.Pow((dTanhen_1 - dTanhen_2) / 2, 2);
                             double dChohen_1 = (double)(D.DANMEN_CHOHEN_1_METER ?? 0);
                             double dChohen_2 = (double)(sCal.DANMEN_CHOHEN_2_METER);
                             dChohen_1 = Math.Pow(((dChohen_1 - dChohen_2) / 2), 2);
                             double dRetWk = Math.Sqrt(dTanhen_1 + dChohen_1);
                             dRet = (decimal)dRetWk;
                             break;
                         case 3://横
                         case 7:
                             dRet = sCal.DANMEN_TANPEN_2_METER;
                             break;
                     }
                     break;
             }

             return dRet;
         }

        /// <summary>
        /// 部材幅の算出
        /// 2012.2.27 ADD
        /// </summary>
        /// <returns></returns>
        private decimal getCalKataWidth_Dk(int iShori)
        {
            // Width is 0 unless a case sets it; only the rectangle varies by member, and every
            // trapezoid and stepped shape uses the first height for all members.
            decimal dRet = 0;
            decimal dChohen1, dChohen2, dTanhen1, dTanhen2;
            double dX, dY;

            //寸法 拡幅
            decimal dTk_1 = D.DANMEN_TAKASA_1_METER ?? 0;
            //寸法 拡幅
            decimal dTk_2 = D.DANMEN_TAKASA_2_METER ?? 0;

            switch (sCal.KEIJO_KBN)//16.07.06
            {
                case "":
                    //矩形
                    switch (iShori)
                    {
                        //単拡
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            // Rectangle members 1 to 4 take the first height, less the second when
                            // that is above 0; heights 1.0 and 0.3 give 0.7, while a second height
                            // of 0 leaves 1.0.
                            dRet = dTk_1;
                            //拡幅長さがゼロ以上の場合
                            if (dTk_2 > 0)
                            {
                                dRet = dRet - dTk_2;
                            }
                            break;
                        //長辺拡幅こう配
                        case 5:
                        case 6:
                            dChohen1 = D.DANMEN_CHOHEN_1_METER ?? 0;
                            dChohen2 = sCal.DANMEN_CHOHEN_2_METER;
                            if ((dChohen1 - dChohen2) != 0 && chkKobai(1))
                            {
                                // Slope width for members 5 and 6 is the diagonal of the second
                                // height and half the long-side difference; a height of 0.3 with
                                // long sides 2.0 and 1.2 gives sqrt(0.09 + 0.16) = 0.5 before
                                // MRnd20, and without the slope condition the width stays 0.
                                dX = (double)(dTk_2 * dTk_2);
                                dY = (double)((dChohen1 - dChohen2) / 2);
                                dY *= dY;
                                dRet = (decimal)Math.Sqrt(dX + dY);
                                dRet = CommonUtility.MRnd20(dRet);
                            }
                            break;
                        //短辺拡幅こう配
                        case 7:
                        case 8:
                            dTanhen1 = sCal.DANMEN_TANPEN_1_METER;
                            dTanhen2 = sCal.DANMEN_TANPEN_2_METER;
                            if ((dTanhen1 - dTanhen2) != 0 && chkKobai(2))
                            {
                                // Members 7 and 8 use half the short-side difference in the same
                                // way as 5 and 6.
                                dX = Math.Pow((double)dTk_2, 2);
                                dY = Math.Pow((double)((dTanhen1 - dTanhen2) / 2), 2);
                                dRet = (decimal)Math.Sqrt(dX + dY);
                                dRet = CommonUtility.MRnd20(dRet);
                            }
                            break;
                    }
                    break;
                //台形台形A
                case "A":
                //台形台形B
                case "B":
                //台形台形C
                case "C":
                //台形台形D
                case "D":
                //台形台形E
                case "E":
                //階段状
                case "F":
                    dRet = dTk_1;
                    break;
            }

            return dRet;


        }
    }
}
