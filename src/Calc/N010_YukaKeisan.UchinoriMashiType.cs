/*
 * Fills the void-opening and list-calculation values held in sCal, uVoidL and sGtFlg from the
 * fields of H and Y, and provides the lookups that turn floor, support, joint and beam codes into
 * numbers. setVoidUchinoriSnpo decides which axis is dUchiTanpen and which is dUchiChohen.
 * getCalVoidTanbuSunpoConv later reads those two fields, so its result depends on the most recent
 * orientation call. getCalMashiType uses getCalMashiIndex to reduce the joint, part and beam-kind
 * codes to a type number, and getCalSupoPlusUe and getCalSupoPlusSoko turn that number into top
 * and bottom additions. The other helpers are stateless code-to-value maps, except getRCPCKbn,
 * which also writes sCal.sPc and sCal.sPcsb.
 */
using System;


using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Sets the inner and centre spans of the void in sCal, orders them by length, and records
        /// which axis came first. A positive sCal.iSign works out the orientation and stores it in
        /// sGtFlg. A zero or negative sign reuses sGtFlg, so the positive call has to run first for
        /// the orientation to carry over. Both paths end in setCalInitVoidCheckData.
        /// </summary>
        private void setVoidUchinoriSnpo()
        {
            // プラス
            if (sCal.iSign > 0)
            {
                // リブ伏図
                if ((H.UCHI_SUNPO_X_METER <= H.UCHI_SUNPO_Y_METER) && (H.UCHI_SUNPO_X_METER != null && H.UCHI_SUNPO_Y_METER != null))
                {
                    sCal.dUchiTanpen = H.UCHI_SUNPO_X_METER.Value;
                    sCal.dUchiChohen = H.UCHI_SUNPO_Y_METER.Value;

                    // The centre spans add each axis's own joint total. For example, X 2.0 and Y
                    // 3.5 with dXJoinSunpoGokei 0.3 and dYJoinSunpoGokei 0.4 give dShinTanpen 2.3
                    // and dShinChohen 3.9.
                    sCal.dShinTanpen = sCal.dUchiTanpen + sCal.dXJoinSunpoGokei;
                    sCal.dShinChohen = sCal.dUchiChohen + sCal.dYJoinSunpoGokei;

                    sCal.sTgtshijiTanpen = H.TGT_SHIJI_X;  // ターゲット
                    sCal.sTgtshijiChohen = H.TGT_SHIJI_Y;  // ターゲット

                    // ジョイント数
                    if (CommonUtility.IsNullSpace(H.TEI_KBN_X_1) == "" || CommonUtility.IsNullSpace(H.TEI_KBN_X_2) == "")
                    {
                        sCal.iJoinTanpen = 2;
                    }
                    else
                    {
                        sCal.iJoinTanpen = 1;
                    }

                    if (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1) == "" || CommonUtility.IsNullSpace(H.TEI_KBN_Y_2) == "")
                    {
                        sCal.iJoinChohen = 2;
                    }
                    else
                    {
                        sCal.iJoinChohen = 1;
                    }

                    // The orientation is saved in sGtFlg as well as sCal.sTtFlg so that a later
                    // call with a non-positive sign keeps the same axis order.
                    sGtFlg = "X";
                    sCal.sTtFlg = "X";
                }
                else
                {
                    // This is the mirror case, Y shorter than X. Every Tanpen value now comes from
                    // the Y fields, including the joint total added and the TEI_KBN pair checked.
                    sCal.dUchiTanpen = H.UCHI_SUNPO_Y_METER.Value;
                    sCal.dUchiChohen = H.UCHI_SUNPO_X_METER.Value;

                    sCal.dShinTanpen = sCal.dUchiTanpen + sCal.dYJoinSunpoGokei;
                    sCal.dShinChohen = sCal.dUchiChohen + sCal.dXJoinSunpoGokei;

                    sCal.sTgtshijiTanpen = H.TGT_SHIJI_Y;  // ターゲット
                    sCal.sTgtshijiChohen = H.TGT_SHIJI_X;  // ターゲット

                    // ジョイント数
                    if (CommonUtility.IsNullSpace(H.TEI_KBN_Y_1) == "" || CommonUtility.IsNullSpace(H.TEI_KBN_Y_2) == "")
                    {
                        sCal.iJoinTanpen = 2;
                    }
                    else
                    {
                        sCal.iJoinTanpen = 1;
                    }

                    if (CommonUtility.IsNullSpace(H.TEI_KBN_X_1) == "" || CommonUtility.IsNullSpace(H.TEI_KBN_X_2) == "")
                    {
                        sCal.iJoinChohen = 2;
                    }
                    else
                    {
                        sCal.iJoinChohen = 1;
                    }

                    sGtFlg = "Y";
                    sCal.sTtFlg = "Y";
                }
            }
            else　// マイナス
            {
                //定着支持(x,y)
                switch (sCal.iXYTeiShiji)
                {
                    // Only the listed iXYTeiShiji codes set uVoidL.iKaikoPos. Any other code
                    // reaches default and leaves the previous position unchanged.
                    case 10:
                        uVoidL.iKaikoPos = 4;
                        break;
                    case 0: 
                        uVoidL.iKaikoPos = 5; 
                        break;
                    case 1: 
                        uVoidL.iKaikoPos = 6; 
                        break;
                    case 100: 
                        uVoidL.iKaikoPos = 8; 
                        break;
                    case 101: 
                        uVoidL.iKaikoPos = 9; 
                        break;
                    case 110: 
                        uVoidL.iKaikoPos = 7; 
                        break;
                    case 1000: 
                        uVoidL.iKaikoPos = 2; 
                        break;
                    case 1001:
                        uVoidL.iKaikoPos = 3;
                        break;
                    case 1010:
                        uVoidL.iKaikoPos = 1;
                        break;
                    default: break;
                }

                // The non-positive path takes its orientation from the saved sGtFlg. Here the
                // centre spans equal the inner spans with no joint totals added, and iJoinTanpen
                // and iJoinChohen are not touched. A flag other than X, Y or blank leaves all span
                // fields as they were.
                switch (CommonUtility.IsNullSpace(sGtFlg))
                {
                    case "X":
                        sCal.dUchiTanpen = H.UCHI_SUNPO_X_METER.Value;
                        sCal.dUchiChohen = H.UCHI_SUNPO_Y_METER.Value;

                        sCal.dShinTanpen = sCal.dUchiTanpen;
                        sCal.dShinChohen = sCal.dUchiChohen;

                        sCal.sTgtshijiTanpen = H.TGT_SHIJI_X;  // ターゲット
                        sCal.sTgtshijiChohen = H.TGT_SHIJI_Y;  // ターゲット
                        sCal.sTtFlg = "X";
                        break;
                    case "Y":
                        sCal.dUchiTanpen = H.UCHI_SUNPO_Y_METER.Value;
                        sCal.dUchiChohen = H.UCHI_SUNPO_X_METER.Value;

                        sCal.dShinTanpen = sCal.dUchiTanpen;
                        sCal.dShinChohen = sCal.dUchiChohen;

                        sCal.sTgtshijiTanpen = H.TGT_SHIJI_Y;  // ターゲット
                        sCal.sTgtshijiChohen = H.TGT_SHIJI_X;  // ターゲット

                        sCal.sTtFlg = "Y";
                        break;
                    // With no saved flag, the same X <= Y test decides the order. sGtFlg stays
                    // unset, so later non-positive calls also land here.
                    case "":
                        // リブ伏図
                        if ((H.UCHI_SUNPO_X_METER <= H.UCHI_SUNPO_Y_METER) && (H.UCHI_SUNPO_X_METER != null && H.UCHI_SUNPO_Y_METER != null))
                        {
                            sCal.dUchiTanpen = H.UCHI_SUNPO_X_METER.Value;
                            sCal.dUchiChohen = H.UCHI_SUNPO_Y_METER.Value;

                            sCal.dShinTanpen = sCal.dUchiTanpen;
                            sCal.dShinChohen = sCal.dUchiChohen;

                            sCal.sTgtshijiTanpen = H.TGT_SHIJI_X;  // ターゲット
                            sCal.sTgtshijiChohen = H.TGT_SHIJI_Y;  // ターゲット

                            sCal.sTtFlg = "X";
                        }
                        else
                        {
                            sCal.dUchiTanpen = H.UCHI_SUNPO_Y_METER.Value;
                            sCal.dUchiChohen = H.UCHI_SUNPO_X_METER.Value;

                            sCal.dShinTanpen = sCal.dUchiTanpen;
                            sCal.dShinChohen = sCal.dUchiChohen;

                            sCal.sTgtshijiTanpen = H.TGT_SHIJI_Y;  // ターゲット
                            sCal.sTgtshijiChohen = H.TGT_SHIJI_X;  // ターゲット

                            sCal.sTtFlg = "Y";
                        }
                        break;
                }
            }


            // 空梁チェック 共通化
            setCalInitVoidCheckData();
        }  

        /// <summary>
        /// Returns the top addition for a type number from getCalMashiType: the full beam width for
        /// 2, 5, 8 and 11, half the width for 3, 6, 9 and 12, and 0 for anything else. For example,
        /// type 9 with dHariW 0.6 gives 0.3.
        /// </summary>
        private decimal getCalSupoPlusUe(int iMashiType, decimal dHariW)
        {
            decimal ret = 0;

            switch (iMashiType)
            {
                case 2:
                case 5:
                case 8:
                case 11:
                    ret = dHariW;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                    ret = dHariW / 2;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns the bottom addition: sCal.dLstKakarim for types 4 to 9, the full width for 11,
        /// half the width for 12, and 0 otherwise. Types 2 and 3 therefore add only at the top, and
        /// types 4 and 7 add only at the bottom.
        /// </summary>
        private decimal getCalSupoPlusSoko(int iMashiType, decimal dHariW)
        {
            decimal ret = 0;

            switch (iMashiType)
            {
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    ret = sCal.dLstKakarim;
                    break;
                case 11:
                    ret = dHariW;
                    break;
                case 12:
                    ret = dHariW / 2;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Reduces the support code, part code and beam kind to an index from 0 to 5 that
        /// getCalMashiType switches on. A blank support code gives 1 when the part is blank, 2 for
        /// beam kinds 1 to 4, and 3 for kind 5. Support code "1" gives 4 when the part is blank and
        /// 5 only for beam kind 5. Every other combination stays 0.
        /// </summary>
        private int getCalMashiIndex(string sTeiKbn, string sBuiCd, string sHariShu)
        {
            int iMashiIndex = 0;

            switch (CommonUtility.IsNullSpace(sTeiKbn))
            {
                // 通し
                case "":
                    if (CommonUtility.IsNullSpace(sBuiCd) == "")
                        iMashiIndex = 1;
                    else {
                        // Beam kinds outside 1 to 5 match no case, so the index stays 0 even
                        // though a part code is present.
                        switch(CommonUtility.IsNullSpace(sHariShu))
                        {
                            case "1":
                            case "2":
                            case "3":
                            case "4":
                                iMashiIndex = 2; 
                                break;
                            case "5":
                                iMashiIndex = 3; 
                                break;
                        }                        
                    }
                    break;
                case "1":
                    if (CommonUtility.IsNullSpace(sBuiCd) == "")
                    {
                        iMashiIndex = 4;
                    }
                    else
                    {
                        switch (CommonUtility.IsNullSpace(sHariShu))
                        {
                            case "5":
                                iMashiIndex = 5; 
                                break;
                        }
                    }
                    break;
            }
            
            return iMashiIndex;
        }

        /// <summary>
        /// Maps the floor kind and adjacency code, together with the index from getCalMashiIndex,
        /// to a type number. Indexes 1, 2 and 4 give the base type of the floor kind: 1, 10, 4 or
        /// 7. Indexes 3 and 5 give the next type when adjacency is blank and the one after it when
        /// adjacency is "1". Index 0, an unlisted floor kind or any other adjacency code leaves 0.
        /// For example, floor "5", adjacency "1", blank support code, a part code and beam kind "5"
        /// give index 3 and type 9.
        /// </summary>
        private int getCalMashiType(
            string sYukaShu,
            string sRinsetsu,
            string sTeiKbn,
            string sBuiCd,
            string sHariShu
            )
        {
            int iMashiType = 0;

            switch (CommonUtility.IsNullSpace(sYukaShu))
            {
                case "1":
                    switch (CommonUtility.IsNullSpace(sRinsetsu))
                    {
                        case "":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 1; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 2; 
                                    break;
                            }

                        break;
                        case "1":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 1; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 3; 
                                    break;
                            }
                        break;
                    }
                break;
                case "6":
                    switch (CommonUtility.IsNullSpace(sRinsetsu))
                    {
                        case "":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 10; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 11; 
                                    break;
                            }
                        break;
                        case "1":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 10; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 12; 
                                    break;
                            }
                        break;
                    }                    
                break;
                case "2":
                case "3":
                case "4":
                    switch (CommonUtility.IsNullSpace(sRinsetsu))
                    {
                        case "":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 4; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 5; 
                                    break;
                            }
                        break;
                        case "1":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 4; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 6; 
                                    break;
                            }
                    break;
                    }
                break;
                case "5":
                    switch (CommonUtility.IsNullSpace(sRinsetsu))
                    {
                        case "":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 7; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 8; 
                                    break;
                            }
                        break;
                        case "1":
                            switch (getCalMashiIndex(sTeiKbn, sBuiCd, sHariShu))
                            {
                                case 1:
                                case 2:
                                case 4:
                                    iMashiType = 7; 
                                    break;
                                case 3:
                                case 5:
                                    iMashiType = 9; 
                                    break;
                            }
                    break;
                    }
                break;
                // Floor kind "7" does not use the index at all. Any support code except "X" gives
                // 2, or 3 when adjacency is "1", and "X" leaves 0.
                case "7":
                    switch (CommonUtility.IsNullSpace(sRinsetsu))
                    {
                        case "":
                            switch (CommonUtility.IsNullSpace(sTeiKbn))
                            {
                                case "X":
                                    break;
                                default:
                                    iMashiType = 2; 
                                break;
                            }
                            
                        break;
                        case "1":
                            switch (CommonUtility.IsNullSpace(sTeiKbn))
                            {
                                case "X":
                                    break;
                                default:
                                    iMashiType = 3; 
                                break;
                            }
                    break;
                    }
                break;
            }

            return iMashiType;
        }

		/// <summary>
        /// 登録ループ回数取得
		/// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <returns>登録ループ回数</returns>
        private int getTorokuLoopCount(string sYukaShu)
        {
            // Floor kind "5" gives two registration passes. The listed kinds and a blank kind give
            // one pass, and any other code returns 0.
            int iTorokuLoop = 0;
            switch (CommonUtility.IsNullSpace(sYukaShu))
            {
                case "5":
                    iTorokuLoop = 2;
                    break;
                case "1":
                case "2":
                case "3":
                case "4":
                case "6":
                case "7":
                    iTorokuLoop = 1;
                    break;
                // 空白の場合（リブの場合）
                case "":
                    iTorokuLoop = 1;
                    break;
            }

            return iTorokuLoop;
        }

        /// <summary>
        /// PC区分取得
        /// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <param name="iShori">処理</param>
        /// <param name="iPckbn">PC区分指示</param>
        /// <returns>PC区分</returns>
        private int getPCKbnCode(string sYukaShu, int iShori, int iPckbn)
        {
            // Result codes depend on floor kind, pass and PC instruction together. Floor "5"
            // yields 0 or 1 on pass 1 and 1 or 3 on pass 2 for instruction 1 or 2. Floor "6"
            // yields 1 or 2 whatever the pass. Every other combination returns 0.
            int iRes = 0;
            switch (CommonUtility.IsNullSpace(sYukaShu))
            {
                case "5":
                    if (iShori == 1)
                    {
                        if (iPckbn == 1)
                        {
                            iRes = 0;
                        }
                        else if (iPckbn == 2)
                        {
                            iRes = 1;
                        }

                    }
                    else if (iShori == 2)
                    {
                        if (iPckbn == 1)
                        {
                            iRes = 1;
                        }
                        else if (iPckbn == 2)
                        {
                            iRes = 3;
                        }

                    }

                    break;
                case "6":
                    if (iPckbn == 1)
                    {
                        iRes = 1;
                    }
                    else if (iPckbn == 2)
                    {
                        iRes = 2;
                    }

                    break;
            }

            return iRes;
        }

        /// <summary>
        /// RC・PC区分取得
        /// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <param name="iShori">処理</param>
        /// <returns>Reut区分</returns>
        private int getRCPCKbn(string sYukaShu, int iShori)
        {
            // Sets sCal.sPc and sCal.sPcsb as a side effect and returns 1 or 2. Floor "5" returns
            // 1 with "0"/"1" on pass 1 and 2 with "1"/"3" on pass 2. Floor "6" returns 2 with
            // "1"/"2".
            int iReut = 1;

            // Both fields are reset first so that a floor kind or pass with no case never keeps
            // codes from an earlier call. Such a call returns 1 with "0"/"0".
            sCal.sPc = "0";
            sCal.sPcsb = "0";

            switch (CommonUtility.IsNullSpace(sYukaShu))
            {
                case "5":
                    if (iShori == 1)
                    {
                        sCal.sPc = "0";
                        sCal.sPcsb = "1";

                        iReut = 1;
                    }
                    else if (iShori == 2)
                    {
                        sCal.sPc = "1";
                        sCal.sPcsb = "3";

                        iReut = 2;
                    }

                    break;
                case "6":
                    sCal.sPc = "1";
                    sCal.sPcsb = "2";

                    iReut = 2;

                    break;
            }

            return iReut;
        }

        /// <summary>
        /// 現場コンクリート長さ計算
        /// </summary>
        /// <param name="sRinsetsuShiji">隣接指示</param>
        /// <param name="sTeiShiji">定着指示</param>
        /// <param name="sJoinMoji">ジョイント記号</param>
        /// <param name="sHariShubetsu">梁種別</param>
        /// <param name="dHarihaba">梁幅</param>
        /// <returns>現場コンクリート長さ</returns>
        private decimal getCalGenConLen(string sRinsetsuShiji, string sTeiShiji,
            string sJoinMoji, string sHariShubetsu, decimal dHarihaba)
        {
            decimal ret = 0;

            // The result is non-zero only when the support code is blank or "1", the joint mark is
            // "G" and the beam kind is "5". Every other input returns 0.
            if (CommonUtility.IsNullSpace(sTeiShiji) == "" || CommonUtility.IsNullSpace(sTeiShiji) == "1")
            {
                if (CommonUtility.IsNullSpace(sJoinMoji) == "G" && CommonUtility.IsNullSpace(sHariShubetsu) == "5" )
                {
                    if (CommonUtility.IsNullSpace(sRinsetsuShiji) == "")
                    {
                        // Without adjacency, the full beam width less sCal.dLstKakarim is used.
                        // For example, a width of 0.8 and a dLstKakarim of 0.1 give 0.7. With
                        // adjacency "1", half the width is rounded by MRnd30 before the
                        // subtraction.
                        ret = dHarihaba - sCal.dLstKakarim;
                    }
                    else if (CommonUtility.IsNullSpace(sRinsetsuShiji) == "1")
                    {
                        ret = CommonUtility.MRnd30(dHarihaba / 2) - sCal.dLstKakarim;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// T側スパン長取得
        /// </summary>
        /// <param name="sTeishiji">定着指示</param>
        /// <param name="sBui">部位</param>
        /// <param name="dJoinsunpo">ジョイント寸法</param>
        /// <param name="dHarihaba">梁幅</param>
        /// <returns>T側スパン長取得</returns>
        private decimal getCal_T_Sunpou(string sTeishiji, string sBui, decimal? dJoinsunpo, decimal dHarihaba)
        {
            decimal ret = 0;
            // A missing joint size counts as 0. With a blank part code the result is then 0, or 0
            // after rounding.
            decimal dTmp = dJoinsunpo == null ? 0 : dJoinsunpo.Value;

            // A blank support code uses half of the joint size, or half of the beam width when a
            // part is given. Codes "2" to "5" use the whole value. The joint size is returned
            // unrounded in the "2" to "5" case, and MRnd30 rounds the other three. Any other
            // support code returns 0.
            switch (CommonUtility.IsNullSpace(sTeishiji))
            {
                case "":
                    if (CommonUtility.IsNullSpace(sBui) == "")
                    {
                        ret = CommonUtility.MRnd30(dTmp / 2);
                    }
                    else
                    {
                        ret = CommonUtility.MRnd30(dHarihaba / 2);
                    }
                    break;
                case "2":
                case "3":
                case "4":
                case "5":
                    if (CommonUtility.IsNullSpace(sBui) == "")
                    {
                        ret = dTmp;
                    }
                    else
                    {
                        ret = CommonUtility.MRnd30(dHarihaba);
                    }
                    break;
            }
            return ret;
        }

        private void setCalHariListindex(string sBuiMoji, string sKigo, decimal sSunpo, int iKaiSEQ, out string sHariShu, out decimal dHarihaba)
        {
            // The part mark is normalised and "0" is treated like a blank, so "0" takes the
            // fallback branch instead of a list lookup.
            sBuiMoji = CommonUtility.IsNullSpace(sBuiMoji);
            if (sBuiMoji == "0") sBuiMoji = "";
            sKigo = CommonUtility.IsNullSpace(sKigo);
            sHariShu = "";
            dHarihaba = 0;

            if (sBuiMoji != "" && sKigo != "")
            {
                // For parts FG and FB, floor sequence 2 is looked up under sequence 1. Every other
                // part uses the sequence it was given.
                int iSelKai = iKaiSEQ;
                switch (CommonUtility.IsNullSpace(sBuiMoji))
                {
                    case "FG":
                    case "FB":
                        if (iKaiSEQ == 2) iSelKai = 1;
                        break;
                }

                var data = GetHariListidx(sBuiMoji, sKigo, iSelKai);
                // When the lookup finds nothing, the out values keep the "" and 0 assigned above.
                if (data != null)
                {
                    sHariShu = data.HARI_SHUBETSU_KBN;
                    dHarihaba = data.HARI_HABA_METER.Value;
                }
            }
            else
            {
                // Without both a part and a mark, the beam kind becomes "1" and the given size
                // stands in as the beam width.
                sHariShu = "1";
                dHarihaba = sSunpo;
            }
        }

        /// <summary>
        /// コンクリート強度コード取得
        /// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <param name="iStep">STEP</param>
        /// <returns>コンクリート強度コード</returns>
        private string getCalConKyodoCd(string sYukaShu, int iStep)
        {
            string sReut = "";

            switch (CommonUtility.IsNullSpace(sYukaShu))
            {
                // Only floor kind "5" on step 1 takes Y.HALF_PC_CON_KYODO_CD. Every other step and
                // floor kind uses sCal.sLstConkyoCd.
                case "5":
                    if (iStep == 1)
                    {
                        sReut = Y.HALF_PC_CON_KYODO_CD;
                    }
                    else
                    {
                        sReut = sCal.sLstConkyoCd;
                    }
                    break;
                default:
                    sReut = sCal.sLstConkyoCd;
                    break;
            }

            return sReut;
        }

        private decimal getCalListTanbuSunpo(decimal dTan, decimal dCho)
        {
            decimal ret = 0;

            // With no Y there is no end-size text to read, so 0 is returned and the half-span
            // check below is skipped.
            if (Y == null) return 0;

            decimal v, d;
            string sTanSunpo = CommonUtility.IsNullSpace(Y.TAN_SUNPO);
            // "/"がない場合
            if (Decimal.TryParse(sTanSunpo, out v))
            {
                // A plain number is divided by 1000 and rounded to two places. For example, "600"
                // gives 0.6.
                ret = CommonUtility.M_Round((v / 1000), 2);
            }
            // 短辺4等分
            else if (sTanSunpo == "")
            {
                ret = CommonUtility.MRnd20(dTan / 4);
            }
            // "S/"、"L/"がある場合
            else if (sTanSunpo.IndexOf('/') > 0)
            {
                // The slash must come after at least one character. The text before it picks the
                // base: "S" divides dTan and "L" divides dCho. For example, "S/3" with dTan 2.4
                // gives 0.8. Any other prefix or an unreadable divisor leaves 0.
                var tanSunArr = sTanSunpo.Split('/');
                if (tanSunArr.Length == 2 && Decimal.TryParse(tanSunArr[1], out d))
                {
                    if (tanSunArr[0] == "S")
                    {
                        ret = CommonUtility.M_Round((dTan / d), 2);
                    }
                    else if (tanSunArr[0] == "L")
                    {
                        ret = CommonUtility.M_Round((dCho / d), 2);
                    }
                    else
                    {
                        ret = 0;
                    }
                }
            }
            // 短辺の1/2以上の場合
            if (ret * 2 >= dTan)
            {
                // Any result of half of dTan or more is replaced by dTan/4 rounded with MRnd20.
                // For example, "1500" with dTan 2.4 gives 1.5, and since 1.5 × 2 = 3.0 ≥ 2.4 it
                // becomes the quarter value. A 0 result with a positive dTan is kept.
                ret = CommonUtility.MRnd20(dTan / 4);
            }

            return ret;
        }
        /// <summary>
        /// 床コンクリート高さ取得
        /// </summary>
        /// <param name="sYukaShu">床種別</param>
        /// <param name="iUeSoko">上面・下面取得FLG</param>
        /// <returns>床コンクリート高さ</returns>
        private decimal getCalYukaConH(string sYukaShu, int iUeSoko)
        {
            // Returns a slab height from Y. Floor kinds "3" and "4" subtract the deck thickness
            // from the average thickness. Floor "5" splits the average thickness into a part above
            // the OMNIA thickness (iUeSoko 1) and the OMNIA thickness itself (iUeSoko 2). For
            // example, 0.20 and 0.06 give 0.14 and 0.06. Any other iUeSoko on floor "5" returns 0.
            decimal dReut = 0;
            switch (CommonUtility.IsNullSpace(sYukaShu))
            {
                case "3":
                case "4":
                    dReut = Y.HEIKIN_ATSU_METER.Value - Y.DECK_GEN_ATSU_METER.Value;
                    break;
                case "5":
                    if (iUeSoko == 1)
                    {
                        dReut = Y.HEIKIN_ATSU_METER.Value - Y.OMNIA_ATSU_METER.Value;

                    }
                    else if (iUeSoko == 2)
                    {
                        dReut = Y.OMNIA_ATSU_METER.Value;
                    }

                    break;
                default:
                    dReut = Y.HEIKIN_ATSU_METER.Value;
                    break;
            }

            return dReut;
        }

        private void setVoidTekinHon1(string sZai, int? iKei, int? iHon, ref typeCalVoidBui uVoid)
        {
            // Fills slot 1 of uVoid through the ref parameter. Null diameter or count counts as 0.
            // Material, diameter and count are stored only when both numbers are non-zero.
            // Otherwise all three are cleared, so a half-filled entry is never kept.
            int? iTmpKei = iKei == null ? 0 : iKei;
            int? iTmpHon = iHon == null ? 0 : iHon;

            if (iTmpKei != 0 && iTmpHon != 0)
            {
                uVoid.sZai1 = sZai;
                uVoid.iKei1 = iTmpKei.Value;
                uVoid.iHon1 = iTmpHon.Value;
            }
            else
            {
                uVoid.sZai1 = "";
                uVoid.iKei1 = 0;
                uVoid.iHon1 = 0;
            }
        }

        private void setVoidTekinHon2(string sZai, int? iKei, int? iHon, ref typeCalVoidBui uVoid)
        {
            // Same rule as setVoidTekinHon1, applied to slot 2 of the same structure.
            int? iTmpKei = iKei == null ? 0 : iKei;
            int? iTmpHon = iHon == null ? 0 : iHon;

            if (iTmpKei != 0 && iTmpHon != 0)
            {
                uVoid.sZai2 = sZai;
                uVoid.iKei2 = iTmpKei.Value;
                uVoid.iHon2 = iTmpHon.Value;
            }
            else
            {
                uVoid.sZai2 = "";
                uVoid.iKei2 = 0;
                uVoid.iHon2 = 0;
            }
        }

        private decimal getCalVoidTanbuSunpoConv(string sTanbusunpo)
        {
            decimal dReut = 0;
            decimal v, d, n;

            // A plain number is divided by 1000 and rounded to four places. Unlike
            // getCalListTanbuSunpo, the text is not normalised first and there is no half-span
            // cap.
            if (Decimal.TryParse(sTanbusunpo, out v))
            {
                dReut = CommonUtility.M_Round((v / 1000), 4, 0);
            }
            else if (sTanbusunpo.IndexOf('/') > 0)
            {
                // "S/d" and "L/d" divide sCal.dUchiTanpen or sCal.dUchiChohen, which
                // setVoidUchinoriSnpo fills, so that call must come first. For example, "S/4" with
                // dUchiTanpen 3.0 gives 0.75. "n/d" with a numeric n returns n/d as it is, without
                // the division by 1000.
                var spArr = sTanbusunpo.Split('/');

                if (spArr.Length == 2 && Decimal.TryParse(spArr[1], out d))
                {
                    if (spArr[0] == "S")
                    {
                        dReut = CommonUtility.M_Round((sCal.dUchiTanpen / d), 4, 0);
                    }
                    else if (spArr[0] == "L")
                    {
                        dReut = CommonUtility.M_Round((sCal.dUchiChohen / d), 4, 0);
                    }
                    else if (Decimal.TryParse(spArr[0], out n))
                    {
                        dReut = CommonUtility.M_Round((n / d), 4, 0);
                    }
                }
            }


            // Unreadable text, an unknown prefix or any zero or negative result falls back to an
            // unrounded quarter of dUchiTanpen. For example, a dUchiTanpen of 3.0 gives 0.75.
            if (dReut <= 0)
            {
                dReut = sCal.dUchiTanpen / 4;
            }


            return dReut;
        }
    }
}
