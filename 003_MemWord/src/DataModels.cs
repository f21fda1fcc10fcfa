/*
 * Holds one word's text, meaning, audio path and measured duration for building a study MP3, plus
 * event arguments carrying a game's id, name and address.
 */
using System;

namespace MemWord
{
    /// <summary>
    /// 音频和章节
    /// </summary>
    public class WordMp3
    {
        public string m_word;
        public string m_mean;
        public string m_mp3path;
        public double  m_timelength;

        /// <summary>
        /// 初始化数据
        /// </summary>
        public WordMp3()
        {

        }
    }

    public class GameCtrlEvent : System.EventArgs
    {
        public string GameID = null;
        public string GameName = null;
        public string GameUrl = null;
    }
}
