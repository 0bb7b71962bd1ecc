namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A row of the member list that a drawing carries: part letters, mark and floor.
    /// </summary>
    public class CSpList
    {
        public string cSpType { get; set; }
        public string cSpMark { get; set; }
        public string cSpFloor { get; set; }
        public int[] nSize { get; set; } = new int[2];
    }
}
