namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to take or clear a lock on the selected property, for one screen.
    /// </summary>
    public class WsHaitaCheckInf : RcWsBase
    {
        public string FunctionID { get; set; }

        public string FunctionName { get; set; }
    }
}
