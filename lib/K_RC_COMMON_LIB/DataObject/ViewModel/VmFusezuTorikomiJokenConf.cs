namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    public class VmFusezuTorikomiJokenConf : K_RC_COMMON_LIB.DataObject.WebService.RcWsBase
    {
    }
}
