// Replaces the event data classes of the FarsiLibrary tab strip (FarsiLibrary.Win) named by src/FarsiLibrary/Win/TabStripTypes.cs.
using System;

namespace FarsiLibrary.Win
{
    /// <summary>Event data of a change to a tab strip item.</summary>
    public class TabStripItemChangedEventArgs : EventArgs
    {
        public TabStripItemChangedEventArgs(FATabStripItemChangeTypes p_enmChangeType)
        {
            ChangeType = p_enmChangeType;
        }

        public FATabStripItemChangeTypes ChangeType { get; private set; }
    }

    /// <summary>Event data of a tab strip item about to close; Cancel keeps it open.</summary>
    public class TabStripItemClosingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
