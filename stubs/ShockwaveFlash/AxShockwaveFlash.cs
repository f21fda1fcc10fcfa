// Stand-in for the Flash player control (AxShockwaveFlashObjects.AxShockwaveFlash), a renderer
// that is not rebuilt here. A plain control with the members the program calls: it shows the
// movie it was given, its variables and whether it is playing, instead of playing it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        private string m_movie = "";
        private string m_flashVars = "";
        private bool m_playing;
        private readonly SortedDictionary<string, string> m_vars = new SortedDictionary<string, string>();

        public AxShockwaveFlash()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The movie's URL; setting it starts the movie over with no variables set.</summary>
        public string Movie
        {
            get { return m_movie; }
            set
            {
                m_movie = value ?? "";
                m_vars.Clear();
                m_playing = m_movie != "";
                Invalidate();
            }
        }

        /// <summary>The variables the movie starts with, as a query string.</summary>
        public string FlashVars
        {
            get { return m_flashVars; }
            set { m_flashVars = value ?? ""; Invalidate(); }
        }

        public void SetVariable(string name, string value)
        {
            m_vars[name] = value;
            Invalidate();
        }

        public void Play()
        {
            m_playing = m_movie != "";
            Invalidate();
        }

        public void Stop()
        {
            m_playing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string text = m_movie == "" ? "(no movie)" : (m_playing ? "▶ " : "❚❚ ") + m_movie + "\n" + m_flashVars.Replace("&", "  ");
            foreach (KeyValuePair<string, string> v in m_vars)
            {
                text += "\n" + v.Key + " = " + v.Value;
            }
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
