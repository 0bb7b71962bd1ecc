namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A row of a drawn miscellaneous item: its columns as entered.
    /// </summary>
    public class CZatuRow
    {
        public string[] cCol { get; set; } = new string[13];
    }
}
