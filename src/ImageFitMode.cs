namespace SDKLibrary
{
    /// <summary>
    /// How an image fits its area, written with ToString() as the image's "fit" attribute.
    /// </summary>
    public enum ImageFitMode
    {
        stretch
    }
}
