namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// One choice of a combo box: the code and the text shown.
    /// </summary>
    public class VmComboBoxInfo
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
