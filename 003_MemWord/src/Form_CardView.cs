using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// The chosen words as cards (word, phonetic, meaning), on screen inside FrmCard and on
    /// paper, where the cards that don't fit a page go on to the next.
    /// </summary>
    public class Form_CardView : Form
    {
        private const int CardWidth = 230;
        private const int CardHeight = 110;
        private const int Gap = 12;
        private WordData[] m_words = new WordData[0];
        private PrintDocument m_doc = new PrintDocument();
        private int m_printed;

        public Form_CardView()
        {
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.m_doc.DocumentName = "生词卡片";
            this.m_doc.BeginPrint += new PrintEventHandler(this.m_doc_BeginPrint);
            this.m_doc.PrintPage += new PrintPageEventHandler(this.m_doc_PrintPage);
        }

        public void SetWordData(WordData[] words)
        {
            m_words = words ?? new WordData[0];
            int perRow = Math.Max(1, (ClientSize.Width - Gap) / (CardWidth + Gap));
            int rows = (m_words.Length + perRow - 1) / perRow;
            this.AutoScrollMinSize = new Size(0, rows * (CardHeight + Gap) + Gap);
            Invalidate();
        }

        /// <summary>Shows the printed pages in a preview window.</summary>
        public void PrintView()
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = m_doc;
                dlg.ShowDialog(this);
            }
        }

        /// <summary>Prints the cards on the printer that the user chooses.</summary>
        public void PrintDoc()
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = m_doc;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Mono's preview leaves its own controller on the document.
                    m_doc.PrintController = new StandardPrintController();
                    m_doc.Print();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            DrawCards(e.Graphics, 0, new Rectangle(0, 0, ClientSize.Width, int.MaxValue / 2));
        }

        private void m_doc_BeginPrint(object sender, PrintEventArgs e)
        {
            m_printed = 0;
        }

        private void m_doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            m_printed = DrawCards(e.Graphics, m_printed, e.MarginBounds);
            e.HasMorePages = m_printed < m_words.Length;
        }

        /// <summary>
        /// Draws the cards from the first given, row by row, as many as fit the area; returns the
        /// index of the first card not drawn.
        /// </summary>
        private int DrawCards(Graphics g, int first, Rectangle area)
        {
            int perRow = Math.Max(1, (area.Width - Gap) / (CardWidth + Gap));
            int i = first;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Sizes in the cards' units, which are pixels on screen and 1/100 inch on paper.
            using (Font wordFont = new Font("宋体", 19F, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font textFont = new Font("宋体", 13F, GraphicsUnit.Pixel))
            {
                for (; i < m_words.Length; i++)
                {
                    int n = i - first;
                    Rectangle card = new Rectangle(area.X + Gap + (n % perRow) * (CardWidth + Gap),
                        area.Y + Gap + (n / perRow) * (CardHeight + Gap), CardWidth, CardHeight);
                    if (card.Bottom > area.Bottom && n > 0)
                    {
                        break;
                    }
                    g.DrawRectangle(Pens.SteelBlue, card);
                    DrawText(g, m_words[i].word, wordFont, Brushes.Black, new RectangleF(card.X + 8, card.Y + 8, card.Width - 16, 28));
                    DrawText(g, m_words[i].Ephonetic, textFont, Brushes.DimGray, new RectangleF(card.X + 8, card.Y + 36, card.Width - 16, 22));
                    DrawText(g, m_words[i].mean, textFont, Brushes.Black, new RectangleF(card.X + 8, card.Y + 58, card.Width - 16, card.Height - 62));
                }
            }
            return i;
        }

        /// <summary>
        /// Draws the text as outlines: Mono's printing places text drawn as text in other units
        /// than the rest of the page, and leaves out text laid out in a rectangle.
        /// </summary>
        private static void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF layout)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(text ?? "", font.FontFamily, (int)font.Style, font.Size, layout, StringFormat.GenericDefault);
                g.FillPath(brush, path);
            }
        }
    }
}
