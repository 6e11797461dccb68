/*
 * Names three message box button layouts with fixed integer values.
 */
using System.Windows.Forms;

namespace JALNEDOR.Combined.Installer.UI
{
    public enum MessageBoxType
    {
        OKCANCEL = 0,
        OK = 1,
        YESNO = 2
    }
}
