// Stand-in for the gump designer program that loads the plug-in: its main window, with only the members that src/ uses.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GumpStudio
{
    public class DesignerForm : Form
    {
        public MenuItem mnuFileExport = new MenuItem("Export");
        // One GroupElement per page of the gump.
        public ArrayList Stacks = new ArrayList();
        public GumpProperties GumpProperties = new GumpProperties();

        public DesignerForm()
        {
            mnuFileExport.Enabled = false;
            Menu = new MainMenu(new MenuItem[] { new MenuItem("&File", new MenuItem[] { mnuFileExport }) });
            ClientSize = new Size(640, 480);
            Text = "Gump designer (stand-in)";
        }
    }

    public class GumpProperties
    {
        public bool Closeable = true;
        public bool Disposeable = true;
        public bool Moveable = true;
        public Point Location;
    }
}
