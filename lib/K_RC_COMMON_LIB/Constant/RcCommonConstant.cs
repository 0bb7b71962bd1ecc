namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// The constants that the client and the server share.
    /// </summary>
    public static class RcCommonConstant
    {
        /// <summary>
        /// The screens of the client, by which a lock on a property is taken (FUNCTION_ID holds the name).
        /// </summary>
        public enum FUNC_DISP_ID
        {
            TOP_MENU,
            SHOSAI_MENU,
            SHOSAI_01,
            SHOSAI_02,
            SHOSAI_03,
            SHOSAI_04,
            SHOSAI_05,
            SHOSAI_06,
            SHOSAI_07,
            SHORUI_MENU,
            SHORUI_01,
            SHORUI_02,
            SHORUI_03,
            SHORUI_04,
            SHORUI_05,
            SHORUI_06,
            SHORUI_07,
            SHORUI_08,
            SHORUI_09,
            SHORUI_10,
            SHORUI_11,
            SHORUI_12,
            SHORUI_13,
            SHORUI_14,
            CHOSA_MENU,
            CHOSA_01,
            CHOSA_02,
            CHOSA_03,
            CHOSA_04,
            CHOSA_05,
            CHOSA_06,
            CHOSA_07,
            CHOSA_08,
            CHOSA_09,
            CHOSA_10,
            CHOSA_11,
            CHOSA_12,
            CHOSA_13,
            CHOSA_14,
            CHOSA_15,
            CHOSA_16,
            CHOSA_17,
            CHOSA_18,
            CHOSA_19,
            CHOSA_20,
            CHOSA_21,
            CHOSA_22,
            CHOSA_23,
            CHOSA_24,
            TAKKEN_MAIN,
            TAKKEN_SHOSAI,
            TAKKEN_INSATSU,
            SHOSAI_SETTEI,
            PRINT_SETTEI,
            SYSTEM_SETTEI,
            SNAP_ROKKI_MENU,
            SNAP_ICHIRAN,
            SNAP_INSATSU,
            SNAP_SAKUSEI,
        }

        /// <summary>
        /// The version of the CAD client whose drawing files a drawing import converts.
        /// </summary>
        public enum ConvertVersionType
        {
            V10,
            V11convert,
            VER4,
        }

        /// <summary>
        /// The letter at the end of a beam symbol that says how the added concrete (fukashi) is laid:
        /// to a dimension (寸), inside to inside (内), outside to outside (外).
        /// </summary>
        public static class HUKASHI_KIGO
        {
            public const string SUN = "寸";
            public const string UCHIUCHI = "内";
            public const string SOTOSOTO = "外";
        }

        /// <summary>
        /// The mark of a joint in an anchorage or joint length formula.
        /// </summary>
        public enum TEI_TSUGI_KIGO
        {
            TSUGU,
        }

        /// <summary>
        /// The kind of a reinforcing member of a miscellaneous takeoff row.
        /// </summary>
        public enum BUZAI_SHUBETSU
        {
            KEITEI,
        }
    }
}
