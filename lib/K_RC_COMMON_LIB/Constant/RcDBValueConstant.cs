namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// The values that the database stores for codes, by the names that the code compares the
    /// client's letters with (Enum.ToString()) and the numbers that it stores (the int value).
    /// </summary>
    public static class RcDBValueConstant
    {
        /// <summary>
        /// The code of a structural part (BUI_CD of the lists).
        /// </summary>
        public enum BUI_CD
        {
            /// <summary>A beam.</summary>
            BASHO = 7,
            /// <summary>A foundation beam.</summary>
            HARI = 3,
            /// <summary>A beam with a shelf.</summary>
            HARI_TANASASHI = 16,
            /// <summary>A beam with several shelves.</summary>
            HARI_TANASASHI_MULTI = 17,
            /// <summary>A kempari beam.</summary>
            KEMPARI,
            /// <summary>A base slab, by its code (2).</summary>
            _02 = 2,
            /// <summary>A slab, by its code (9).</summary>
            _09 = 9,
            /// <summary>A foundation girder (FG), by its code.</summary>
            FG = 3,
            /// <summary>A foundation beam (FB), by its code.</summary>
            FB = 4,
            /// <summary>A column (C), by its code.</summary>
            C = 6,
            /// <summary>A girder (G), by its code.</summary>
            G = 7,
            /// <summary>A beam (B), by its code.</summary>
            B = 8,
            /// <summary>A slab (S), by its code.</summary>
            S = 9,
            // The kinds of drawn members that the drawing import compares by name (their own
            // numbers, above the part codes).
            _6 = 106,
            BENKEIBARI = 101,
            BRACE = 102,
            BUI_HARI_G_S = 103,
            BUI_HARI_G_S_RET = 104,
            BUI_HARI_KOMON_S = 105,
            BUI_HARI_KOMON_S_RET = 107,
            CHIKAKABE = 108,
            HABARA = 109,
            HASHIRA = 110,
            HariUchi1 = 111,
            HariUchi2 = 112,
            JYOHARI1_2 = 113,
            JYOHARI3 = 114,
            KABE = 115,
            KABEHARI = 116,
            KAKUSU_YUKA = 117,
            KASELINN = 118,
            KATAJUHARI = 119,
            KATAJUOI = 120,
            KATAKABE = 121,
            KATAMOCHI_HARI = 122,
            KATANEDA = 123,
            KATAOIHARI = 124,
            KATA_MOTARE_HARI = 125,
            Kiso = 126,
            Kiso1 = 127,
            Kiso2 = 128,
            MADAREKABE = 129,
            MASHIGORO = 130,
            MUKAI_HARI = 131,
            NULL = 132,
            Osaei2 = 133,
            POST_RC = 134,
            POST_S = 135,
            POST_SRC = 136,
            RYOMOCHI_HARI = 137,
            SENPAKOBARI = 138,
            SLAB = 139,
            SLAB_OR_DUCT = 140,
            SOUBAN = 141,
            TATE_HARI = 142,
            TATE_KABE = 143,
            TEPPAN_OOBARI = 144,
            WATILIGHT = 145,
            合い欠き接合 = 146,
            壁 = 147,
            床 = 148,
            柱 = 149,
            梁 = 150,
        }

        /// <summary>
        /// The kind of a slab (YUKA_SHUBETSU_KBN of the slab list, by its number).
        /// </summary>
        public enum YUKA_KBN
        {
            /// <summary>A slab on joists along its edge (際根太床).</summary>
            際根太床 = 3,
        }

        /// <summary>
        /// The degree of a row of the error list (ERROR_LEVEL).
        /// </summary>
        public enum ERROR_LEVEL
        {
            /// <summary>An error: the row is left out of the calculation.</summary>
            ERROR,
            /// <summary>A warning: the calculation goes on.</summary>
            WARNING,
        }
    }
}
