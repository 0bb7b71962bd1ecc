namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// The member lists chosen for the proof list output.
    /// </summary>
    public class DObjSelectProofList
    {
        /// <summary>Whether to read the isolated footing index.</summary>
        public bool DokuritsuKisoList { get; set; }

        /// <summary>Whether to read the continuous footing index.</summary>
        public bool RenzokuKisoList { get; set; }

        /// <summary>Whether to read the column index.</summary>
        public bool HashiraList { get; set; }

        /// <summary>Whether to read the beam index.</summary>
        public bool HariList { get; set; }

        /// <summary>Whether to read the slab index.</summary>
        public bool YukaList { get; set; }

        /// <summary>Whether to read the opening index.</summary>
        public bool VoidList { get; set; }

        /// <summary>Whether to read the wall index.</summary>
        public bool KabeList { get; set; }

        /// <summary>Whether to read the basement wall index.</summary>
        public bool ChikakabeList { get; set; }

        /// <summary>Whether to read the stair index.</summary>
        public bool KaidanList { get; set; }

        /// <summary>Whether to read the parapet index.</summary>
        public bool ParapetList { get; set; }
    }
}
