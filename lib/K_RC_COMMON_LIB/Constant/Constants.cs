namespace K_RC_COMMON_LIB.Constant
{
    /// <summary>
    /// Codes of the beam calculation that the client and the server share.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The pass of a beam calculation: a half-precast beam (type "3") is calculated twice,
        /// first its cast-in-place part, then its precast half-span part.
        /// </summary>
        public enum e梁処理
        {
            通常 = 1,
            半スパン = 2,
        }

        /// <summary>
        /// The beam shape of a takeoff row (LIST_KBN), which says from which end of the list row
        /// each end of the beam takes its bars. Codes 1 and 3 end on the outer end (外端) on the
        /// right, codes 0, 2 and 4 on the inner end (内端), as the next row's left end reads them.
        /// </summary>
        public enum e梁形状
        {
            C2_C4 = 0,
            一重梁 = 1,
            跳ね出し梁 = 2,
            C1_C3 = 3,
            H1_H4 = 4,
        }
    }
}
