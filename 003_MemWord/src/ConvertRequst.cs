using System.Runtime.InteropServices;

namespace MemWord
{
    /// <summary>
    /// The conversion request that AudioConvert's WavetoMp3 takes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _stConvertRequst
    {
        public bool needsign;
        public int bitwidth;
        public int num_channels;
        public int out_samplerate;
    }
}
