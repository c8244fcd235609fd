// Stand-in for the handheld's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel), a device that
// this machine does not have. It holds only what MainForm calls: Enabled shows or hides the
// keyboard, and EnabledChanged is raised whenever Enabled changes.
using System;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        private bool enabled;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                if (EnabledChanged != null)
                    EnabledChanged(this, EventArgs.Empty);
            }
        }
    }
}
