namespace SDKLibrary
{
    /// <summary>
    /// Kind of a program, written with ToString() as the program's "type" attribute.
    /// </summary>
    public enum ProgramType
    {
        normal
    }
}
