/*
 * Drives the export plug-in through the example designer's menu and dialogs and checks the C# it
 * produces. Export clicks the menu item and hooks Application.Idle, so a callback sees each dialog
 * once it is shown and can set options, press buttons or close it from within that dialog's
 * message loop. Generate builds on Export to read the script while the options dialog is open. The
 * assertions match exact fragments, including \r\n line ends and tab indents, so any whitespace
 * change in the templates breaks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Example;
using GumpStudio;
using GumpStudio.Elements;
using RunUo_Exporter;
using Xunit;

namespace Tests
{
    // Each test loads the plug-in into the example's designer, as the host does, and opens the export
    // dialog from File > Export; every dialog that opens is answered from the message loop that shows it.
    public class ExportTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from a fresh designer and
        /// plug-in.
        /// </summary>
        private readonly DesignerForm designer = Program.CreateDesigner();
        private readonly ExportCS plugin = new ExportCS();

        public ExportTests()
        {
            // Exceptions thrown in event handlers then leave PerformClick instead of going to the
            // default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            plugin.Load(designer);
        }

        private MenuItem ExportItem
        {
            get { return designer.mnuFileExport.MenuItems[0]; }
        }

        // Clicks File > Export > Export to RunUo Script, and hands each dialog to answer once each time it shows.
        private void Export(Action<Form> answer)
        {
            // Forms that have closed are dropped from the set, so a form that is shown again is
            // answered again.
            HashSet<Form> answered = new HashSet<Form>();
            EventHandler idle = (sender, e) =>
            {
                answered.RemoveWhere(form => !form.Visible);
                // Copied to a list first, since answering may open or close forms while the loop
                // walks them.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.Visible && answered.Add(form))
                        answer(form);
            };
            Application.Idle += idle;
            try
            {
                ExportItem.PerformClick();
            }
            finally
            {
                // Unhooked even when the click throws, so a later Export does not also answer with
                // this callback.
                Application.Idle -= idle;
            }
        }

        // Opens the dialog, lets choose set its options, and gives back what Generate makes of them.
        private string Generate(Action<ScriptExportOptions> choose, bool intStyle = false, bool version2 = false)
        {
            string script = null;
            Export(form =>
            {
                choose((ScriptExportOptions)form);
                // Called while the options dialog is open and after choose has set it, with Go as
                // the command name; the Export button is never clicked, so nothing is saved or
                // copied.
                script = plugin.Generate(intStyle, "Go", version2);
            });
            return script;
        }

        /// <summary>
        /// Find also searches child controls, reaching buttons inside group boxes; a name that is
        /// not found throws at the index.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// Each line only has to appear somewhere in the script; their order is not checked.
        /// </summary>
        private static void AssertHolds(string script, params string[] lines)
        {
            foreach (string line in lines)
                Assert.Contains(line, script);
        }

        [Fact]
        public void LoadAddsExportWithCtrlEUnderFileExport()
        {
            Assert.True(designer.mnuFileExport.Enabled);
            Assert.Equal("Export to RunUo Script", ExportItem.Text);
            Assert.Equal(Shortcut.CtrlE, ExportItem.Shortcut);
        }

        [Fact]
        public void ClipboardExportCopiesTheCommandsAndShowsTheNoticeUntilTicked()
        {
            string options = null;
            int notices = 0;
            Clipboard.SetText("before");
            Action<Form> answer = form =>
            {
                ScriptExportOptions dialog = form as ScriptExportOptions;
                if (dialog != null)
                {
                    // Records the state the dialog opened with: True True False 50 60 matches the
                    // gump, which is not moveable and sits at (50, 60).
                    options = string.Join(" ", dialog.CheckClosable.Checked, dialog.CheckDisposable.Checked, dialog.CheckMovable.Checked, dialog.X.Text, dialog.Y.Text);
                    dialog.SaveTypeClip.Checked = true;
                    Click(dialog, "Export_Button");
                }
                else
                {
                    // This is the notice: ticking its box makes the second Export skip it, so it
                    // is counted only once.
                    notices++;
                    ((CheckBox)form.Controls.Find("DontShow_Checkbox", true)[0]).Checked = true;
                    Click(form, "Ok_Button");
                }
            };
            Export(answer);
            Export(answer);

            Assert.Equal("True True False 50 60", options);
            Assert.Equal(1, notices);
            string script = Clipboard.GetText();
            // Without the wrap, the clipboard gets only the commands, unindented, starting at the
            // first page.
            Assert.StartsWith("AddPage(0);\r\nAddBackground(0, 0, 400, 300, 9200);\r\nAddAlphaRegion(10, 10, 380, 280);\r\n", script);
            Assert.DoesNotContain("this.Closable", script);
            Assert.DoesNotContain("namespace", script);
        }

        [Fact]
        public void FailedGenerateCopiesNothing()
        {
            ((GroupElement)designer.Stacks[0]).Elements.OfType<LabelElement>().First().Text = null;
            // With the label text set to null, Generate fails; the test expects two forms, the
            // options dialog and one other that is not the notice, and the clipboard left as it
            // was.
            List<string> shown = new List<string>();
            Clipboard.SetText("before");
            Export(form =>
            {
                shown.Add(form.GetType().Name);
                ScriptExportOptions dialog = form as ScriptExportOptions;
                if (dialog != null)
                {
                    dialog.SaveTypeClip.Checked = true;
                    Click(dialog, "Export_Button");
                    // Closed by hand because a failed export leaves the dialog open.
                    dialog.Close();
                }
                else
                    form.Close();
            });

            Assert.Equal(2, shown.Count);
            Assert.DoesNotContain("ClipMessage", shown);
            Assert.Equal("before", Clipboard.GetText());
        }

        [Fact]
        public void FileExportFillsTheTemplateWithEachElementAndTheButtonsEnum()
        {
            // Choosing a file opens no save dialog here, since the helper never clicks Export;
            // only the generated text is checked.
            string script = Generate(dialog => dialog.SaveTypeFile.Checked = true);

            // Names lose their spaces in the enum, so Next Page becomes NextPage; Short Entry,
            // with MaxLength 5, gets empty text and the 5 as a last argument; without RunUO 2.0
            // the define stays commented out.
            AssertHolds(script,
                "//#define RunUo2_0",
                "namespace Server.Gumps",
                "public class MyGump : Gump",
                "CommandSystem.Register(\"Go\", AccessLevel.Administrator, new CommandEventHandler(Go_OnCommand));",
                "public MyGump() : base( 50, 60 )",
                "this.Closable=true;\r\n\t\t\tthis.Disposable=true;\r\n\t\t\tthis.Dragable=false;\r\n\t\t\tAddPage(0);\r\n",
                "AddLabel(20, 20, 1152, @\"Say \"\"hi\"\"\");",
                "AddButton(350, 260, 4005, 4007, (int)Buttons.NextPage, GumpButtonType.Page, 2);",
                "AddButton(300, 260, 247, 248, (int)Buttons.Okay, GumpButtonType.Reply, 0);",
                "AddPage(1);\r\n\t\t\tAddImage(30, 40, 5528);\r\n\t\t\tAddImage(90, 40, 5528, 33);\r\n\t\t\tAddItem(150, 40, 3823);\r\n\t\t\tAddItem(190, 40, 3823, 33);\r\n",
                "AddImageTiled(20, 90, 360, 4, 2624);",
                "AddTextEntry(30, 110, 150, 20, 0, 3, @\"name\");",
                "AddTextEntry(30, 140, 50, 20, 0, 4, @\"\", 5);",
                "AddCheck(30, 170, 210, 211, true, (int)Buttons.Agree);",
                "AddRadio(80, 170, 208, 209, false, (int)Buttons.Choice);",
                "AddHtml( 200, 100, 180, 60, @\"<b>Hello</b>\", (bool)true, (bool)false);",
                "AddHtmlLocalized( 200, 170, 180, 40, 1011036, 0, (bool)false, (bool)true);",
                "public enum Buttons\r\n\t\t{\r\n\t\t\tNextPage,\r\n\t\t\tOkay,\r\n\t\t\tAgree,\r\n\t\t\tChoice,\r\n\t\t}",
                "TextRelay entry3 = info.GetTextEntry(3);",
                "TextRelay entry4 = info.GetTextEntry(4);",
                "case (int)Buttons.NextPage:",
                "case (int)Buttons.Choice:");
        }

        [Fact]
        public void IntStyleUsesIdsAndIntCasesAndRunUo2DefinesItsSymbol()
        {
            // A third page whose reply button repeats the Okay button's Param 1; the script must
            // still hold case 1: only once.
            designer.Stacks.Add(new GroupElement(new ButtonElement { Name = "Also Okay", ButtonType = ButtonTypeEnum.Reply, Param = 1 }));
            string script = Generate(dialog => dialog.SaveTypeFile.Checked = true, intStyle: true, version2: true);

            AssertHolds(script,
                "#define RunUo2_0",
                "AddButton(350, 260, 4005, 4007, 0, GumpButtonType.Page, 2);",
                "AddButton(300, 260, 247, 248, 1, GumpButtonType.Reply, 0);",
                "AddCheck(30, 170, 210, 211, true, 7);",
                "AddRadio(80, 170, 208, 209, false, 8);",
                "case 0:",
                "case 1:");
            // Splitting on case 1: and skipping the first piece leaves one piece per occurrence:
            // one occurrence gives two pieces, and one is left.
            Assert.Single(script.Split(new[] { "case 1:" }, StringSplitOptions.None).Skip(1));
            Assert.DoesNotContain("//#define", script);
            Assert.DoesNotContain("Buttons", script);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ClipboardWithClassWrapsTheCommandsWithEnumsAndExtraOptionsOnlyWhenTicked(bool ticked)
        {
            // Runs with both boxes ticked and then with both unticked; the wrapped clipboard text
            // uses Server.Gumps.Gump as its base and has no indentation, unlike the file template.
            string script = Generate(dialog =>
            {
                dialog.SaveTypeClip.Checked = true;
                dialog.ClipSaveNameClass.Checked = true;
                dialog.CheckEnums.Checked = ticked;
                dialog.ExtraOptions.Checked = ticked;
            });

            Assert.StartsWith("namespace Server.Gumps\r\n{\r\npublic class MyGump : Server.Gumps.Gump\r\n{\r\npublic MyGump() : base(50, 60)\r\n{\r\n"
                + (ticked ? "this.Closable=true;\r\nthis.Disposable=true;\r\nthis.Dragable=false;\r\n" : "") + "AddPage(0);\r\n", script);
            // When ticked, the enum comes after the constructor and before the closing braces of
            // the class and the namespace.
            Assert.EndsWith(ticked ? "}\r\n\r\npublic enum Buttons\r\n{\r\nNextPage,\r\nOkay,\r\nAgree,\r\nChoice,\r\n}\r\n}\r\n}" : "}}\r\n}", script);
        }
    }
}
