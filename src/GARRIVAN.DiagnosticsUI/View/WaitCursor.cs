/*
 * Shows the wait cursor on a control for the length of a using block: the constructor turns it on
 * and Dispose turns it off.
 */
using System;
using System.Windows.Forms;

namespace GARRIVAN.DiagnosticsUI.View
{
    public class WaitCursor : IDisposable
    {
        private Control _owner;

        public WaitCursor(Control owner)
        {
            _owner = owner;
            Wait(true);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Wait(false);
        }

        #endregion

        private void Wait(bool bWaiting)
        {
            _owner.UseWaitCursor = bWaiting;
        }
    }
}
