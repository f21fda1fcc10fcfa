using System.Drawing;
using LT.WinForm.ImageButton;
using MemWord.Properties;

namespace MemWord
{
    /// <summary>
    /// The skin's images. The product's art is not here: every image is a blank placeholder.
    /// </summary>
    public static class Skin
    {
        public enum IMG
        {
            book_bg, dCard, dCard_1, dEnd, dEnd_1, dInSel, dInSel_1, dListHeader, dMp3, dMp3_1,
            dNext, dNext_1, dNote, dNote_1, dPre, dPre_1, dQuery, dQuery_1, dSelAll, dSelAll_1,
            dTop, dTop_1, dTxt, dTxt_1, dgroup_bg, dlog_bg_1, dlog_bg_2, dradio_select_bg_1,
            dtop1line_bg, mini, mini_1, setInit, setInit_1, setListen, setListen_1, setSave,
            setSave_1, setSpell, setSpell_1, setView, setView_1, set_bg_1, set_bg_2
        }

        /// <summary>Images of the word list page and its dialogs.</summary>
        public static Image Detail(IMG img)
        {
            return Blank();
        }

        /// <summary>Images of the mini window.</summary>
        public static Image Mini(IMG img)
        {
            return Blank();
        }

        /// <summary>Images of the book settings page.</summary>
        public static Image BkSet(IMG img)
        {
            return Blank();
        }

        /// <summary>A text button on the skin's button images.</summary>
        public static ImageButton Button(string text, int x, int y, int width)
        {
            ImageButton btn = new ImageButton();
            btn.ButtonImage = Resources.bg_1;
            btn.MouseOverImage = Resources.bg_2;
            btn.MouseClickImage = Resources.bg_2;
            btn.DisEnableImage = Resources.bg_3;
            btn.ButtonText = text;
            btn.Location = new Point(x, y);
            btn.Size = new Size(width, 27);
            return btn;
        }

        /// <summary>A blank placeholder image, framed so that it can be told from its background.</summary>
        public static Bitmap Blank()
        {
            Bitmap bmp = new Bitmap(24, 24);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Gainsboro);
                g.DrawRectangle(Pens.DarkGray, 0, 0, 23, 23);
            }
            return bmp;
        }
    }
}
