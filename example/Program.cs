// The host's part, done by the designer program itself: it opens its window on a small gump of two pages,
// loads the plug-in into it and runs the window.
using System;
using System.Drawing;
using System.Windows.Forms;
using GumpStudio;
using GumpStudio.Elements;
using RunUo_Exporter;
using Ultima;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for the clipboard and
        /// the common dialogs the export uses.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            DesignerForm designer = CreateDesigner();
            // Load gets the window before Application.Run, which shows it and blocks in its
            // message loop until it closes, so the plug-in's menu entries are there from the
            // start.
            new ExportCS().Load(designer);
            Application.Run(designer);
        }

        /// <summary>
        /// Shared with the tests, which build this same gump for every run.
        /// </summary>
        public static DesignerForm CreateDesigner()
        {
            DesignerForm designer = new DesignerForm();
            // These properties come back in the export: the tests expect the options dialog to
            // open with 50 and 60 and Movable unticked, and the script to hold base( 50, 60 ) and
            // this.Dragable=false.
            designer.GumpProperties.Location = new Point(50, 60);
            designer.GumpProperties.Moveable = false;
            // Each entry of Stacks is one page, so this one is exported as AddPage(0) and the next
            // as AddPage(1); the quotes in the title come out doubled in a verbatim string, @"Say
            // ""hi""".
            designer.Stacks.Add(new GroupElement(
                new BackgroundElement { Name = "Back", Location = new Point(0, 0), Width = 400, Height = 300, GumpID = 9200 },
                new AlphaElement { Name = "Shade", Location = new Point(10, 10), Width = 380, Height = 280 },
                new LabelElement { Name = "Title", Location = new Point(20, 20), Hue = new Hue(1152), Text = "Say \"hi\"" },
                new ButtonElement { Name = "Next Page", Location = new Point(350, 260), NormalID = 4005, PressedID = 4007, ButtonType = ButtonTypeEnum.Page, Param = 2 },
                new ButtonElement { Name = "Okay", Location = new Point(300, 260), NormalID = 247, PressedID = 248, ButtonType = ButtonTypeEnum.Reply, Param = 1, Code = "from.SendMessage(\"Okay\");" }));
            // Children of the nested group are placed relative to it, so the entry at (10, 10)
            // inside the group at (20, 100) is exported at (30, 110), and the checkbox at (10, 70)
            // at (30, 170).
            designer.Stacks.Add(new GroupElement(
                new ImageElement { Name = "Plain Image", Location = new Point(30, 40), GumpID = 5528 },
                new ImageElement { Name = "Red Image", Location = new Point(90, 40), GumpID = 5528, Hue = new Hue(33) },
                new ItemElement { Name = "Plain Item", Location = new Point(150, 40), ItemID = 3823 },
                new ItemElement { Name = "Red Item", Location = new Point(190, 40), ItemID = 3823, Hue = new Hue(33) },
                new TiledElement { Name = "Line", Location = new Point(20, 90), Width = 360, Height = 4, GumpID = 2624 },
                new GroupElement(
                    new TextEntryElement { Name = "Entry", Location = new Point(10, 10), Width = 150, Height = 20, Hue = new Hue(0), ID = 3, InitialText = "name" },
                    new TextEntryElement { Name = "Short Entry", Location = new Point(10, 40), Width = 50, Height = 20, Hue = new Hue(0), ID = 4, MaxLength = 5 },
                    new CheckboxElement { Name = "Agree", Location = new Point(10, 70), UnCheckedID = 210, CheckedID = 211, Checked = true, Group = 7 },
                    new RadioElement { Name = "Choice", Location = new Point(60, 70), UnCheckedID = 208, CheckedID = 209, Value = 8 }) { Location = new Point(20, 100) },
                new HTMLElement { Name = "Text", Location = new Point(200, 100), Width = 180, Height = 60, TextType = HTMLElementType.HTML, HTML = "<b>Hello</b>", ShowBackground = true },
                new HTMLElement { Name = "Cliloc", Location = new Point(200, 170), Width = 180, Height = 40, TextType = HTMLElementType.Localized, CliLocID = 1011036, ShowScrollbar = true }));
            return designer;
        }
    }
}
