namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    public class CFOpen
    {
    }
}
