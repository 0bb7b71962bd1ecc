/*
 * Derives name strings, material codes and integer Kei values for the N010_HariKeisan calculation
 * from enum, flag and position inputs. Name lookups reduce their inputs to a numeric ID and pass
 * it to getTekinName. Material-code lookups take a configured code from uHariKijun or keisanJoken
 * and fall back to getTekinKeibetsuZaicd when that code is blank. Stirrup lookups read the
 * per-position arrays sST_ZAI, sSTN_ZAI, iST_KEI and iSTN_KEI. getCalShukinName and
 * getCalStTsurikinKei also write to the shared sCal2 object, so sCal2.iTekinNameID and
 * sCal2.sTekinKbn hold whatever the latest such call left there.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Turns iShukinType and eDanKbn, plus iHidarifg, iMigifg or iShori for some types, into a
        /// name ID stored in sCal2.iTekinNameID, then resolves that ID to a name. Each type group
        /// pairs an upper-tier ID with a lower-tier ID: the three 上 values pick one and the three 下
        /// values pick the other. For example, type 5 with 下1段 and iHidarifg = 1 sets ID 4, and the
        /// same call with iHidarifg = 0 sets ID 6.
        /// </summary>
        string getCalShukinName(int iShukinType, eDAN_KBN eDanKbn, int iHidarifg, int iMigifg, int iShori)
        {
            string get_CalShukinName = "";

            // The ID lives on the shared sCal2 object, so it is cleared first. Without this, a
            // type or eDanKbn value that no case matches would keep the previous call's ID and
            // return that call's name instead of an empty string.
            this.sCal2.iTekinNameID = 0;

            switch (iShukinType)
            {

                /////////////// フック ////////////////
                case 1:
                // Types 1 to 4 ignore all the flags and give ID 1 for the upper tiers and ID 2 for
                // the lower tiers.
                case 2:
                case 3:
                case 4:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            sCal2.iTekinNameID = 1;
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            sCal2.iTekinNameID = 2;
                            break;
                    }
                    break;
                /////////////// 斜フック ( 孔×1.5mm ) ////////////////
                case 5:
                // Types 5 and 7 branch on iHidarifg. Zero gives 5 (upper) or 6 (lower), and any
                // non-zero value gives 3 (upper) or 4 (lower).
                case 7:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (iHidarifg == 0)
                            {
                                sCal2.iTekinNameID = 5;
                            }
                            else
                            {
                                sCal2.iTekinNameID = 3;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (iHidarifg == 0)
                            {
                                sCal2.iTekinNameID = 6;
                            }
                            else
                            {
                                sCal2.iTekinNameID = 4;
                            }
                            break;
                    }
                    break;
                /////////////// 斜フック ( 孔均し3.5mm ) ////////////////
                case 6:
                // Types 6 and 8 give the same IDs as types 5 and 7, but the choice depends on
                // iMigifg instead of iHidarifg.
                case 8:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (iMigifg == 0)
                            {
                                sCal2.iTekinNameID = 5;
                            }
                            else
                            {
                                sCal2.iTekinNameID = 3;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (iMigifg == 0)
                            {
                                sCal2.iTekinNameID = 6;
                            }
                            else
                            {
                                sCal2.iTekinNameID = 4;
                            }
                            break;
                    }
                    break;
                /////////////// フトコ ////////////////
                case 9:
                // Types 9 to 12 ignore the flags and give 5 or 6 by tier.
                case 10:
                case 11:
                case 12:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            sCal2.iTekinNameID = 5;
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            sCal2.iTekinNameID = 6;
                            break;
                    }
                    break;
                /////////////// 膨らまし曲げ ////////////////
                case 13:
                    // Type 13 is the only type that gives IDs 7 and 8.
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            sCal2.iTekinNameID = 7;
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            sCal2.iTekinNameID = 8;
                            break;
                    }
                    break;
                /////////////// 定着版付き ////////////////
                case 14:
                    // Type 14 gives 5 for the upper tiers and 6 for the lower tiers whatever the
                    // value of iShori.
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (iShori == 1)
                            {
                                sCal2.iTekinNameID = 5;
                            }
                            else
                            {
                                sCal2.iTekinNameID = 5;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (iShori == 1)
                            {
                                sCal2.iTekinNameID = 6;
                            }
                            else
                            {
                                sCal2.iTekinNameID = 6;
                            }
                            break;
                    }
                    break;
                /////////////// 半巻きフック ( 定着版→斜フック　修正 2023.11.24 ) ////////////////
                case 15:
                    // Type 15 with iShori == 1 gives the plain 5/6 IDs. Any other iShori falls
                    // back to the iMigifg rule used by types 6 and 8, giving 3 or 4 when iMigifg
                    // is non-zero.
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (iShori == 1)
                            {
                                sCal2.iTekinNameID = 5;
                            }
                            else
                            {
                                if (iMigifg == 0)
                                {
                                    sCal2.iTekinNameID = 5;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 3;
                                }
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (iShori == 1)
                            {
                                sCal2.iTekinNameID = 6;
                            }
                            else
                            {
                                if (iMigifg == 0)
                                {
                                    sCal2.iTekinNameID = 6;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 4;
                                }
                            }
                            break;
                    }
                    break;
                /////////////// 半巻き斜めフック ( 定着版→斜フック　修正 2023.11.24 ) ////////////////
                case 16:
                    // Type 16 mirrors type 15 with the branches swapped. With iShori == 1,
                    // iHidarifg picks 5/3 or 6/4, and any other iShori gives the plain 5 or 6.
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (iShori == 1)
                            {
                                if (iHidarifg == 0)
                                {
                                    sCal2.iTekinNameID = 5;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 3;
                                }
                            }
                            else
                            {
                                sCal2.iTekinNameID = 5;
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (iShori == 1)
                            {
                                if (iHidarifg == 0)
                                {
                                    sCal2.iTekinNameID = 6;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 4;
                                }
                            }
                            else
                            {
                                sCal2.iTekinNameID = 6;
                            }
                            break;
                    }
                    break;
                /////////////// 半巻き斜フック ( 定着版→斜フック　修正 2023.11.24 ) ////////////////
                case 17:
                    // Type 17 uses iHidarifg when iShori == 1 and iMigifg otherwise; both branches
                    // map zero to 5/6 and non-zero to 3/4. For example, iShori = 2, iMigifg = 1
                    // and 上2段 give 3.
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (iShori == 1)
                            {
                                if (iHidarifg == 0)
                                {
                                    sCal2.iTekinNameID = 5;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 3;
                                }
                            }
                            else
                            {
                                if (iMigifg == 0)
                                {
                                    sCal2.iTekinNameID = 5;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 3;
                                }
                            }
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            if (iShori == 1)
                            {
                                if (iHidarifg == 0)
                                {
                                    sCal2.iTekinNameID = 6;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 4;
                                }
                            }
                            else
                            {
                                if (iMigifg == 0)
                                {
                                    sCal2.iTekinNameID = 6;
                                }
                                else
                                {
                                    sCal2.iTekinNameID = 4;
                                }
                            }
                            break;
                    }
                    break;
                // Types 31 to 34 give 9 or 10 by tier.
                case 31:
                case 32:
                case 33:
                case 34:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            sCal2.iTekinNameID = 9;
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            sCal2.iTekinNameID = 10;
                            break;
                    }
                    break;
                // Types 35 to 38 give 11 or 12 by tier. Types not listed in this switch, such as
                // 18 to 30, leave the ID at 0.
                case 35:
                case 36:
                case 37:
                case 38:
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            sCal2.iTekinNameID = 11;
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下3段:
                            sCal2.iTekinNameID = 12;
                            break;
                    }
                    break;
            }
            // ID 0 means no case matched, and the method then returns the empty string without
            // calling getTekinName.
            if (sCal2.iTekinNameID > 0)
            {
                get_CalShukinName = getTekinName(sCal2.iTekinNameID);
            }

            return get_CalShukinName;
        }


        /// <summary>
        /// Picks one of two fixed name IDs by comparing the enum against 回転不能. Values ordered
        /// before it give ID 18, and 回転不能 itself and every later value give ID 20. Reordering
        /// eNIDAN_KBN members would change which names are returned.
        /// </summary>
        string getCalNidanUkekinName(eNIDAN_KBN eNidanKbn)
        {
            string get_CalNidanUkekinName = "";

            if (eNidanKbn < eNIDAN_KBN.回転不能)
            {
                get_CalNidanUkekinName = getTekinName(18);
            }
            else
            {
                get_CalNidanUkekinName = getTekinName(20);
            }

            return get_CalNidanUkekinName;
        }

        /// <summary>
        /// Maps a sleeve index to a name ID through a fixed table. Index 0 gives ID 33 and index 2
        /// gives ID 35; indices 5 to 8 all share ID 38.
        /// </summary>
        string getCalSleeveName(int iSlvIndex)
        {
            string get_CalSleeveName = "";
            var intAry = new int[] { 33, 34, 35, 36, 37, 38, 38, 38, 38 };

            // The range check stops an IndexOutOfRangeException on the nine-entry table. A
            // negative index or one above 8 returns an empty string instead of throwing.
            if (0 <= iSlvIndex && iSlvIndex <= 8)
            {
                get_CalSleeveName = getTekinName(intAry[iSlvIndex]);
            }

            return get_CalSleeveName;
        }

        /// <summary>
        /// Returns 1 only when sStKeishiki is exactly "4" and the side is 外側; every other
        /// combination, including a null sStKeishiki, returns 0.
        /// </summary>
        int getCalStirrupTekinType(string sStKeishiki, eNAIGAI eNaiGai)
        {
            int get_CalStirrupTekinType = 0;

            if (sStKeishiki == "4" && eNaiGai == eNAIGAI.外側)
            {
                get_CalStirrupTekinType = 1;
            }

            return get_CalStirrupTekinType;
        }


        /// <summary>
        /// For each of the three eHKKIN_KBN members, uses the matching material code from
        /// uHariKijun when IsNullSpace yields a non-empty value. Otherwise it derives a code from
        /// sConKyodoCd and iKei through getTekinKeibetsuZaicd. Any other eHkKbn value returns an
        /// empty string.
        /// </summary>
        string getCalKisobariHkkinZaicd(eHKKIN_KBN eHkKbn, string sConKyodoCd, int iKei)
        {
            string get_CalKisobariHkkinZaicd = "";

            switch (eHkKbn)
            {
                case eHKKIN_KBN.縦補強筋1:
                    // The result is the raw TTHOKYO_1_ZAI_CD, not the IsNullSpace form of it.
                    // IsNullSpace serves only to decide whether the field counts as blank.
                    if (uHariKijun.TTHOKYO_1_ZAI_CD.IsNullSpace() == "")
                    {
                        get_CalKisobariHkkinZaicd = getTekinKeibetsuZaicd(sConKyodoCd, iKei);
                    }
                    else
                    {
                        get_CalKisobariHkkinZaicd = uHariKijun.TTHOKYO_1_ZAI_CD;
                    }
                    break;
                case eHKKIN_KBN.縦補強筋2:
                    if (uHariKijun.TTHOKYO_2_ZAI_CD.IsNullSpace() == "")
                    {
                        get_CalKisobariHkkinZaicd = getTekinKeibetsuZaicd(sConKyodoCd, iKei);
                    }
                    else
                    {
                        get_CalKisobariHkkinZaicd = uHariKijun.TTHOKYO_2_ZAI_CD;
                    }
                    break;
                case eHKKIN_KBN.横補強筋:
                    if (uHariKijun.YKHOKYO_ZAI_CD.IsNullSpace() == "")
                    {
                        get_CalKisobariHkkinZaicd = getTekinKeibetsuZaicd(sConKyodoCd, iKei);
                    }
                    else
                    {
                        get_CalKisobariHkkinZaicd = uHariKijun.YKHOKYO_ZAI_CD;
                    }
                    break;
            }

            return get_CalKisobariHkkinZaicd;
        }

        /// <summary>
        /// Unlike the method above, this keeps the IsNullSpace form of HAKO_HANCHI_ZAI_CD as the
        /// result. It falls back to getTekinKeibetsuZaicd only when that form is empty.
        /// </summary>
        string getCalHakoHanchiZaicd(string sConkyodoCd, int iKei)
        {
            string get_CalHakoHanchiZaicd = "";

            get_CalHakoHanchiZaicd = keisanJoken.HAKO_HANCHI_ZAI_CD.IsNullSpace();
            if (get_CalHakoHanchiZaicd == "")
            {
                get_CalHakoHanchiZaicd = getTekinKeibetsuZaicd(sConkyodoCd, iKei);
            }

            return get_CalHakoHanchiZaicd;
        }


        /// <summary>
        /// Picks a stirrup material code for position ipos, so ipos must be a valid index into
        /// sST_ZAI, sSTN_ZAI and iSTN_KEI. 外側 always takes sST_ZAI. Any other side prefers sSTN_ZAI
        /// when either the inner Kei is non-zero or the inner code is non-blank, and otherwise
        /// falls back to the outer code.
        /// </summary>
        string getCalStirrupZaicd(eNAIGAI eNaigai, int ipos)
        {
            string get_CalStirrupZaicd;

            if (eNaigai == eNAIGAI.外側)
            {
                get_CalStirrupZaicd = sST_ZAI[ipos];
            }
            else if (iSTN_KEI[ipos] != 0)
            {
                // A non-zero inner Kei selects sSTN_ZAI even when that code is blank. The blank
                // test below only matters when iSTN_KEI[ipos] is 0.
                get_CalStirrupZaicd = sSTN_ZAI[ipos];
            }
            else if (sSTN_ZAI[ipos].IsNullSpace() != "")
            {
                get_CalStirrupZaicd = sSTN_ZAI[ipos];
            }
            else
            {
                get_CalStirrupZaicd = sST_ZAI[ipos];
            }

            return get_CalStirrupZaicd;
        }

        /// <summary>
        /// Returns the Kei for one reinforcement kind: a fixed value from uHariKijun, or the outer
        /// stirrup Kei at ipos when that kind's stirrup flag is true. Null Kei fields become 0, and
        /// any other eHkKbn returns 0.
        /// </summary>
        int getCalKisobariHkkinKei(eHKKIN_KBN eHkKbn, int ipos)
        {
            int get_CalKisobariHkkinKei = 0;

            switch (eHkKbn)
            {
                case eHKKIN_KBN.縦補強筋1:
                    get_CalKisobariHkkinKei = uHariKijun.TTHOKYO_1_KEI ?? 0;
                    break;
                case eHKKIN_KBN.縦補強筋2:
                    // The lifted ! turns a null flag into null, and ?? true then treats it as
                    // true. As a result, a flag that is null or false reads TTHOKYO_2_KEI, and
                    // only a flag that is true reads iST_KEI[ipos].
                    if (!uHariKijun.TTHOKYO_2_ST_FLG ?? true)
                    {
                        get_CalKisobariHkkinKei = uHariKijun.TTHOKYO_2_KEI ?? 0;
                    }
                    else
                    {
                        get_CalKisobariHkkinKei = iST_KEI[ipos];
                    }
                    break;
                case eHKKIN_KBN.横補強筋:
                    // This follows the same flag rule as 縦補強筋2, using YKHOKYO_ST_FLG to choose
                    // between YKHOKYO_KEI and iST_KEI[ipos].
                    if (!uHariKijun.YKHOKYO_ST_FLG ?? true)
                    {
                        get_CalKisobariHkkinKei = uHariKijun.YKHOKYO_KEI ?? 0;
                    }
                    else
                    {
                        get_CalKisobariHkkinKei = iST_KEI[ipos];
                    }
                    break;
            }

            return get_CalKisobariHkkinKei;
        }

        int getCalHakohanchiKei()
        {
            // A null HAKO_HANCHI_KEI becomes 0.
            return (keisanJoken.HAKO_HANCHI_KEI ?? 0);
        }

        /// <summary>
        /// Mirrors getCalStirrupZaicd for the Kei value. The only difference is that there is no
        /// blank-code test, so an inner side with iSTN_KEI[ipos] = 0 always takes iST_KEI[ipos].
        /// </summary>
        int getCalStirrupKei(eNAIGAI eNaigai, int ipos)
        {
            int get_CalStirrupKei = 0;

            if (eNaigai == eNAIGAI.外側)
            {
                get_CalStirrupKei = iST_KEI[ipos];
            }
            else if (iSTN_KEI[ipos] != 0)
            {
                get_CalStirrupKei = iSTN_KEI[ipos];
            }
            else
            {
                get_CalStirrupKei = iST_KEI[ipos];
            }

            return get_CalStirrupKei;
        }

        /// <summary>
        /// Converts a stirrup Kei into the Kei used for its hanger bar according to
        /// uHariKijun.TSURI_TYPE. Type 2 passes ikei through unchanged, and any other type,
        /// including null, returns 0.
        /// </summary>
        int getCalStTsurikinKei(string sZai, int ikei)
        {
            int get_CalStTsurikinKei = 0;

            if (uHariKijun.TSURI_TYPE == 1 && uHariKijun.TSURI_TYPE != null)
            {
                // Under type 1, a Kei of 13 or more is kept, and 9 or 10 are raised to 13. For
                // example, ikei = 10 gives 13 and ikei = 16 gives 16. Values not covered here or
                // by the 6 branch, such as 7 or 12, give 0.
                if (ikei >= 13)
                {
                    get_CalStTsurikinKei = ikei;
                }
                else if (ikei == 9 || ikei == 10)
                {
                    get_CalStTsurikinKei = 13;
                }
                else if (ikei == 6)
                {
                    // The class from GetTekinKbn is stored on the shared sCal2 as well as used
                    // here, so it replaces any earlier sTekinKbn. A class of "1" gives 10, "0"
                    // gives 9, and any other value leaves the result at 0.
                    sCal2.sTekinKbn = GetTekinKbn(sZai);
                    switch (sCal2.sTekinKbn)
                    {
                        case "1":
                            get_CalStTsurikinKei = 10;
                            break;
                        case "0":
                            get_CalStTsurikinKei = 9;
                            break;
                    }
                }
            }
            else if (uHariKijun.TSURI_TYPE == 2 && uHariKijun.TSURI_TYPE != null)
            {
                get_CalStTsurikinKei = ikei;
            }

            return get_CalStTsurikinKei;
        }


        /// <summary>
        /// 2023.11.08 base設計ソースより持ってくる
        /// </summary>
        int getCalStirrupCuplerKei(eNAIGAI eNaigai, int ipos, int iShori)
        {
            // Takes the stirrup Kei selected by getCalStirrupKei and returns it adjusted by
            // TekinKeiSizeOchiHosei with a step argument of 1 and the property's
            // international-rebar flag. The iShori parameter does not affect the result.
            int get_CalStirrupCuplerKei = 0;

            var iKei = getCalStirrupKei(eNaigai, ipos);
            // Reading .Value on KOKUSAI_TEKIN_FLG requires the flag to be set. A null value makes
            // Nullable.Value throw InvalidOperationException.
            get_CalStirrupCuplerKei = ((int?)iKei).TekinKeiSizeOchiHosei(1, this.bukenGaiyo.KOKUSAI_TEKIN_FLG.Value);

            return get_CalStirrupCuplerKei;
        }
    }
}
