namespace AntiBrowserSpyLibrary.BrowserMask
{
    /// <summary>What the browser mask knows of a browser: nothing yet (or not installed), running, closed.</summary>
    public enum BrowserState
    {
        None,
        Running,
        Closed
    }
}
