// Stand-in for the designer program's plug-in types: only the members that src/ uses.
using GumpStudio.Elements;

namespace GumpStudio.Plugins
{
    public abstract class BasePlugin
    {
        public abstract string Name { get; }

        public abstract PluginInfo GetPluginInfo();

        public virtual void Load(DesignerForm frmDesigner)
        {
        }

        public virtual void InitializeElementExtenders(BaseElement element)
        {
        }

        public virtual void Unload()
        {
        }

        public virtual void MouseMoveHook(ref MouseMoveHookEventArgs e)
        {
        }
    }

    public class PluginInfo
    {
        public string AuthorEmail;
        public string AuthorName;
        public string Description;
        public string PluginName;
        public string Version;
    }

    public class MouseMoveHookEventArgs
    {
    }
}
