namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn mass excavation (sohori) area: its ID, size, depth and how it is computed.
    /// </summary>
    public class CAlRt
    {
        public int lID { get; set; }
        public int nVolCalcCk { get; set; }
        public int nSngCalcCk { get; set; }
        public int nMstpFlg { get; set; }
        public string cSngCalcName { get; set; }
        public string cKutaiID { get; set; }
        public decimal dAreaLen { get; set; }
        public decimal dAreaMod { get; set; }
        public decimal dDist { get; set; }
        public double dAreaSize { get; set; }
        public double dDeep { get; set; }
    }
}
