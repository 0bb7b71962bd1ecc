using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// Counts and symbols that the earthwork drawing import takes from the drawing files: per
    /// part (key), the number of blinding concrete and gravel thicknesses that differ from the
    /// default, and the symbols (1..26) that stand for them in the formulas.
    /// </summary>
    public class DObjDokojiFusezuXMLData
    {
        public Dictionary<int, int> DicSuteConAtsuCnt { get; set; } = new Dictionary<int, int>();

        public Dictionary<int, int> DicJyariAtsuCnt { get; set; } = new Dictionary<int, int>();

        public Dictionary<int, Dictionary<int, string>> DicSuteConKigo { get; set; } = new Dictionary<int, Dictionary<int, string>>();

        public Dictionary<int, Dictionary<int, string>> DicJyariKigo { get; set; } = new Dictionary<int, Dictionary<int, string>>();
    }
}
