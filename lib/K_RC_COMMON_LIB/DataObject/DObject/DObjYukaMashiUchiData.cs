using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// The extra concrete (mashi-uchi) of a slab on a beam, kept during the drawing import: its
    /// miscellaneous takeoff line and rows.
    /// </summary>
    public class DObjYukaMashiUchiData
    {
        public UdtZatsuToriInfo ZatsuToriInfo { get; set; }

        public List<UdtZatsuHiroi> ZatsuHiroiList { get; set; }
    }
}
