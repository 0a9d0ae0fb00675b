/*
 * Declares the tab strip's enums for item change kinds, hit-test regions and themes, and delegate
 * signatures for item-changed and item-closing events.
 */
namespace FarsiLibrary.Win
{
    public enum FATabStripItemChangeTypes
    {
        Added = 0,
        Removed = 1,
        Changed = 2,
        SelectionChanged = 3,
    }

    public enum HitTestResult
    {
        CloseButton = 0,
        MenuGlyph = 1,
        TabItem = 2,
        /// <summary>
        /// None is 3, not zero, so a default-initialized HitTestResult equals CloseButton.
        /// </summary>
        None = 3,
    }

    public delegate void TabStripItemChangedHandler(TabStripItemChangedEventArgs e);

    public delegate void TabStripItemClosingHandler(TabStripItemClosingEventArgs e);

    public enum ThemeTypes
    {
        WindowsXP = 0,
        Office2000 = 1,
        Office2003 = 2,
    }
}
