namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The slab (or foundation slab) that a drawn member is joined to: priority, join types and value.
    /// </summary>
    public class CCons
    {
        public int nConPriCk { get; set; }
        public int nConTyp1 { get; set; }
        public int nConTyp2 { get; set; }
        public string cConsVal { get; set; }
        public int[] nInstFix { get; set; } = new int[4];
        public string[] cMarkSize { get; set; } = new string[4];
        public int[] nConectSp { get; set; } = new int[4];
    }
}
