/*
 * Looks up a coupler length for a bar diameter and returns it divided by 1000, using the
 * per-diameter settings in keisanJoken. bukenGaiyo.KOKUSAI_TEKIN_FLG picks one of two tables: the
 * T_ settings, which cover 26 diameters from 6 to 57, or the D_ settings, which cover 15. A
 * configured value is returned scaled, an unset value returns 0, and a diameter missing from the
 * chosen table returns -1. bukenGaiyo is read on every call, but keisanJoken is read only when the
 * diameter matches a case.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc {
    /// <summary>共通処理</summary>
    public abstract partial class N000_KeisanKyotsu {

        #region "カプラ筋径から定着長"
        /// <summary>カプラ筋径から定着長</summary>
        /// <param name="iKei">筋径</param>
        /// <returns>定着長</returns>
        protected decimal GetCouplerKeiToLen(int? iKei) {

            // A null diameter becomes 0. Since 0 matches no case in either table, the method
            // returns -1 instead of throwing.
            iKei = iKei ?? 0;
            // -1 marks a diameter with no case in the chosen table. It reaches the return
            // unchanged because the scaling below runs only for positive values.
            decimal ret = -1;

            // The flag is compared with == true. If it is a nullable bool, a null value therefore
            // falls through to the D_ table.
            if (bukenGaiyo.KOKUSAI_TEKIN_FLG == true) {
                // Some diameters, such as 8, 12, 14 and 57, appear only in this T_ table. For
                // example, diameter 12 returns -1 when the flag is not true.
                switch (iKei) {
                    case 6:
                        // An unset setting gives 0 here. That keeps an unconfigured length (0)
                        // apart from an unlisted diameter (-1). The same pattern is used in every
                        // case of both tables.
                        ret = keisanJoken.T_6_COUPLER_LEN ?? 0;
                        break;
                    case 8:
                        ret = keisanJoken.T_8_COUPLER_LEN ?? 0;
                        break;
                    case 9:
                        ret = keisanJoken.T_9_COUPLER_LEN ?? 0;
                        break;
                    case 10:
                        ret = keisanJoken.T_10_COUPLER_LEN ?? 0;
                        break;
                    case 12:
                        ret = keisanJoken.T_12_COUPLER_LEN ?? 0;
                        break;
                    case 13:
                        ret = keisanJoken.T_13_COUPLER_LEN ?? 0;
                        break;
                    case 14:
                        ret = keisanJoken.T_14_COUPLER_LEN ?? 0;
                        break;
                    case 16:
                        ret = keisanJoken.T_16_COUPLER_LEN ?? 0;
                        break;
                    case 18:
                        ret = keisanJoken.T_18_COUPLER_LEN ?? 0;
                        break;
                    case 19:
                        ret = keisanJoken.T_19_COUPLER_LEN ?? 0;
                        break;
                    case 20:
                        ret = keisanJoken.T_20_COUPLER_LEN ?? 0;
                        break;
                    case 22:
                        ret = keisanJoken.T_22_COUPLER_LEN ?? 0;
                        break;
                    case 25:
                        ret = keisanJoken.T_25_COUPLER_LEN ?? 0;
                        break;
                    case 28:
                        ret = keisanJoken.T_28_COUPLER_LEN ?? 0;
                        break;
                    case 29:
                        ret = keisanJoken.T_29_COUPLER_LEN ?? 0;
                        break;
                    case 30:
                        ret = keisanJoken.T_30_COUPLER_LEN ?? 0;
                        break;
                    case 32:
                        ret = keisanJoken.T_32_COUPLER_LEN ?? 0;
                        break;
                    case 35:
                        ret = keisanJoken.T_35_COUPLER_LEN ?? 0;
                        break;
                    case 36:
                        ret = keisanJoken.T_36_COUPLER_LEN ?? 0;
                        break;
                    case 38:
                        ret = keisanJoken.T_38_COUPLER_LEN ?? 0;
                        break;
                    case 40:
                        ret = keisanJoken.T_40_COUPLER_LEN ?? 0;
                        break;
                    case 41:
                        ret = keisanJoken.T_41_COUPLER_LEN ?? 0;
                        break;
                    case 43:
                        ret = keisanJoken.T_43_COUPLER_LEN ?? 0;
                        break;
                    case 50:
                        ret = keisanJoken.T_50_COUPLER_LEN ?? 0;
                        break;
                    case 51:
                        ret = keisanJoken.T_51_COUPLER_LEN ?? 0;
                        break;
                    case 57:
                        ret = keisanJoken.T_57_COUPLER_LEN ?? 0;
                        break;
                }
            } else {
                // This D_ table holds 15 diameters, all of which also appear in the T_ table.
                switch (iKei) {
                    case 6:
                        ret = keisanJoken.D_6_COUPLER_LEN ?? 0;
                        break;
                    case 9:
                        ret = keisanJoken.D_9_COUPLER_LEN ?? 0;
                        break;
                    case 10:
                        ret = keisanJoken.D_10_COUPLER_LEN ?? 0;
                        break;
                    case 13:
                        ret = keisanJoken.D_13_COUPLER_LEN ?? 0;
                        break;
                    case 16:
                        ret = keisanJoken.D_16_COUPLER_LEN ?? 0;
                        break;
                    case 19:
                        ret = keisanJoken.D_19_COUPLER_LEN ?? 0;
                        break;
                    case 22:
                        ret = keisanJoken.D_22_COUPLER_LEN ?? 0;
                        break;
                    case 25:
                        ret = keisanJoken.D_25_COUPLER_LEN ?? 0;
                        break;
                    case 28:
                        ret = keisanJoken.D_28_COUPLER_LEN ?? 0;
                        break;
                    case 29:
                        ret = keisanJoken.D_29_COUPLER_LEN ?? 0;
                        break;
                    case 32:
                        ret = keisanJoken.D_32_COUPLER_LEN ?? 0;
                        break;
                    case 35:
                        ret = keisanJoken.D_35_COUPLER_LEN ?? 0;
                        break;
                    case 38:
                        ret = keisanJoken.D_38_COUPLER_LEN ?? 0;
                        break;
                    case 41:
                        ret = keisanJoken.D_41_COUPLER_LEN ?? 0;
                        break;
                    case 51:
                        ret = keisanJoken.D_51_COUPLER_LEN ?? 0;
                        break;
                }
            }

            // mmならm単位に
            if (ret > 0) {
                // Worked example: a stored setting of 450 returns 0.45. Values of 0 and -1 skip
                // this step, so the -1 marker is never turned into -0.001.
                ret = ret / 1000;
            }
            // The result is either the scaled length, 0 for an unset setting, or -1 for a diameter
            // the selected table does not list.
            return ret;
        }
        #endregion

    }
}
