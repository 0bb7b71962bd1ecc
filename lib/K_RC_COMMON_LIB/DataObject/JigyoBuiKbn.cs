namespace K_RC_COMMON_LIB.DataObject
{
    /// <summary>
    /// The part codes (BUI_CD) of the slabs of the ground work.
    /// </summary>
    public enum JigyoBuiKbn
    {
        /// <summary>A foundation slab (FS).</summary>
        礎版スラブ = 2,
    }
}
