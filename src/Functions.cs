/*
 * Queues an action on the thread that owns the control's handle, without waiting for it to run.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Functions
    {
        public static void BeginInvoke(Control control, Action action)
        {
            control.BeginInvoke(action);
        }
    }
}
