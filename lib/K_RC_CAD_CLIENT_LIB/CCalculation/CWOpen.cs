namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// An opening of a drawn wall: mark, count, size, kind, mesh and welding of its reinforcement.
    /// </summary>
    public class CWOpen
    {
        public string cMark { get; set; }
        public string cWlOpNum { get; set; }
        public int nOpenType { get; set; }
        public int[] nOpenSize { get; set; } = new int[2];
        public string[] cMshNum { get; set; } = new string[2];
        public string[] cMshType { get; set; } = new string[2];
        public string[] cWelding { get; set; } = new string[2];
    }
}
