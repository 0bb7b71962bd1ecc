namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// An opening of a drawn slab: its position kind and X/Y sizes.
    /// </summary>
    public class CFOpen
    {
        public int nOpPosi { get; set; }
        public string cDataKubun { get; set; }
        public string cRfOpDia { get; set; }
        public string cRfOpTypCode { get; set; }
        public string[] cRfOpSize { get; set; } = new string[3];
        public int[] nOpenSize { get; set; } = new int[2];
    }
}
