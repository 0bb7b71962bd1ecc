using System.Collections.Generic;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_CAD_CLIENT_LIB.CEnv
{
    /// <summary>
    /// The earthwork settings of a drawing: standards per part, ground level, rubble settings.
    /// </summary>
    public class CEnvDataDK
    {
        public CDkStd CDkFnd { get; set; } = new CDkStd();
        public CDkStd CDkAFnd { get; set; } = new CDkStd();
        public CDkStd CDkBmLg { get; set; } = new CDkStd();
        public CDkStd CDkBmSh { get; set; } = new CDkStd();
        public CDkStd CDkEthFlr { get; set; } = new CDkStd();
        public CDkBFlr CDkBFlr { get; set; } = new CDkBFlr();
        public double dGlStdLine { get; set; }
        public double dRpDehaba { get; set; }
        public int nRpHenkei { get; set; }
    }
}
