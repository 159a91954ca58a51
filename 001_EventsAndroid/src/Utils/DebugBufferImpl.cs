/*
 * Collects debug text entries in a list and exposes them through IDebugBuffer. AddDebugEntry
 * appends while holding a lock on the list itself. Entries returns a copied array, so callers
 * cannot change the stored list through it.
 */
using Java.Lang;
using System.Collections.Generic;
using System.Linq;

namespace Events.Android.Utils
{
    internal sealed class DebugBufferImpl : IDebugBuffer
    {
        private List<string> _debugEntries = new List<string>();

        public DebugBufferImpl()
        {
        }

        #region IDebugBuffer implementation

        public void AddDebugEntry(string entry)
        {
            lock (_debugEntries)
            {
                this._debugEntries.Add(entry);
            }
        }

        public string[] Entries
        {
            get
            {
                return _debugEntries.ToArray();
            }
        }

        #endregion
    }
}
