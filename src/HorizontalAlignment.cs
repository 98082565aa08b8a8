namespace SDKLibrary
{
    /// <summary>
    /// Horizontal text alignment, written with ToString() as the style's "align" attribute.
    /// </summary>
    public enum HorizontalAlignment
    {
        center
    }
}
