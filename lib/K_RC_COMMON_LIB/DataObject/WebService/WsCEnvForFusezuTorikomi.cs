namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The settings of a bulk drawing import.
    /// </summary>
    public class WsCEnvForFusezuTorikomi : RcWsBase
    {
        /// <summary>
        /// The settings file of a property's drawing import (written as &lt;bukenName&gt;.xml in folderPath).
        /// </summary>
        public class CEnvData
        {
            public string folderPath { get; set; }

            public string bukenName { get; set; }
        }
    }
}
