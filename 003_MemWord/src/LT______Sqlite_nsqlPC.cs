/*
 * Gives WinForms windows and buttons non-rectangular outlines, and draws a framed caption box.
 * MyGroupBox holds a rectangle and a caption, and each OnPaint call strokes a rounded silver frame
 * whose top edge leaves a gap for the blue caption. BitmapRegion sizes a form or button to a
 * bitmap and clips it to the bitmap's non-background pixels, building the shape from
 * one-pixel-high runs in each row. BitmapRegion2 clips a form to its own size with the corners
 * trimmed row by row, in a larger-radius variant and a smaller-radius variant.
 */
using System.Windows.Forms;
using System.Drawing;
using LT.WinForm;

namespace MemWord
{
    /// <summary>
    /// It is not itself a Control, so nothing draws it unless OnPaint is called with a Graphics; it
    /// keeps no state beyond these fields.
    /// </summary>
    public class MyGroupBox
    {
        /// <summary>
        /// Frame geometry in the target Graphics' coordinates; the right and bottom edges land at
        /// m_x+m_Width and m_y+m_Height.
        /// </summary>
        public int m_x;
        public int m_y;
        public int m_Width;
        public int m_Height;
        public string m_text="";
        public MyGroupBox()
        { }

        public MyGroupBox(int x, int y, int Width, int Height, string text)
        {
            m_x = x;
            m_y = y;
            m_Width = Width;
            m_Height = Height;
            m_text = text;
        }

        public void OnPaint(Graphics g)
        {
            // A new pen is made and disposed on every paint, and the corner radius is fixed at 3.
            Pen p = new Pen(Color.Silver, 1);
            this.DrawRoundRect(g, p, m_x, m_y, m_Width, m_Height, 3, this.m_text);   
            p.Dispose();
        }

        private void DrawRoundRect(Graphics g, Pen p, float X, float Y, float width, float height, float radius, string text)
        {
            // The caption is measured in the same font it is drawn in, so nlen is exactly the
            // width of the break left in the top edge.
            Font fnt = new Font("宋体", 9, FontStyle.Regular);
            SizeF sizef = g.MeasureString(text,fnt);
            int nlen=(int)(sizef.Width);
            //第一个水平线
            g.DrawLine(p, X + radius, Y, X + 8, Y);
            // With X=10 and a caption 40 wide, the top edge runs from 13 to 18, breaks, and
            // resumes at 58, leaving room for text drawn from X+8.
            g.DrawLine(p, X + 8+nlen, Y, X + width - (radius * 2)+2, Y);
            // Each arc is a quarter circle of diameter 2*radius set into one corner; the +2 and -2
            // on the straight lines stretch them by 2 units toward the arcs.
            g.DrawArc(p, X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            //第一个垂直线
            g.DrawLine(p, X + width, Y + radius, X + width, Y + height - (radius * 2)+2);
            g.DrawArc(p, X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            //第二个水平线
            g.DrawLine(p, X + width - (radius * 2)+2, Y + height, X + radius-2, Y + height);
            g.DrawArc(p, X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            //第二个垂直线
            g.DrawLine(p, X, Y + height - (radius * 2)+2, X, Y + radius);
            g.DrawArc(p, X, Y, radius * 2, radius * 2, 180, 90);

            // The text starts 5 units above the top edge, so it overlaps the frame line in the
            // gap.
            g.DrawString(text, fnt, Brushes.Blue, X + 8, Y - 5);
            fnt.Dispose();
        }
    }

    public class BitmapRegion
    {
        public BitmapRegion()
        {
        }
    
        /// <summary>
        /// Resizes the control to the bitmap first; a Form or Button is then clipped, and any other
        /// control type is only resized.
        /// </summary>
        public static void   CreateControlRegion(Control   control,Bitmap   bitmap)
        {  
            if(control==null   ||   bitmap==null)   return;
            control.Width   =  bitmap.Width;
            control.Height   =   bitmap.Height;
            if(control   is   System.Windows.Forms.Form )
            {
                System.Windows.Forms.Form   frm   =   (System.Windows.Forms.Form)control;

                // A bordered form grows by 15 by 35 and becomes borderless, so it ends up larger
                // than the bitmap; an already borderless form keeps the bitmap's size exactly.
                if ( frm.FormBorderStyle != System.Windows.Forms.FormBorderStyle.None )
                {
                    frm.Width      +=   15;
                    frm.Height    +=   35;
                    frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                }
   
                frm.BackgroundImage   =   bitmap;
                System.Drawing.Drawing2D.GraphicsPath  graph   =   CalculateControlGraphicsPath(bitmap);  
                frm.Region   =   new   Region(graph);   
            }   
            else   if(control   is   System.Windows.Forms.Button)     {   
                System.Windows.Forms.Button   btn   =   (System.Windows.Forms.Button)control;
                btn.Text=""     ;  
                btn.Cursor=System.Windows.Forms.Cursors.Hand ;   
                btn.BackgroundImage   =   bitmap;   
                System.Drawing.Drawing2D.GraphicsPath   graph   =   CalculateControlGraphicsPath(bitmap);   
                btn.Region   =   new   Region(graph);   
            }   
        }   
   
        private   static   System.Drawing.Drawing2D.GraphicsPath  
            CalculateControlGraphicsPath(Bitmap   bitmap)   {   
            System.Drawing.Drawing2D.GraphicsPath   graph   =   new   System.Drawing.Drawing2D.GraphicsPath();       
            // The top-left pixel's colour counts as background, and every pixel of exactly that
            // colour is cut away, so that corner of the bitmap must be background.
            Color   colorTransparent   =   bitmap.GetPixel(0,   0);   
            int   colOpaquePixel   =   0;   
            for   (int   row   =   0;   row   <   bitmap.Height;   row++)     {   
                colOpaquePixel   =   0;   
                // For a row T O O T O, a run starts at col 1 and colNext stops at 3, adding a
                // rectangle (1,row,2,1); col becomes 3, the increment moves it to 4, and the
                // second run adds (4,row,1,1).
                for   (int   col   =   0;   col   <   bitmap.Width;   col++)     {
                    if   (bitmap.GetPixel(col,   row)   !=   colorTransparent)      {    
                        colOpaquePixel   =   col;   
                        int   colNext   =   col;   
                        colNext   =   colOpaquePixel;                             
                        for   (;   colNext   <   bitmap.Width;   colNext++)   {   
                            if   (bitmap.GetPixel(colNext,   row)   ==   colorTransparent)   {   
                                break;   
                            }                               
                        }
                        graph.AddRectangle(new   Rectangle(colOpaquePixel,   row,   colNext   -   colOpaquePixel,   1));                         
                        // Resuming at colNext lets the loop's col++ step past the transparent
                        // pixel that ended the run, or past the right edge.
                        col   =   colNext;   
                    }                 
                }     
            }   
            return   graph;  
        }   
    }

    public class BitmapRegion2
    {
        public BitmapRegion2()
        {
        }
       
        /// <summary>
        /// Only a Form is clipped; any other control is left untouched.
        /// </summary>
        public static void   CreateControlRegion(Control   control)   
        {   
            if(control==null )   return;
            if(control   is System.Windows.Forms.Form )   
            {   
                System.Windows.Forms.Form   frm   =   (System.Windows.Forms.Form)control;   
                System.Drawing.Drawing2D.GraphicsPath   graph   =   CalculateControlGraphicsPath(frm);
                frm.Region   =   new   Region(graph);
            }   
        }

        private   static   System.Drawing.Drawing2D.GraphicsPath  
            CalculateControlGraphicsPath(System.Windows.Forms.Form   from)   {   
            System.Drawing.Drawing2D.GraphicsPath   graph   =   new   System.Drawing.Drawing2D.GraphicsPath();   
            // Rows 0 to 4 and the last five rows are inset by 5, 3, 2, 1, 1 pixels on each side to
            // round the corners, and the rows between are added as one full-width block.
            for   (int   row   =   0;   row     <   from.Height;   row++)     {   
                if (row == 0 || row == from.Height - 1)
                {
                    graph.AddRectangle(new Rectangle(5, row, from.Width - 10, 1));             
                }
                else if (row == 1 || row == from.Height - 2)
                {
                    graph.AddRectangle(new Rectangle(3, row, from.Width - 6, 1));

                }
                else if (row == 2 || row == from.Height - 3)
                {
                    graph.AddRectangle(new Rectangle(2, row, from.Width - 4, 1));
                }
                else if (row == 3 || row == from.Height - 4)
                {
                    graph.AddRectangle(new Rectangle(1, row, from.Width - 2, 1));
                }
                else if (row == 4 || row == from.Height - 5)
                {
                    graph.AddRectangle(new Rectangle(1, row, from.Width - 2, 1));                   
                    if(row==4)
                    {
                        // For Height 100, the block covers rows 5 to 94; row becomes 94, and the
                        // increment lands on 95, which is Height-5, so the five bottom rows are
                        // still visited.
                        graph.AddRectangle(new Rectangle(0, row + 1, from.Width, from.Height - 10));
                        row = row + from.Height - 10;
                    }
                }
            }   
            return   graph;   
        }   

        /// <summary>
        /// A smaller-radius variant of CreateControlRegion: rows 0 and 1 and the last two rows are
        /// inset by 2 and 1 pixels.
        /// </summary>
        public static void CreateControlRegion2(Control control)
        {
            if (control == null) return;
            if (control is System.Windows.Forms.Form)
            {
                System.Windows.Forms.Form frm = (System.Windows.Forms.Form)control;
                System.Drawing.Drawing2D.GraphicsPath graph = CalculateControlGraphicsPath2(frm);
                frm.Region = new Region(graph);
            }
        }

        private static System.Drawing.Drawing2D.GraphicsPath CalculateControlGraphicsPath2(System.Windows.Forms.Form from)
        {
            System.Drawing.Drawing2D.GraphicsPath graph = new System.Drawing.Drawing2D.GraphicsPath();
            for (int row = 0; row < from.Height; row++)
            {
                if (row == 0 || row == from.Height - 1)
                {
                    graph.AddRectangle(new Rectangle(2, row, from.Width - 4, 1));
                }
                else if (row == 1 || row == from.Height - 2)
                {
                    graph.AddRectangle(new Rectangle(1, row, from.Width - 2, 1));
                    if (row == 1)
                    {
                        // For Height 50, the block spans rows 2 to 47; row becomes 47, and the
                        // increment reaches 48, which is Height-2, so only the last two rows
                        // follow.
                        graph.AddRectangle(new Rectangle(0, row + 1, from.Width, from.Height - 4));
                        row = row + from.Height - 4;
                    }
                }
            }
            return graph;
        }
    }
}
