namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A drawing import request: the drawing (its folder under the CAD folder), the members to
    /// import (In*) and the members whose earlier imported rows are replaced (Del*).
    /// </summary>
    public class WsFusezuTorikomi : RcWsBase
    {
        public string FusezuName { get; set; }

        public bool InKiso { get; set; }

        public bool InHashira { get; set; }

        public bool InHari { get; set; }

        public bool InYuka { get; set; }

        public bool InKabe { get; set; }

        public bool InKaidan { get; set; }

        public bool InParapet { get; set; }

        public bool InZatsu { get; set; }

        public bool DelKiso { get; set; }

        public bool DelHashira { get; set; }

        public bool DelHari { get; set; }

        public bool DelYuka { get; set; }

        public bool DelKabe { get; set; }

        public bool DelKaidan { get; set; }

        public bool DelParapet { get; set; }

        public bool DelZatsu { get; set; }
    }
}
