/*
 * Builds one MP3 from a word list by joining each word's audio, optional spelled-letter clips, an
 * optional speech rendering of its meaning, and silence clips, while timing every play into
 * timestamped lyric lines. Packet drives the whole run: it merges batches of parts into temp
 * files, joins those into m_savepath, tags the result with TagLib and then deletes the working
 * folders. CheckChsTtsTokens must run before Packet whenever m_SelToken is set, because it fills
 * the voice list Packet searches. TtsToMp3 speaks text into a WAV through SpeechLib and converts
 * it with the native AudioConvert library. Relative paths resolve against the current directory.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;

namespace MemWord
{
    public class PacketMP3
    {
        /// <summary>
        /// Input words; Packet returns false when this is null or empty, and it writes each item's
        /// m_timelength.
        /// </summary>
        public WordMp3[] m_wordlist = null;          
        public string m_bookname = "";
        public string m_title = "新东方背单词";
        /// <summary>
        /// Plays per word; with 0 a word adds no audio or lyric line, only the silence between
        /// words.
        /// </summary>
        public int m_repeatnum = 1;               
        /// <summary>
        /// Silence clips added after each play of a word.
        /// </summary>
        public int m_repeatinterval = 1;           
        /// <summary>
        /// Total silence clips wanted between two words, counting the m_repeatinterval clips
        /// already added after the last play.
        /// </summary>
        public int m_wordinterval = 1;             
        /// <summary>
        /// 0 embeds the lyrics in the tag, 1 writes a .lrc file beside the MP3, and any other value
        /// drops them.
        /// </summary>
        public int m_lyrictype = 0;                
        public string m_savepath = "";            
        public bool m_spell = false;               
        public bool m_meanTts = false;             
        /// <summary>
        /// Running position in seconds at which the next clip starts; it becomes the lyric
        /// timestamps.
        /// </summary>
        private double m_TotalTime = 0.00;        
        /// <summary>
        /// Replaced by an absolute path in Packet; each use adds one silence clip's duration to the
        /// total.
        /// </summary>
        private string m_Slience = "silence.mp3";    
        private string m_lyric = "";             
        /// <summary>
        /// Voice list filled by CheckChsTtsTokens and searched by description in Packet.
        /// </summary>
        private SpeechLib.ISpeechObjectTokens m_sps = null;
        /// <summary>
        /// Voice used by TtsToMp3; while null the engine's default voice speaks.
        /// </summary>
        private SpeechLib.ISpeechObjectToken m_Token = null;
        /// <summary>
        /// Descriptions of the voices in m_sps, index for index.
        /// </summary>
        public string[] m_Tokenlist = null;
        /// <summary>
        /// Voice description to match; an empty value skips the search and leaves m_Token as it
        /// was.
        /// </summary>
        public string m_SelToken = "";        

        public PacketMP3()
        {
        }

        //调用动态链接库转码
        [DllImport("AudioConvert.dll", EntryPoint = "WavetoMp3")]
        public static extern int WavetoMp3(string inPath, string outPath, ref _stConvertRequst pReq);

        [DllImport("AudioConvert.dll", EntryPoint = "WaveBuftoMp3")]
        public static extern int WaveBuftoMp3(ref byte[]inBuf,int inBuflen, string outPath, ref _stConvertRequst pReq);

        /// <summary>
        /// Sets the list and timing options; title, book name, spelling, speech and voice keep
        /// their defaults until set directly.
        /// </summary>
        public PacketMP3(WordMp3[] wordlist, int repeatnum, int repeatinterval, int wordinterval, int lyrictype, string savepath)
        {
            this.m_wordlist = wordlist;
            this.m_repeatnum = repeatnum;
            this.m_repeatinterval = repeatinterval;
            this.m_wordinterval = wordinterval;
            this.m_lyrictype = lyrictype;
            this.m_savepath = savepath;
        }

        /// <summary>
        /// Returns false only for a null or empty list; merge errors are caught and traced in
        /// CmdProcess, so otherwise it returns true, while exceptions from TagLib or the voice
        /// lookup propagate.
        /// </summary>
        public bool Packet()
        {
            // Rebuilt from the working directory, and the time and lyrics start afresh, on every call.
            m_Slience = Environment.CurrentDirectory + "\\silence.mp3";
            m_TotalTime = 0.00;
            m_lyric = "";
            if(m_wordlist == null)
                return false;
            if (m_wordlist.Length < 1)
                return false;
            string cmd = "";
            string lr = "";
            // Working folders for merged batches and spoken meanings; both are deleted at the end.
            Directory.CreateDirectory("temp");
            Directory.CreateDirectory("temptts");
            // Measured once and reused for every silence clip inserted below.
            double silenceTimeLen = GetMP3TimeLength(m_Slience);
            #region 获取Token
            if (m_SelToken != "")
            {
                // Relies on m_sps filled by CheckChsTtsTokens; when no description matches,
                // m_Token keeps any earlier choice.
                for (int order = 0; order < m_sps.Count; order++)
                {
                    if (m_sps.Item(order).GetDescription(0) == m_SelToken)
                    {
                        m_Token = m_sps.Item(order);
                        break;
                    }
                }
            }
            #endregion
            int filecount = 0;
            for (int i = 0; i < m_wordlist.Length; i++)
            {
                // Once the part list passes 1024 characters before a new word, it is merged into
                // temp\N.mp3 and a new batch starts, so batches break only between words. Three
                // batches become temp\0.mp3 to temp\2.mp3, which the final step joins in order.
                if (cmd.Length > 1024)
                {
                    CmdProcess(cmd, "temp\\" + filecount + ".mp3");
                    cmd = "";
                    filecount++;
                }
                 // Measured once per word and reused for every repeat.
                 m_wordlist[i].m_timelength = GetMP3TimeLength(m_wordlist[i].m_mp3path); 
                for (int j = 0; j < m_repeatnum; j++)
                {
                    //获取歌词头
                    if (cmd != "")
                        cmd += "+";
                    // The timestamp is the total before this play's audio is added, converted to
                    // 100 ns ticks; 12.345 s gives [00:12.34].
                    TimeSpan  ts1  =   new TimeSpan(  (long)(m_TotalTime*10000000) );
                    // The minutes count on past the hour, so 3675 s gives [61:15.00].
                    lr = string.Format("[{0:D2}:{1:D2}.{2:D2}]", (int)ts1.TotalMinutes, ts1.Seconds, ts1.Milliseconds / 10);        
                    lr += m_wordlist[i].m_word + " " + m_wordlist[i].m_mean + "\r\n";
                    Trace.Write(lr);
                    m_lyric += lr;
                    // Parts are quoted and joined with +, and CmdProcess splits on the
                    // quote-plus-quote sequence, so a path containing it would split wrongly.
                    cmd += "\"" + m_wordlist[i].m_mp3path + "\"";
                    m_TotalTime += m_wordlist[i].m_timelength;
                    
                    
                    // Spelling adds one silence clip and then a clip per letter; characters
                    // outside a–z after lowercasing, such as digits or hyphens, add neither clip
                    // nor time.
                    if (m_spell)
                    {
                        cmd +="+";
                        cmd += "\"" + m_Slience + "\"";
                        m_TotalTime += silenceTimeLen;
                        for (int index = 0; index < m_wordlist[i].m_word.Length; index++)
                        {
                            string strCh = m_wordlist[i].m_word.Substring(index, 1);
                            strCh = strCh.ToLower();
                            if (IsAbc(strCh))
                            {
                                // The command holds a relative path while timing uses an absolute
                                // one; both point into the current directory.
                                string chmp3 = "charmp3\\" + strCh + ".mp3";
                                m_TotalTime += GetMP3TimeLength(Environment.CurrentDirectory + "\\" + chmp3);
                                cmd += "+";
                                cmd += "\"" + chmp3 + "\"";
                            }
                        }
                    }
                    if (m_meanTts)
                    {
                        // Regenerated on every repeat into the same per-word file name.
                        string ttsmp3 = "temptts\\" + i.ToString() + ".mp3";
                        string strTemp = m_wordlist[i].m_mean;
                        // MakeText drops Latin letters and turns periods into spaces, so a meaning
                        // made only of letters becomes empty and is not spoken.
                        strTemp = MakeText(strTemp);
                        if (strTemp != "")
                        {
                            // A failed conversion adds neither time nor clip, so the lyric times
                            // still match the audio.
                            if (TtsToMp3(strTemp, ttsmp3))
                            {
                                m_TotalTime += GetMP3TimeLength(Environment.CurrentDirectory + "\\" + ttsmp3);
                                cmd += "+";
                                cmd += "\"" + ttsmp3 + "\"";
                            }
                        }
                    }
                    for (int k = 0; k < m_repeatinterval; k++)
                    {
                        cmd += "+";
                        cmd += "\"" + m_Slience + "\"";
                        m_TotalTime += silenceTimeLen;
                    }
                }
                // No gap is added after the last word.
                if ((i + 1) < m_wordlist.Length)
                {
                    // Starting at m_repeatinterval makes the gap between words m_wordinterval
                    // clips in total; with repeatinterval 1 and wordinterval 3 it adds 2 more.
                    // When wordinterval is not above repeatinterval nothing is added.
                    for (int j = m_repeatinterval; j < m_wordinterval; j++)
                    {
                        cmd += "+";
                        cmd += "\"" + m_Slience + "\"";
                        m_TotalTime += silenceTimeLen;
                    }
                }
            }
            Trace.WriteLine(m_TotalTime);
            // Flushes the last batch, which may be shorter than 1024 characters.
            if (cmd != "")
            {
                CmdProcess(cmd, "temp\\" + filecount + ".mp3");
                cmd = "";
                filecount++;
            }
            //合并mp3
            for (int i = 0; i < filecount; i++)
            {
                if (cmd != "")
                    cmd += "+";
                // Batch files use the same quoted, plus-joined form, so CmdProcess treats them as
                // ordinary parts.
                cmd = cmd + "\"temp\\" + i + ".mp3\"";
            }
            // Writes the final MP3 to m_savepath; CmdProcess first removes any file already there.
            CmdProcess(cmd, this.m_savepath);
            CreateTag();

            // Each call deletes only files directly inside the folder, then the folder itself.
            RemoteDelDir("temp");
            RemoteDelDir("temptts");
            RemoteDelDir("mp3");
            RemoteDelDir("tempwav");

            return true;
        }

        /// <summary>
        /// 合并mp3文件
        /// </summary>
        private void CmdProcess(string mp3path, string savepath)
        {
            // File.Delete does nothing when the target is absent.
            File.Delete(savepath);
            // Strips the outer quotes and splits on quote-plus-quote, so "a"+"b" becomes a and b.
            string list = mp3path.Trim();
            if (list.StartsWith("\""))
                list = list.Substring(1);
            if (list.EndsWith("\""))
                list = list.Substring(0, list.Length - 1);
            string[] parts = list.Split(new string[] { "\"+\"" }, StringSplitOptions.None);
            try
            {
                // Joins the files as raw bytes in order, each with whatever headers and tags it
                // has; nothing is re-encoded.
                using (FileStream output = new FileStream(savepath, FileMode.Create, FileAccess.Write))
                {
                    foreach (string part in parts)
                    {
                        // Missing parts are skipped with only a trace line, so the audio no longer
                        // matches the lyric times computed from m_TotalTime.
                        // Checked as a full path: Mono maps the backslashes of a relative one
                        // for opening a file but not for File.Exists.
                        if (!File.Exists(Path.GetFullPath(part)))
                        {
                            Trace.WriteLine("missing: " + part);
                            continue;
                        }
                        byte[] data = File.ReadAllBytes(part);
                        output.Write(data, 0, data.Length);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining parts, and the partly written file stays on
                // disk.
                Trace.WriteLine(e.Message);
            }
            Trace.WriteLine("exit");
        }

        /// <summary>
        /// 创建mp3信息头
        /// </summary>
        private void CreateTag()
        {
            // Reopens the merged file, so this must run after the final CmdProcess.
            TagLib.File file = TagLib.File.Create(m_savepath);
            file.Tag.Title = m_title;
            file.Tag.Performers = new string[] { m_bookname, null };
            file.Tag.Album = m_bookname;
            if (m_lyrictype == 0)
                file.Tag.Lyrics = m_lyric;
            else if (m_lyrictype == 1)
            {
                string filePath = m_savepath;
                // Swaps the last three characters for lrc, so song.mp3 gives song.lrc; a
                // three-letter extension is expected.
                filePath = filePath.Substring(0, filePath.Length - 3);
                filePath += "lrc";
                // Encoding.Default depends on the platform, so the bytes of non-ASCII lyrics vary
                // with the system.
                File.WriteAllBytes(filePath, Encoding.Default.GetBytes(m_lyric));
            }
            file.Save(); 
        }

        /// <summary>
        /// 读取音频文件长度
        /// </summary>
        private double GetMP3TimeLength(string strFile)
        {
            TagLib.File tfile = TagLib.File.Create(strFile);
            // Duration is the audio end position in bytes divided by bytes per second from the
            // bitrate: 960000 bytes at 128 kbps is 960000 / 16000 = 60 s. A zero bitrate divides
            // to infinity.
            double seconds = (double)tfile.InvariantEndPosition / (tfile.Properties.AudioBitrate * 1000 / 8);
            tfile.Dispose();
            return seconds;
        }

        //判断是否是字母
        private bool IsAbc(string strName)
        {
            // True only for a non-empty string whose every lowercased character lies in a–z; an
            // empty string gives false.
            bool fl = false;
            for (int i = 0; i < strName.Length; i++)
            {
                string temp = strName.Substring(i, 1);
                temp = temp.ToLower();
                char[] ch = temp.ToCharArray();
                if ((ch[0] < 'a' || ch[0] > 'z'))
                {
                    return false;
                }
                fl = true;
            }
            return fl;
        }

        /// <summary>
        /// 字符串转化成语音文件
        /// </summary>
        /// <param name="strText">字符串</param>
        /// <param name="fileName">语音文件名（包含路径）</param>
        /// <returns>true:成功 false:失败</returns>
        public bool TtsToMp3(string strText, string fileName)
        {
            string wavfile = "";
            string tempfofder = "tempwav";
            // Empty text or file name fails before any folder or file is created.
            if (strText == "" || fileName == "")
                return false;
            System.IO.Directory.CreateDirectory(tempfofder);
            try
            {
                // Every call reuses tempwav\tts.wav, so calls must not overlap.
                wavfile = tempfofder + "\\tts.wav";
                SpeechLib.SpVoice v = new SpeechLib.SpVoice();
                SpeechLib.SpeechStreamFileMode mode = SpeechLib.SpeechStreamFileMode.SSFMCreateForWrite;
                SpeechLib.SpFileStream fileStream = new SpeechLib.SpFileStream();
                SpeechLib.SpAudioFormat format = v.AudioOutputStream.Format;

                if (m_Token != null)
                    v.Voice = (SpeechLib.SpObjectToken)m_Token;

                // The WAV is 16 kHz 16-bit stereo, matching the 16-bit width and two channels in
                // the convert request.
                format.Type = SpeechLib.SpeechAudioFormatType.SAFT16kHz16BitStereo;
                fileStream.Format = format;       //create FileStream    
                fileStream.Open(wavfile, mode, false);        //open  
                SpeechLib.SpeechVoiceSpeakFlags flag = SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync;
                v.AudioOutputStream = fileStream;
                // Speak runs asynchronously; WaitUntilDone(-1) waits without a timeout so the WAV
                // is complete before it is closed and converted.
                v.Speak(strText, flag);
                v.WaitUntilDone(-1);
                fileStream.Close();

                _stConvertRequst pReq =  new _stConvertRequst();
                pReq.needsign = false;
                pReq.bitwidth = 16;
                pReq.num_channels = 2;    //输出的声道数目，默认为2
                pReq.out_samplerate = 44100;  //输出采样率，默认原文件采样率

                // The converter returns 0 once it has written the MP3.
                if (PacketMP3.WavetoMp3(wavfile, fileName, ref pReq) != 0)
                    return false;
            }
            catch (Exception e)
            {
                
                // Any speech or conversion exception yields false, and Packet then leaves out this
                // meaning.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 去除字母和.
        /// </summary>
        public string MakeText(string strText)
        {
            if (strText == "")
                return "";
            string newstr = "";
            for (int i = 0; i < strText.Length; i++)
            {
                string strCh = strText.Substring(i, 1);
                strCh = strCh.ToLower();
                // Removes a–z letters one character at a time; digits, punctuation and other
                // scripts stay.
                if (IsAbc(strCh))
                    continue;
                newstr += strCh;
            }
            // Applied after filtering, so "n.3" becomes " 3".
            newstr = newstr.Replace(".", " ");
            return newstr;
        }

        /// 删除文件信息   
        public bool RemoteDelDir(string FPath)
        {
            // Accepts a file or a folder; a path that is neither returns false.
            FileInfo fInfo = new FileInfo(FPath);
            if (fInfo.Exists)
            {
                return SigleFileDel(FPath);
            }
            DirectoryInfo DInfo = new DirectoryInfo(FPath);
            if (!DInfo.Exists)
            {
                return false; //目录不存在则退出   
            }
            if (DInfo.GetFiles().Length == 0)
            {       //判断文件夹内是否还有文件   
                DInfo.Delete();
                return true;
            }

            // Deletes only the files directly inside; the first failure returns false and leaves
            // the folder in place, and a non-recursive DirectoryInfo.Delete throws if subfolders
            // remain.
            foreach (FileInfo fInfo2 in DInfo.GetFiles())
            {
                string fileArrStr = fInfo2.FullName;
                if (!SigleFileDel(fileArrStr))
                {
                    return false;
                }
            }
            DInfo.Delete();  //删除当前目录   
            return true;
        }

        /// 功能：删除文件   
        private bool SigleFileDel(string FilePath)
        {
            // Returns false only when the file does not exist; errors from Delete propagate.
            FileInfo file = new FileInfo(FilePath);
            if (file.Exists)
            {
                file.Delete();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查tts引擎
        /// </summary>
        /// <returns></returns>
        public bool CheckChsTtsTokens()
        {
            bool fl = false;
            try
            {
                SpeechLib.SpVoice v = new SpeechLib.SpVoice();
                // Keeps the matching voices in m_sps for Packet's lookup by description.
                m_sps = v.GetVoices("Language = 804", "");
                // True only when at least one voice matches; with none, m_Tokenlist keeps its old
                // value.
                if (m_sps.Count > 0)
                {
                    m_Tokenlist = new string[m_sps.Count];
                    fl = true;
                    for (int i = 0; i < m_sps.Count; i++)
                    {
                        m_Tokenlist[i] = m_sps.Item(i).GetDescription(0);
                        Trace.WriteLine(m_sps.Item(i).GetDescription(0));
                    }
                }
                // Only a COM voice is released; the speech stand-in here is a managed object.
                if (Marshal.IsComObject(v))
                    Marshal.ReleaseComObject(v);
            }
            catch (Exception e)
            {
                // Any exception returns false, and m_sps may already have been replaced.
                return false;
            }
            return fl;
        }
        
    }
}
