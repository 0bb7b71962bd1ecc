namespace K_RC_CAD_CLIENT_LIB.CEnv
{
    public class CEnvData
    {
    }
}
