namespace MBoxLibrary
{
    /// <summary>
    /// How MBoxWriter opens its file: Create starts a new mailbox, Append adds to an existing one.
    /// </summary>
    public enum MBoxMode
    {
        Create,
        Append
    }
}
