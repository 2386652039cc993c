namespace AntiBrowserSpyLibrary.Browser
{
    /// <summary>Whether a browser started (Added) or closed (Removed).</summary>
    public enum BrowserChangeType
    {
        Added,
        Removed
    }
}
