/*
 * Holds one set of calculation conditions beside six lists of combo box choices; every member is
 * an auto-property that stays null until set.
 */
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The calculation conditions screen: the conditions and the combo lists.
    /// </summary>
    public class VmKeisanJokenConfDefault : RcWsBase
    {
        public UdtKeisanJoken KeisanJoken { get; set; }

        /// <summary>
        /// Each choice list is its own VmComboBoxInfo sequence, kept in the order the setter
        /// supplies.
        /// </summary>
        public IEnumerable<VmComboBoxInfo> HakoHanchiTypeCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> YukaGasatsuKeiCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> SobanGasatsuKeiCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> KabeGasatsuKeiCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> ChikakabeGasatsuKeiCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> HakoHanchiKeiCmb { get; set; }
    }
}
