using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GumpStudio;
using GumpStudio.Elements;
using GumpStudio.Plugins;
using Ultima;

namespace RunUo_Exporter
{
    // This plugin will export your gump to a RunUo Script
    public class ExportCS : BasePlugin
    {
        protected DesignerForm		m_Ds;
        protected MenuItem		m_MenuExport;
        protected ScriptExportOptions	m_OptionsMenu;

        // Export Page, by visiting a page
        public string Generate(bool IntStyle, string CommandName, bool Version_2)
        {
            if (m_OptionsMenu == null)
            {
                m_MenuExportCS_Click(null, null);
                return "";
            }

            try
            {
                string template = CSTemplate;

                ArrayList list = new ArrayList();
                ArrayList values = new ArrayList();
                ArrayList builds = new ArrayList();

                List<int> switches = new List<int>();
                switches.Add(0);

				Dictionary<string, string> buttonCodes = new Dictionary<string, string> ();

                if(m_OptionsMenu.ExtraOptions.Checked || m_OptionsMenu.SaveTypeFile.Checked)
                {
                    list.Add(String.Format("this.Closable={0};", m_OptionsMenu.CheckClosable.Checked.ToString().ToLower()));
                    list.Add(String.Format("this.Disposable={0};", m_OptionsMenu.CheckDisposable.Checked.ToString().ToLower()));
                    list.Add(String.Format("this.Dragable={0};", m_OptionsMenu.CheckMovable.Checked.ToString().ToLower()));
                }

                if(m_Ds.Stacks.Count != 0 )
                {
                    uint g = 0;
                    foreach(GroupElement group in m_Ds.Stacks)
                    {
                        list.Add(String.Format("AddPage({0});", g));

                        if ( group.Elements != null && group.Elements.Length > 0 )
                        {
                            foreach (BaseElement element in group.GetElementsRecursive())
                            {
                                int button = 0, param = 0;
                        
                                if ( element is AlphaElement )
                                {
                                    AlphaElement a = (AlphaElement)element;
                                    string al = String.Format("AddAlphaRegion({0}, {1}, {2}, {3});", a.GetAbsolutePosition().X, a.GetAbsolutePosition().Y, a.Width, a.Height);

                                    list.Add(al);
                                }
                                else if ( element is BackgroundElement )
                                {
                                    BackgroundElement b = (BackgroundElement)element;
                                    string ba = String.Format("AddBackground({0}, {1}, {2}, {3}, {4});", b.GetAbsolutePosition().X, b.GetAbsolutePosition().Y, b.Width, b.Height, b.GumpID);

                                    list.Add(ba);
                                }
                                else if ( element is RadioElement )
                                {
                                    RadioElement a = (RadioElement)element;

                                    string ar = "";
                                    if ( IntStyle )
                                    {
                                        ar = String.Format("AddRadio({0}, {1}, {2}, {3}, {4}, {5});", a.GetAbsolutePosition().X, a.GetAbsolutePosition().Y, a.UnCheckedID, a.CheckedID, a.Checked.ToString().ToLower(), a.Value);
                                    }
                                    else
                                    {
                                        ar = String.Format("AddRadio({0}, {1}, {2}, {3}, {4}, (int)Buttons.{5});", a.GetAbsolutePosition().X, a.GetAbsolutePosition().Y, a.UnCheckedID, a.CheckedID, a.Checked.ToString().ToLower(), a.Name.Replace(" ", ""));

                                        builds.Add(a.Name.Replace(" ", ""));
                                    }

                                    list.Add(ar);
                                }
                                else if ( element is CheckboxElement )
                                {
                                    CheckboxElement c = (CheckboxElement)element;

                                    string ch = "";
                                    if ( IntStyle )
                                    {  
                                        ch = String.Format("AddCheck({0}, {1}, {2}, {3}, {4}, {5});", c.GetAbsolutePosition().X, c.GetAbsolutePosition().Y, c.UnCheckedID, c.CheckedID, c.Checked.ToString().ToLower(), c.Group);
                                    }
                                    else
                                    {
                                        ch = String.Format("AddCheck({0}, {1}, {2}, {3}, {4}, (int)Buttons.{5});", c.GetAbsolutePosition().X, c.GetAbsolutePosition().Y, c.UnCheckedID, c.CheckedID, c.Checked.ToString().ToLower(), c.Name.Replace(" ", ""));

                                        builds.Add(c.Name.Replace(" ", ""));
                                    }

                                    list.Add(ch);
                                }
                                else if ( element is ButtonElement )
                                {
                                    ButtonElement b = (ButtonElement)element;

                                    string bu = "";

                                    if ( b.ButtonType == ButtonTypeEnum.Page )
                                    {
                                        button = b.Param;
                                    }
                                    else
                                    {
                                        if ( b.Param != 0 && !switches.Contains(b.Param) )
                                        { switches.Add(b.Param); }

                                        param = b.Param;
                                    }

                                    if ( b.Code != null && b.Code.Length > 0 )
                                    {
                                        buttonCodes.Add(b.Name, b.Code.ToString());
                                    }

                                    if ( IntStyle )
                                    {
                                        bu = String.Format("AddButton({0}, {1}, {2}, {3}, {4}, {5}, {6});", b.GetAbsolutePosition().X, b.GetAbsolutePosition().Y, b.NormalID, b.PressedID, param, (b.ButtonType == ButtonTypeEnum.Page ? "GumpButtonType.Page" : "GumpButtonType.Reply"), button);
                                    }
                                    else
                                    {
                                        bu = String.Format("AddButton({0}, {1}, {2}, {3}, (int)Buttons.{4}, {5}, {6});", b.GetAbsolutePosition().X, b.GetAbsolutePosition().Y, b.NormalID, b.PressedID, b.Name.Replace(" ", ""), (b.ButtonType == ButtonTypeEnum.Page ? "GumpButtonType.Page" : "GumpButtonType.Reply"), button);

                                        builds.Add(b.Name.Replace(" ", ""));
                                    }
                                    list.Add(bu);

                                }
                                else if (element is ImageElement)
                                {
                                    ImageElement i = (ImageElement)element;
                                    string ig = "";

                                    if (i.Hue != null && i.Hue.Index != 0)
                                    {
                                        ig = String.Format("AddImage({0}, {1}, {2}, {3});", 
                                            i.GetAbsolutePosition().X, 
                                            i.GetAbsolutePosition().Y, 
                                            i.GumpID, 
                                            i.Hue.ToString());
                                    }
                                    else
                                    {
                                        ig = String.Format("AddImage({0}, {1}, {2});", 
                                            i.GetAbsolutePosition().X, 
                                            i.GetAbsolutePosition().Y, 
                                            i.GumpID);
                                    }
                                    
                                    list.Add(ig);
                                }
                                else if ( element is TiledElement )
                                {
                                    TiledElement t = (TiledElement)element;
                                    string ti = String.Format("AddImageTiled({0}, {1}, {2}, {3}, {4});", t.GetAbsolutePosition().X, t.GetAbsolutePosition().Y, t.Width, t.Height, t.GumpID);

                                    list.Add(ti);
                                }
                                else if (element is ItemElement)
                                {
                                    ItemElement i = (ItemElement)element;
                                    string it = "";

                                    if (i.Hue != null && i.Hue.Index != 0)
                                    {
                                        it = String.Format("AddItem({0}, {1}, {2}, {3});", 
                                            i.GetAbsolutePosition().X, 
                                            i.GetAbsolutePosition().Y, 
                                            i.ItemID, 
                                            i.Hue.ToString());
                                    }
                                    else
                                    {
                                        it = String.Format("AddItem({0}, {1}, {2});", 
                                            i.GetAbsolutePosition().X, 
                                            i.GetAbsolutePosition().Y, 
                                            i.ItemID);
                                    }

                                    list.Add(it);
                                }
                                else if ( element is LabelElement )
                                {
                                    LabelElement l = (LabelElement)element;
                                    string la = String.Format("AddLabel({0}, {1}, {2}, @\"{3}\");", l.GetAbsolutePosition().X, l.GetAbsolutePosition().Y, l.Hue, l.Text.Replace("\"", "\"\""));

                                    list.Add(la);
                                }
                                else if ( element is TextEntryElement )
                                {
                                    TextEntryElement t = (TextEntryElement)element;
                                    string te = "";

                                    if ( t.MaxLength != 0 )
                                    {
                                        te = String.Format("AddTextEntry({0}, {1}, {2}, {3}, {4}, {5}, @\"{6}\", {7});", t.GetAbsolutePosition().X, t.GetAbsolutePosition().Y, t.Width, t.Height, t.Hue, t.ID, ( t.InitialText != null ? t.InitialText.Replace("\"", "\"\"") : "" ), t.MaxLength);
                                    }
                                    else
                                    {
                                        te = String.Format("AddTextEntry({0}, {1}, {2}, {3}, {4}, {5}, @\"{6}\");", t.GetAbsolutePosition().X, t.GetAbsolutePosition().Y, t.Width, t.Height, t.Hue, t.ID, ( t.InitialText != null ? t.InitialText.Replace("\"", "\"\"") : "" ));
                                    }

                                    list.Add(te);

                                    string re = String.Format("TextRelay entry{0} = info.GetTextEntry({0});\r\n\t\t\tstring text{0} = (entry{0} == null ? \"\" : entry{0}.Text.Trim());\r\n", t.ID);

                                    values.Add(re);
                                }
                                else if ( element is HTMLElement )
                                {
                                    HTMLElement h = (HTMLElement)element;
                                    if ( h.TextType == HTMLElementType.Localized )
                                    {
                                        list.Add(String.Format("AddHtmlLocalized( {0}, {1}, {2}, {3}, {4}, {5}, (bool){6}, (bool){7});", 
                                            h.GetAbsolutePosition().X, 
                                            h.GetAbsolutePosition().Y, 
                                            h.Width, 
                                            h.Height, 
                                            h.CliLocID, 
                                            0, 
                                            h.ShowBackground.ToString().ToLower(), 
                                            h.ShowScrollbar.ToString().ToLower()));
                                    }
                                    else
                                    {
                                        list.Add(String.Format("AddHtml( {0}, {1}, {2}, {3}, @\"{4}\", (bool){5}, (bool){6});",
                                            h.GetAbsolutePosition().X, 
                                            h.GetAbsolutePosition().Y, 
                                            h.Width, 
                                            h.Height, 
                                            h.HTML.Replace("\"", "\"\""),
                                            h.ShowBackground.ToString().ToLower(), 
                                            h.ShowScrollbar.ToString().ToLower()));
                                    }                                    
                                }
                                else
                                {
                                    list.Add(String.Format("// Unsupported Element Type: {0}", element.GetType()));
                                }
                            }
                        }

                        g++;
                    }
                }

                string tab = "\t";

                string textValues = "";
                foreach(string s in values)
                {
                    textValues += String.Format("{1}{1}{1}{0}\r\n", s, tab);
                }

                switches.Sort();

                string caseStrings = "";

                string codePartBefore = "\r\n\t\t\t\t{\r\n\r\n\t\t\t\t\tbreak;\r\n\t\t\t\t}";

                if ( IntStyle )
                {
                    foreach ( int i in switches )
                    {
                        caseStrings += String.Format("{1}{1}{1}{1}case {0}:{2}\r\n", i.ToString(), tab, codePartBefore);
                    }
                }
                else
                {
                    if (builds != null && builds.Count > 0)
                    {
                        foreach(string b in builds)
                        {
                            caseStrings += String.Format("{1}{1}{1}{1}case (int)Buttons.{0}:{2}\r\n", b, tab, codePartBefore);
                        }
                    }
                }

                string stringUiGen = "";

                foreach (string s in list)
                {
                    stringUiGen += string.Format("{0}\r\n{1}{1}{1}", s, tab);
                }

                string enumData = "";
                if (builds != null && builds.Count > 0)
                {
                    enumData = String.Format("{0}{0}public enum Buttons\r\n{0}{0}{{\r\n", tab);

                    foreach(string b in builds)
                    {
                        enumData += String.Format("{1}{1}{1}{0},\r\n", b, tab);
                    }
                    enumData += String.Format("{0}{0}}}\r\n", tab);
                }

                if (Version_2)
                {
                    comment = "";
                }
                else
                {
                    comment = "//";
                }

                if (m_OptionsMenu.SaveTypeFile.Checked)
                {
                    template = template.Replace("{gump_commands}", stringUiGen)
                        .Replace("{namespace}", m_OptionsMenu.NamespaceTxt.Text)
                        .Replace("{class_name}", m_OptionsMenu.ClassnameTxt.Text)
                        .Replace("{x_position}", m_OptionsMenu.X.Text)
                        .Replace("{y_position}", m_OptionsMenu.Y.Text)
                        .Replace("{text_relays}", textValues)
                        .Replace("{gump_enums}", enumData)
                        .Replace("{case_strings}", caseStrings)
                        .Replace("{CommandName}", CommandName)
                        .Replace("{comment}", comment);
                }
                else if (m_OptionsMenu.SaveTypeClip.Checked)
                {
                    if (m_OptionsMenu.ClipSaveNameClass.Checked)
                    {
                        if (m_OptionsMenu.CheckEnums.Checked == false)
                        {
                            enumData = "";
                        }
                        else
                        {
                            enumData = "\r\n\r\n" + enumData;
                        }
                        stringUiGen = string.Format("namespace {0}\r\n{{\r\npublic class {1} : Server.Gumps.Gump\r\n{{\r\npublic {1}() : base({3}, {4})\r\n{{\r\n{2}}}{5}}}\r\n}}", m_OptionsMenu.NamespaceTxt.Text, m_OptionsMenu.ClassnameTxt.Text, stringUiGen, m_OptionsMenu.X.Text, m_OptionsMenu.Y.Text, enumData);
                    }

                    template = stringUiGen.Replace(tab, "");
                }

                if (m_OptionsMenu != null)
                { m_OptionsMenu.Close(); }

                return template;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return "";
            }
        }

        public override PluginInfo GetPluginInfo()
        {
            PluginInfo pinfo = new PluginInfo();

            pinfo.AuthorEmail = "jpike@exporter.example";
            pinfo.AuthorName  = "jpike / Jordan Pike";
            pinfo.Description = "Exports a given design to a usable script in various formats. This Plugin is based off of the original Gump Exporter by Kestrel / Alex Reed, without who this would not have been possible.";
            pinfo.PluginName  = "RunUo Exporter";
            pinfo.Version     = "1.8";

            return pinfo;
        }

        public override void Load(DesignerForm frmDesigner)
        {
            m_Ds = frmDesigner;
            m_Ds.Icon = frmDesigner.Icon;

            m_MenuExport = new MenuItem("Export to RunUo Script", new EventHandler(m_MenuExportCS_Click), Shortcut.CtrlE);

            m_Ds.mnuFileExport.Enabled = true;
            m_Ds.mnuFileExport.MenuItems.Add(m_MenuExport);

            base.Load(frmDesigner);
        }

        public override void InitializeElementExtenders( BaseElement element )
        {
        }

        public override void Unload()
        {
        }

        public override void MouseMoveHook( ref MouseMoveHookEventArgs e )
        {
            base.MouseMoveHook (ref e);
        }

        private void m_MenuExportCS_Click(object sender, EventArgs e)
        {
            if (m_OptionsMenu == null)
            {
                m_OptionsMenu = new ScriptExportOptions(this);
                m_OptionsMenu.CheckClosable.Checked = m_Ds.GumpProperties.Closeable;
                m_OptionsMenu.CheckDisposable.Checked = m_Ds.GumpProperties.Disposeable;
                m_OptionsMenu.CheckMovable.Checked = m_Ds.GumpProperties.Moveable;

                m_OptionsMenu.X.Text = m_Ds.GumpProperties.Location.X.ToString();
                m_OptionsMenu.Y.Text = m_Ds.GumpProperties.Location.Y.ToString();
            }

            m_OptionsMenu.ShowDialog();           
        }

        public override string Name
        {
            get
            {
                return this.GetPluginInfo().PluginName;
            }
        }

        private string comment;
        private static string CSTemplate = @"
//////////////////////////////////////////////////////////////////////
// Automatically generated by Chris's GumpStudio and jpike's 
// RunUo_Exporter.dll,  Special thanks goes to Kestrel whose work the 
// exporter was based off of, and Tom Hale for his Template Idea.
//////////////////////////////////////////////////////////////////////
{comment}#define RunUo2_0

using System;
using Server;
using Server.Gumps;
using Server.Network;
using Server.Commands;

namespace {namespace}
{
    public class {class_name} : Gump
    {
        Mobile caller;

        public static void Initialize()
        {
#if(RunUo2_0)
            CommandSystem.Register(""{CommandName}"", AccessLevel.Administrator, new CommandEventHandler({CommandName}_OnCommand));
#else
            Register(""{CommandName}"", AccessLevel.Administrator, new CommandEventHandler({CommandName}_OnCommand));
#endif
        }

        [Usage(""{CommandName}"")]
        [Description(""Makes a call to your custom gump."")]
        public static void {CommandName}_OnCommand(CommandEventArgs e)
        {
            Mobile from = e.Mobile;

            if (from.HasGump(typeof({class_name})))
                from.CloseGump(typeof({class_name}));
            from.SendGump(new {class_name}(from));
        }

        public {class_name}(Mobile from) : this()
        {
            caller = from;
        }

        public {class_name}() : base( {x_position}, {y_position} )
        {
            {gump_commands}
        }

        {gump_enums}

        public override void OnResponse(NetState sender, RelayInfo info)
        {
            Mobile from = sender.Mobile;

            {text_relays}

            switch(info.ButtonID)
            {
                {case_strings}
            }
        }
    }
}";
    }
}
