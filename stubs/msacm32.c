/* Stand-in for Windows' audio compression manager (msacm32.dll acm* calls), loaded by NAudio under
 * Mono through NAudio.dll.config. It does the conversions NAudio asks of it: PCM or IEEE float to
 * PCM with another rate (linear interpolation), channel count or sample size; MP3 to PCM, handed
 * to Debian's libmpg123; and G.711 A-law and IMA ADPCM recordings decoded to 16-bit PCM. The START
 * flag (first call, after a seek) resets decoder and resampler. */
#include <mpg123.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define MMSYSERR_INVALPARAM 11
#define ACMERR_NOTPOSSIBLE 512
#define ACM_STREAMOPENF_QUERY 0x1
#define ACM_STREAMSIZEF_DESTINATION 0x1
#define ACM_STREAMCONVERTF_START 0x10
#define ACMSTREAMHEADER_STATUSF_DONE 0x10000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x20000
#define TAG_PCM 1
#define TAG_FLOAT 3
#define TAG_ALAW 6
#define TAG_IMA 0x11
#define TAG_MP3 0x55
#define PENDING_MAX 65536

#pragma pack(push, 2)
typedef struct {
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct {
    uint32_t cbStruct, fdwStatus;
    uintptr_t dwUser;
    uint8_t *pbSrc;
    uint32_t cbSrcLength, cbSrcLengthUsed;
    uintptr_t dwSrcUser;
    uint8_t *pbDst;
    uint32_t cbDstLength, cbDstLengthUsed;
    uintptr_t dwDstUser;
} ACMSTREAMHEADER;

typedef struct {
    WAVEFORMATEX src, dst;
    mpg123_handle *mp3;
    /* MP3: decoded bytes that did not fit the last destination buffer. */
    uint8_t pending[PENDING_MAX];
    uint32_t pending_len;
    /* Resampler: position of the next output frame, in source frames after prev. */
    double pos;
    float prev[8];
    int have_prev;
} Stream;

static int pcm_like(const WAVEFORMATEX *f)
{
    return (f->wFormatTag == TAG_PCM && (f->wBitsPerSample == 8 || f->wBitsPerSample == 16 ||
            f->wBitsPerSample == 24 || f->wBitsPerSample == 32)) ||
           (f->wFormatTag == TAG_FLOAT && f->wBitsPerSample == 32);
}

/* Formats that are only decoded, to 16-bit PCM of the same rate and channels. */
static int decoded(const WAVEFORMATEX *f)
{
    return f->wFormatTag == TAG_MP3 || f->wFormatTag == TAG_ALAW ||
           (f->wFormatTag == TAG_IMA && f->nBlockAlign > 4 * f->nChannels);
}

static int supported(const WAVEFORMATEX *src, const WAVEFORMATEX *dst)
{
    if (dst->wFormatTag != TAG_PCM || (dst->wBitsPerSample != 8 && dst->wBitsPerSample != 16) ||
        dst->nChannels < 1 || dst->nChannels > 8 || src->nChannels < 1 || src->nChannels > 8)
        return 0;
    if (decoded(src))
        return dst->nSamplesPerSec == src->nSamplesPerSec && dst->nChannels == src->nChannels &&
               dst->wBitsPerSample == 16;
    return pcm_like(src) && src->nSamplesPerSec > 0 && dst->nSamplesPerSec > 0;
}

int acmFormatSuggest(void *driver, const WAVEFORMATEX *src, WAVEFORMATEX *dst, uint32_t size, uint32_t flags)
{
    (void)driver; (void)flags;
    if (!src || !dst || size < sizeof(WAVEFORMATEX))
        return MMSYSERR_INVALPARAM;
    if (!decoded(src) && !pcm_like(src))
        return ACMERR_NOTPOSSIBLE;
    dst->wFormatTag = TAG_PCM;
    dst->nChannels = src->nChannels;
    dst->nSamplesPerSec = src->nSamplesPerSec;
    dst->wBitsPerSample = 16;
    dst->nBlockAlign = 2 * src->nChannels;
    dst->nAvgBytesPerSec = dst->nBlockAlign * dst->nSamplesPerSec;
    dst->cbSize = 0;
    return MMSYSERR_NOERROR;
}

static int mp3_start(Stream *s)
{
    int err;
    if (s->mp3) {
        mpg123_close(s->mp3);
    } else {
        mpg123_init();
        s->mp3 = mpg123_new(NULL, &err);
        if (!s->mp3)
            return -1;
        mpg123_param(s->mp3, MPG123_ADD_FLAGS, MPG123_QUIET, 0);
        mpg123_format_none(s->mp3);
        mpg123_format(s->mp3, s->src.nSamplesPerSec, s->src.nChannels == 1 ? MPG123_MONO : MPG123_STEREO, MPG123_ENC_SIGNED_16);
    }
    s->pending_len = 0;
    return mpg123_open_feed(s->mp3) == MPG123_OK ? 0 : -1;
}

int acmStreamOpen(Stream **ph, void *driver, const WAVEFORMATEX *src, const WAVEFORMATEX *dst, void *filter,
                  uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    (void)driver; (void)filter; (void)callback; (void)instance;
    if (!src || !dst)
        return MMSYSERR_INVALPARAM;
    if (!supported(src, dst))
        return ACMERR_NOTPOSSIBLE;
    if (flags & ACM_STREAMOPENF_QUERY)
        return MMSYSERR_NOERROR;
    if (!ph)
        return MMSYSERR_INVALPARAM;
    Stream *s = calloc(1, sizeof(Stream));
    if (!s)
        return MMSYSERR_NOMEM;
    s->src = *src;
    s->dst = *dst;
    if (src->wFormatTag == TAG_MP3 && mp3_start(s) != 0) {
        free(s);
        return ACMERR_NOTPOSSIBLE;
    }
    *ph = s;
    return MMSYSERR_NOERROR;
}

int acmStreamClose(Stream *s, uint32_t flags)
{
    (void)flags;
    if (!s)
        return MMSYSERR_INVALHANDLE;
    if (s->mp3)
        mpg123_delete(s->mp3);
    free(s);
    return MMSYSERR_NOERROR;
}

/* A block holds each channel's first sample and step index, then 4-bit codes. */
static uint32_t ima_samples_per_block(const WAVEFORMATEX *f)
{
    return (f->nBlockAlign - 4 * f->nChannels) * 2 / f->nChannels + 1;
}

/* Sizes are overestimated: NAudio sizes its buffers once from the answer. */
int acmStreamSize(Stream *s, uint32_t in, uint32_t *out, uint32_t flags)
{
    if (!s || !out)
        return MMSYSERR_INVALPARAM;
    if (s->src.wFormatTag == TAG_ALAW) {
        *out = (flags & ACM_STREAMSIZEF_DESTINATION) ? in / 2 : in * 2;
        return MMSYSERR_NOERROR;
    }
    if (s->src.wFormatTag == TAG_IMA) {
        uint32_t block = s->src.nBlockAlign, pcm = ima_samples_per_block(&s->src) * s->dst.nBlockAlign;
        *out = (flags & ACM_STREAMSIZEF_DESTINATION) ? in / pcm * block : (in + block - 1) / block * pcm;
        return MMSYSERR_NOERROR;
    }
    if (s->src.wFormatTag == TAG_MP3) {
        /* A frame holds at most 1152 samples; room for a few frames decoded at once. */
        *out = (flags & ACM_STREAMSIZEF_DESTINATION) ? in : 4 * 1152 * s->dst.nBlockAlign;
        return MMSYSERR_NOERROR;
    }
    double ratio = (double)s->dst.nSamplesPerSec / s->src.nSamplesPerSec;
    if (flags & ACM_STREAMSIZEF_DESTINATION)
        *out = (uint32_t)((in / s->dst.nBlockAlign) / ratio) * s->src.nBlockAlign;
    else
        *out = ((uint32_t)((in / s->src.nBlockAlign) * ratio) + 4) * s->dst.nBlockAlign;
    return MMSYSERR_NOERROR;
}

int acmStreamPrepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    (void)flags;
    if (!s || !h)
        return MMSYSERR_INVALPARAM;
    h->fdwStatus |= ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamUnprepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    (void)flags;
    if (!s || !h)
        return MMSYSERR_INVALPARAM;
    h->fdwStatus &= ~ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamReset(Stream *s, uint32_t flags)
{
    (void)flags;
    return s ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE;
}

static float read_sample(const WAVEFORMATEX *f, const uint8_t *p)
{
    if (f->wFormatTag == TAG_FLOAT) {
        float v;
        memcpy(&v, p, 4);
        return v;
    }
    switch (f->wBitsPerSample) {
    case 8: return (p[0] - 128) / 128.0f;
    case 16: return (int16_t)(p[0] | p[1] << 8) / 32768.0f;
    case 24: return (int32_t)((uint32_t)p[0] << 8 | (uint32_t)p[1] << 16 | (uint32_t)p[2] << 24) / 2147483648.0f;
    default: return (int32_t)((uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24) / 2147483648.0f;
    }
}

static void write_sample(const WAVEFORMATEX *f, uint8_t *p, float v)
{
    if (v > 1.0f) v = 1.0f;
    if (v < -1.0f) v = -1.0f;
    if (f->wBitsPerSample == 8) {
        p[0] = (uint8_t)(v * 127.0f + 128.0f);
    } else {
        int16_t x = (int16_t)(v * 32767.0f);
        p[0] = (uint8_t)x;
        p[1] = (uint8_t)(x >> 8);
    }
}

/* One source frame mapped onto the destination channels: equal counts copy, mono is spread,
 * anything else goes to the average of all source channels. */
static void read_frame(const Stream *s, const uint8_t *p, float *out)
{
    int sc = s->src.nChannels, dc = s->dst.nChannels, bytes = s->src.wBitsPerSample / 8;
    float sum = 0;
    for (int c = 0; c < sc; c++)
        sum += read_sample(&s->src, p + c * bytes);
    for (int c = 0; c < dc; c++)
        out[c] = sc == dc ? read_sample(&s->src, p + c * bytes) : sum / sc;
}

/* Converts all whole source frames; the next output frame's position carries over to the next call. */
static void convert_pcm(Stream *s, ACMSTREAMHEADER *h)
{
    uint32_t frames = h->cbSrcLength / s->src.nBlockAlign, out = 0, cap = h->cbDstLength / s->dst.nBlockAlign;
    double step = (double)s->src.nSamplesPerSec / s->dst.nSamplesPerSec;
    int dc = s->dst.nChannels, bytes = s->dst.wBitsPerSample / 8;
    float a[8], b[8];
    if (frames == 0) {
        h->cbSrcLengthUsed = 0;
        h->cbDstLengthUsed = 0;
        return;
    }
    if (!s->have_prev) {
        read_frame(s, h->pbSrc, s->prev);
        s->have_prev = 1;
        s->pos = 1.0;
    }
    /* Source frame i (1-based) is at position i; prev is at position 0. */
    while (s->pos <= frames && out < cap) {
        int i = (int)s->pos;
        double t = s->pos - i;
        if (i == 0)
            memcpy(a, s->prev, sizeof(a));
        else
            read_frame(s, h->pbSrc + (i - 1) * s->src.nBlockAlign, a);
        if (t > 0)
            read_frame(s, h->pbSrc + i * s->src.nBlockAlign, b);
        for (int c = 0; c < dc; c++)
            write_sample(&s->dst, h->pbDst + out * s->dst.nBlockAlign + c * bytes, t > 0 ? a[c] + (float)t * (b[c] - a[c]) : a[c]);
        out++;
        s->pos += step;
    }
    read_frame(s, h->pbSrc + (frames - 1) * s->src.nBlockAlign, s->prev);
    s->pos -= frames;
    h->cbSrcLengthUsed = frames * s->src.nBlockAlign;
    h->cbDstLengthUsed = out * s->dst.nBlockAlign;
}

/* The whole frame is taken; what does not fit the destination waits for the next call. */
static void convert_mp3(Stream *s, ACMSTREAMHEADER *h)
{
    size_t done;
    int r;
    mpg123_feed(s->mp3, h->pbSrc, h->cbSrcLength);
    do {
        r = mpg123_read(s->mp3, s->pending + s->pending_len, PENDING_MAX - s->pending_len, &done);
        s->pending_len += done;
    } while ((r == MPG123_OK || r == MPG123_NEW_FORMAT) && s->pending_len < PENDING_MAX);
    uint32_t n = s->pending_len < h->cbDstLength ? s->pending_len : h->cbDstLength;
    memcpy(h->pbDst, s->pending, n);
    memmove(s->pending, s->pending + n, s->pending_len - n);
    s->pending_len -= n;
    h->cbSrcLengthUsed = h->cbSrcLength;
    h->cbDstLengthUsed = n;
}

/* G.711 A-law: every other bit inverted, then the sign, a 3-bit segment that sets the shift and 4
 * bits of mantissa, expanded to the middle of its step. */
static int16_t alaw(uint8_t a)
{
    a ^= 0x55;
    int seg = (a >> 4) & 7, t = ((a & 15) << 4) + (seg == 0 ? 8 : 0x108);
    if (seg > 1)
        t <<= seg - 1;
    return (int16_t)(a & 0x80 ? t : -t);
}

static void convert_alaw(ACMSTREAMHEADER *h)
{
    uint32_t n = h->cbSrcLength < h->cbDstLength / 2 ? h->cbSrcLength : h->cbDstLength / 2;
    for (uint32_t i = 0; i < n; i++) {
        int16_t v = alaw(h->pbSrc[i]);
        memcpy(h->pbDst + 2 * i, &v, 2);
    }
    h->cbSrcLengthUsed = n;
    h->cbDstLengthUsed = 2 * n;
}

static const int16_t ima_step[89] = {
    7, 8, 9, 10, 11, 12, 13, 14, 16, 17, 19, 21, 23, 25, 28, 31, 34, 37, 41, 45, 50, 55, 60, 66, 73, 80,
    88, 97, 107, 118, 130, 143, 157, 173, 190, 209, 230, 253, 279, 307, 337, 371, 408, 449, 494, 544,
    598, 658, 724, 796, 876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066, 2272, 2499, 2749,
    3024, 3327, 3660, 4026, 4428, 4871, 5358, 5894, 6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635,
    13899, 15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767 };
static const int ima_index[8] = { -1, -1, -1, -1, 2, 4, 6, 8 };

/* Whole blocks only. After the headers, 4-byte groups of 8 codes, low nibble first, take turns by
 * channel; each code moves the channel's predictor by a step that its index chooses. */
static void convert_ima(Stream *s, ACMSTREAMHEADER *h)
{
    uint32_t ch = s->src.nChannels, spb = ima_samples_per_block(&s->src), frame = s->dst.nBlockAlign;
    uint32_t blocks = h->cbSrcLength / s->src.nBlockAlign;
    if (blocks > h->cbDstLength / (spb * frame))
        blocks = h->cbDstLength / (spb * frame);
    for (uint32_t b = 0; b < blocks; b++) {
        const uint8_t *p = h->pbSrc + b * s->src.nBlockAlign;
        uint8_t *out = h->pbDst + b * spb * frame;
        for (uint32_t c = 0; c < ch; c++) {
            int pred = (int16_t)(p[4 * c] | p[4 * c + 1] << 8), index = p[4 * c + 2] > 88 ? 88 : p[4 * c + 2];
            for (uint32_t i = 0; i < spb; i++) {
                if (i > 0) {
                    uint32_t k = i - 1;
                    int code = p[4 * ch * (1 + k / 8) + 4 * c + k % 8 / 2] >> (k % 2 * 4) & 15;
                    int step = ima_step[index], delta = step >> 3;
                    if (code & 4) delta += step;
                    if (code & 2) delta += step >> 1;
                    if (code & 1) delta += step >> 2;
                    pred += code & 8 ? -delta : delta;
                    pred = pred > 32767 ? 32767 : (pred < -32768 ? -32768 : pred);
                    index += ima_index[code & 7];
                    index = index > 88 ? 88 : (index < 0 ? 0 : index);
                }
                int16_t v = (int16_t)pred;
                memcpy(out + i * frame + 2 * c, &v, 2);
            }
        }
    }
    h->cbSrcLengthUsed = blocks * s->src.nBlockAlign;
    h->cbDstLengthUsed = blocks * spb * frame;
}

int acmStreamConvert(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    if (!s || !h)
        return MMSYSERR_INVALPARAM;
    if (flags & ACM_STREAMCONVERTF_START) {
        s->have_prev = 0;
        if (s->mp3 && mp3_start(s) != 0)
            return ACMERR_NOTPOSSIBLE;
    }
    if (s->mp3)
        convert_mp3(s, h);
    else if (s->src.wFormatTag == TAG_ALAW)
        convert_alaw(h);
    else if (s->src.wFormatTag == TAG_IMA)
        convert_ima(s, h);
    else
        convert_pcm(s, h);
    h->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}
