namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// Codes and fixed texts of the takeoff rows.
    /// </summary>
    public static class KbnConstant
    {
        /// <summary>The frame section (kutai kubun) used when none is given: section 1.</summary>
        public const int KBN_KUTAI_KUBUN_1 = 1;

        /// <summary>The position material of a structural earth floor (kozo doma): "1".</summary>
        public const string KBN_RC_KOUZO_DOMA_1 = "1";

        /// <summary>The spacer between the X and Y grid names of a slab line name.</summary>
        public const string KBN_RC_YUKATORI_SPACE1 = " ";

        /// <summary>The padding of a slab line name without a Y grid name.</summary>
        public const string KBN_RC_YUKATORI_SPACE2 = "  ";
    }
}
