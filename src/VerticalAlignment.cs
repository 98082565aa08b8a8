namespace SDKLibrary
{
    /// <summary>
    /// Vertical text alignment, written with ToString() as the style's "valign" attribute.
    /// </summary>
    public enum VerticalAlignment
    {
        middle
    }
}
