// Stand-in for the designer program's gump elements: only the members that src/ and the example use.
using System.Collections;
using System.Drawing;
using Ultima;

namespace GumpStudio.Elements
{
    public class BaseElement
    {
        public string Name;
        public int Width;
        public int Height;
        // Inside the group that holds the element.
        public Point Location;
        public GroupElement Parent;

        public Point GetAbsolutePosition()
        {
            Point position = Location;
            for (GroupElement group = Parent; group != null; group = group.Parent)
                position.Offset(group.Location);
            return position;
        }
    }

    public class GroupElement : BaseElement
    {
        public BaseElement[] Elements;

        public GroupElement(params BaseElement[] elements)
        {
            Elements = elements;
            foreach (BaseElement element in elements)
                element.Parent = this;
        }

        // The elements of this group and of the groups nested in it, in order; groups left out.
        public ArrayList GetElementsRecursive()
        {
            ArrayList all = new ArrayList();
            foreach (BaseElement element in Elements)
            {
                if (element is GroupElement)
                    all.AddRange(((GroupElement)element).GetElementsRecursive());
                else
                    all.Add(element);
            }
            return all;
        }
    }

    public class AlphaElement : BaseElement
    {
    }

    public class BackgroundElement : BaseElement
    {
        public int GumpID;
    }

    public class TiledElement : BaseElement
    {
        public int GumpID;
    }

    public class ImageElement : BaseElement
    {
        public int GumpID;
        public Hue Hue;
    }

    public class ItemElement : BaseElement
    {
        public int ItemID;
        public Hue Hue;
    }

    public class LabelElement : BaseElement
    {
        public Hue Hue;
        public string Text;
    }

    public class TextEntryElement : BaseElement
    {
        public Hue Hue;
        public int ID;
        public string InitialText;
        public int MaxLength;
    }

    public class CheckboxElement : BaseElement
    {
        public int UnCheckedID;
        public int CheckedID;
        public bool Checked;
        public int Group;
    }

    public class RadioElement : CheckboxElement
    {
        public int Value;
    }

    public enum ButtonTypeEnum
    {
        Reply,
        Page
    }

    public class ButtonElement : BaseElement
    {
        public int NormalID;
        public int PressedID;
        public ButtonTypeEnum ButtonType;
        public int Param;
        public string Code;
    }

    public enum HTMLElementType
    {
        HTML,
        Localized
    }

    public class HTMLElement : BaseElement
    {
        public HTMLElementType TextType;
        public string HTML;
        public int CliLocID;
        public bool ShowBackground;
        public bool ShowScrollbar;
    }
}
