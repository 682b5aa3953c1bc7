// Stand-in for the shared UI library's Utility (Agilent.Analytical.UIShared.Utility): the fix that
// lets grids and tab controls inside a hosted editor get their mouse and keyboard messages.
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    public static class Utility
    {
        /// <summary>
        /// A click on the control gives it the focus, so that its keyboard input follows even when
        /// the host does not move the focus into the hosted editor.
        /// </summary>
        public static void FixControlMessageHandling(Control ctrl)
        {
            ctrl.MouseDown += delegate
            {
                if (!ctrl.ContainsFocus && ctrl.CanFocus)
                    ctrl.Focus();
            };
        }
    }
}
