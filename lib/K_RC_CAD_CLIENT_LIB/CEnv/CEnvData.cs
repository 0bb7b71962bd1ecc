namespace K_RC_CAD_CLIENT_LIB.CEnv
{
    /// <summary>
    /// The settings file of a drawing (&lt;drawing&gt;.xml): its earthwork settings.
    /// </summary>
    public class CEnvData
    {
        public CEnvDataDK CDk { get; set; } = new CEnvDataDK();
    }
}
