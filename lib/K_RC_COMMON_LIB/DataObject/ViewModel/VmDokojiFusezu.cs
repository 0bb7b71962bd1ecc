namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    public class VmDokojiFusezu : K_RC_COMMON_LIB.DataObject.WebService.RcWsBase
    {
    }
}
