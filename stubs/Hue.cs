// Stand-in for the Ultima library's hue: only the members that src/ and the example use.
namespace Ultima
{
    public class Hue
    {
        public int Index;

        public Hue(int index)
        {
            Index = index;
        }

        // The number that a gump script command takes for this hue.
        public override string ToString()
        {
            return Index.ToString();
        }
    }
}
