// Stands in for Guifreaks NavigationBar, which no registry serves here: an Outlook-style bar
// of bands on the Windows Forms TabControl, a tab per band and one band's content shown at a time.
using System.Windows.Forms;

namespace Guifreaks.NavigationBar
{
    public class NaviBar : TabControl
    {
        public NaviBar()
        {
            Alignment = TabAlignment.Bottom;
        }
    }

    public class NaviBand : TabPage
    {
    }
}
