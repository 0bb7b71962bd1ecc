namespace K_RC_COMMON_LIB.DataObject
{
    /// <summary>
    /// The code of a structural part that the earthwork rows store (BUI_CD): the numbers of the
    /// parts that RcDBValueConstant.BUI_CD also names (a beam is 3).
    /// </summary>
    public enum EnmBuiCode
    {
        /// <summary>A foundation.</summary>
        KISO = 1,
        /// <summary>A column.</summary>
        HASHIRA = 2,
        /// <summary>A beam.</summary>
        HARI = 3,
        /// <summary>A wall.</summary>
        KABE = 4,
        /// <summary>A foundation beam.</summary>
        KISOHARI = 5,
    }
}
