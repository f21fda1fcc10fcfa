/*
 * Stand-in for AudioConvert.dll, the maker's native audio converter, which can't be had.
 * WavetoMp3 encodes a 16-bit PCM WAV file as a constant-bitrate MP3 with Debian's libmp3lame,
 * at the sample rate and with the channels that the request asks for. Returns 0 on success,
 * -1 when a file can't be read or written, -2 for a WAV it doesn't take.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <lame/lame.h>

typedef struct
{
    int needsign;
    int bitwidth;
    int num_channels;
    int out_samplerate;
} _stConvertRequst;

/* Finds the format and the data of a RIFF/WAVE file; returns the data's size or -1. */
static long read_wav(FILE *f, int *channels, int *rate, int *bits)
{
    unsigned char head[12], chunk[8], fmt[16];
    if (fread(head, 1, 12, f) != 12 || memcmp(head, "RIFF", 4) || memcmp(head + 8, "WAVE", 4))
        return -1;
    while (fread(chunk, 1, 8, f) == 8)
    {
        long size = chunk[4] | chunk[5] << 8 | chunk[6] << 16 | (long)chunk[7] << 24;
        if (!memcmp(chunk, "fmt ", 4))
        {
            if (size < 16 || fread(fmt, 1, 16, f) != 16)
                return -1;
            *channels = fmt[2] | fmt[3] << 8;
            *rate = fmt[4] | fmt[5] << 8 | fmt[6] << 16 | fmt[7] << 24;
            *bits = fmt[14] | fmt[15] << 8;
            fseek(f, size - 16 + (size & 1), SEEK_CUR);
        }
        else if (!memcmp(chunk, "data", 4))
            return size;
        else
            fseek(f, size + (size & 1), SEEK_CUR);
    }
    return -1;
}

/* Opens a file by its Windows path, as the DLL did: backslashes are taken as slashes. */
static FILE *open_path(const char *path, const char *mode)
{
    char name[4096];
    snprintf(name, sizeof(name), "%s", path);
    for (char *c = name; *c; c++)
        if (*c == '\\')
            *c = '/';
    return fopen(name, mode);
}

int WavetoMp3(const char *inPath, const char *outPath, _stConvertRequst *pReq)
{
    FILE *in = open_path(inPath, "rb");
    if (!in)
        return -1;
    int channels = 0, rate = 0, bits = 0;
    long size = read_wav(in, &channels, &rate, &bits);
    if (size < 0 || bits != 16 || channels < 1 || channels > 2)
    {
        fclose(in);
        return -2;
    }
    FILE *out = open_path(outPath, "wb");
    if (!out)
    {
        fclose(in);
        return -1;
    }
    lame_global_flags *gf = lame_init();
    lame_set_in_samplerate(gf, rate);
    lame_set_num_channels(gf, 2);
    lame_set_out_samplerate(gf, pReq->out_samplerate);
    lame_set_mode(gf, pReq->num_channels == 1 ? MONO : JOINT_STEREO);
    lame_set_VBR(gf, vbr_off);
    lame_set_brate(gf, 64);
    lame_set_bWriteVbrTag(gf, 0);
    lame_init_params(gf);

    enum { FRAMES = 4096 };
    short pcm[FRAMES * 2], left[FRAMES], right[FRAMES];
    unsigned char mp3[FRAMES * 5 / 4 + 7200];
    long frames = size / (2 * channels);
    while (frames > 0)
    {
        int n = (int)fread(pcm, 2 * channels, frames < FRAMES ? frames : FRAMES, in);
        if (n <= 0)
            break;
        for (int i = 0; i < n; i++)
        {
            left[i] = pcm[i * channels];
            right[i] = pcm[i * channels + channels - 1];
        }
        int m = lame_encode_buffer(gf, left, right, n, mp3, sizeof(mp3));
        fwrite(mp3, 1, m, out);
        frames -= n;
    }
    int m = lame_encode_flush(gf, mp3, sizeof(mp3));
    fwrite(mp3, 1, m, out);
    lame_close(gf);
    fclose(out);
    fclose(in);
    return 0;
}
