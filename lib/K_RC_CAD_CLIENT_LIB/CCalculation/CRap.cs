namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A rubble (rapple) concrete under a drawn foundation: the foundation's part letter and mark, and its height.
    /// </summary>
    public class CRap
    {
        public string[] cFndMark { get; set; } = new string[2];
        public double dH { get; set; }
    }
}
