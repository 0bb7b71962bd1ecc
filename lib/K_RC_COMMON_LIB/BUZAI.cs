namespace K_RC_COMMON_LIB
{
    /// <summary>
    /// The member code (BUZAI_CD) of a calculation row: what the row counts.
    /// </summary>
    public enum BUZAI
    {
        /// <summary>Concrete.</summary>
        CON = 1,
        /// <summary>Formwork.</summary>
        KATA = 2,
        /// <summary>Reinforcing bars.</summary>
        TETSU = 3,
        /// <summary>Gas pressure welded joints.</summary>
        GAS = 4,
        /// <summary>Mechanical joints.</summary>
        KIKAI = 7,
        /// <summary>Welded joints.</summary>
        YOSETSU = 9,
    }
}
