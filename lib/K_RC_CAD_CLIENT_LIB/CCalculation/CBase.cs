namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The common data of a drawn member: its ID, part letters (cSpType), mark and horizontal floor.
    /// </summary>
    public class CBase
    {
        public int lID { get; set; }
        public string cSpType { get; set; }
        public string cSpMark { get; set; }
        public string cHfloor { get; set; }
    }
}
