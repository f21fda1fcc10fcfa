using System.Drawing;

namespace MemWord.Properties
{
    /// <summary>
    /// The program's images. The product's art is not here: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap line_bg
        {
            get { return Skin.Blank(); }
        }

        internal static Bitmap MiniBack
        {
            get { return Skin.Blank(); }
        }

        internal static Bitmap bg_1
        {
            get { return Skin.Blank(); }
        }

        internal static Bitmap bg_2
        {
            get { return Skin.Blank(); }
        }

        internal static Bitmap bg_3
        {
            get { return Skin.Blank(); }
        }
    }
}
