// Stand-in for SpeechLib, Windows' speech (SAPI) COM library, which doesn't exist here. Only the
// members the program calls: SpVoice speaks through Debian's espeak-ng into the WAV file of the
// SpFileStream it is given, and GetVoices lists espeak-ng's voices for a SAPI language id.
using System.Collections.Generic;
using System.Diagnostics;

namespace SpeechLib
{
    public enum SpeechStreamFileMode
    {
        SSFMOpenForRead = 0,
        SSFMOpenReadWrite = 1,
        SSFMCreate = 2,
        SSFMCreateForWrite = 3
    }

    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1
    }

    public enum SpeechAudioFormatType
    {
        SAFT16kHz16BitStereo = 19
    }

    public class SpAudioFormat
    {
        /// <summary>The format asked for; espeak-ng writes its own, which the WAV header tells.</summary>
        public SpeechAudioFormatType Type { get; set; }
    }

    public interface ISpeechBaseStream
    {
        SpAudioFormat Format { get; set; }
    }

    /// <summary>The default audio output: the speakers, where this stand-in says nothing.</summary>
    class SpMMAudioOut : ISpeechBaseStream
    {
        public SpAudioFormat Format { get; set; } = new SpAudioFormat();
    }

    public class SpFileStream : ISpeechBaseStream
    {
        public SpAudioFormat Format { get; set; } = new SpAudioFormat();

        internal string FileName { get; private set; }

        /// <summary>Takes a Windows path, as SAPI does: its backslashes become slashes for espeak-ng.</summary>
        public void Open(string FileName, SpeechStreamFileMode FileMode, bool DoEvents)
        {
            this.FileName = FileName.Replace('\\', '/');
        }

        public void Close()
        {
        }
    }

    public interface ISpeechObjectToken
    {
        string GetDescription(int Locale);
    }

    /// <summary>A voice: espeak-ng's voice name and its description.</summary>
    public class SpObjectToken : ISpeechObjectToken
    {
        internal string Id;
        internal string Description;

        public string GetDescription(int Locale)
        {
            return Description;
        }
    }

    public interface ISpeechObjectTokens
    {
        int Count { get; }

        ISpeechObjectToken Item(int Index);
    }

    class SpObjectTokens : List<SpObjectToken>, ISpeechObjectTokens
    {
        public ISpeechObjectToken Item(int Index)
        {
            return this[Index];
        }
    }

    public class SpVoice
    {
        // SAPI's language ids (hex LCIDs) and espeak-ng's languages for them.
        static readonly Dictionary<string, string> Languages = new Dictionary<string, string> { { "804", "cmn" } };

        private Process m_speaking;

        public ISpeechBaseStream AudioOutputStream { get; set; } = new SpMMAudioOut();

        public SpObjectToken Voice { get; set; }

        /// <summary>Speaks the text into the output file; with SVSFlagsAsync it returns at once.</summary>
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            SpFileStream file = AudioOutputStream as SpFileStream;
            string voice = Voice != null ? "-v " + Voice.Id + " " : "";
            string output = file != null ? "-w \"" + file.FileName + "\" " : "-q ";
            ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", voice + output + "--stdin");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            m_speaking = Process.Start(psi);
            m_speaking.StandardInput.Write(Text);
            m_speaking.StandardInput.Close();
            if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0)
            {
                WaitUntilDone(-1);
            }
            return 1;
        }

        /// <summary>Waits for the speaking to end, at most msTimeout ms (-1: no limit).</summary>
        public bool WaitUntilDone(int msTimeout)
        {
            return m_speaking == null || m_speaking.WaitForExit(msTimeout);
        }

        /// <summary>
        /// The voices whose language fits RequiredAttributes ("Language = 804"), from espeak-ng's
        /// list of voices.
        /// </summary>
        public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
        {
            SpObjectTokens tokens = new SpObjectTokens();
            string language;
            string[] required = RequiredAttributes.Split('=');
            if (required.Length != 2 || !Languages.TryGetValue(required[1].Trim(), out language))
            {
                return tokens;
            }
            ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", "--voices=" + language);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process list = Process.Start(psi))
            {
                // Lines after the header: priority, language, age/gender, voice name, file, ...
                list.StandardOutput.ReadLine();
                string line;
                while ((line = list.StandardOutput.ReadLine()) != null)
                {
                    string[] cols = line.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (cols.Length >= 5 && cols[1] == language)
                    {
                        tokens.Add(new SpObjectToken { Id = cols[1], Description = cols[3].Replace('_', ' ') });
                    }
                }
            }
            return tokens;
        }
    }
}
