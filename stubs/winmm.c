/* Stand-in for the sound card (Windows' winmm.dll waveOut* calls), loaded by NAudio under Mono
 * through NAudio.dll.config. Each device has a thread that takes the queued buffers in order and
 * "plays" them in real time: a buffer is marked done (WHDR_INQUEUE cleared, WHDR_DONE set) when
 * its turn comes, then the thread waits for its duration, held back while paused. The sound
 * itself is discarded; the position counts the bytes played. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define MMSYSERR_INVALPARAM 11
#define WAVERR_STILLPLAYING 33
#define WAVERR_UNPREPARED 34
#define WHDR_DONE 0x1
#define WHDR_PREPARED 0x2
#define WHDR_INQUEUE 0x10
#define TIME_BYTES 4
#define QUEUE_MAX 64

typedef struct {
    char *lpData;
    uint32_t dwBufferLength, dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags, dwLoops;
    void *lpNext;
    uintptr_t reserved;
} WAVEHDR;

#pragma pack(push, 2)
typedef struct {
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct {
    uint32_t wType, cb;
} MMTIME;

typedef struct {
    pthread_mutex_t lock;
    pthread_cond_t wake;
    pthread_t thread;
    WAVEHDR *queue[QUEUE_MAX];
    int head, count, paused, closing;
    uint32_t bytes_per_sec, volume;
    uint64_t played, resets;
} Device;

/* Waits for the duration of len bytes, in slices, while not paused, reset or closed. */
static void play_for(Device *d, uint32_t len, uint64_t generation)
{
    double left = (double)len / d->bytes_per_sec;
    while (left > 0 && !d->closing && d->resets == generation) {
        struct timespec ts;
        double slice = left < 0.02 ? left : 0.02;
        if (d->paused) {
            pthread_cond_wait(&d->wake, &d->lock);
            continue;
        }
        clock_gettime(CLOCK_REALTIME, &ts);
        ts.tv_nsec += (long)(slice * 1e9);
        if (ts.tv_nsec >= 1000000000L) {
            ts.tv_sec++;
            ts.tv_nsec -= 1000000000L;
        }
        pthread_cond_timedwait(&d->wake, &d->lock, &ts);
        left -= slice;
    }
}

static void *device_thread(void *arg)
{
    Device *d = arg;
    pthread_mutex_lock(&d->lock);
    while (!d->closing) {
        if (d->count == 0 || d->paused) {
            pthread_cond_wait(&d->wake, &d->lock);
            continue;
        }
        WAVEHDR *h = d->queue[d->head];
        uint32_t len = h->dwBufferLength;
        d->head = (d->head + 1) % QUEUE_MAX;
        d->count--;
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        uint64_t generation = d->resets;
        play_for(d, len, generation);
        if (!d->closing && d->resets == generation)
            d->played += len;
    }
    pthread_mutex_unlock(&d->lock);
    return NULL;
}

int waveOutGetNumDevs(void)
{
    return 1;
}

int waveOutOpen(Device **ph, uintptr_t device, const WAVEFORMATEX *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    (void)device; (void)callback; (void)instance; (void)flags;
    if (!ph || !fmt || fmt->nAvgBytesPerSec == 0)
        return MMSYSERR_INVALPARAM;
    Device *d = calloc(1, sizeof(Device));
    if (!d)
        return MMSYSERR_NOMEM;
    pthread_mutex_init(&d->lock, NULL);
    pthread_cond_init(&d->wake, NULL);
    d->bytes_per_sec = fmt->nAvgBytesPerSec;
    d->volume = 0xFFFFFFFF;
    pthread_create(&d->thread, NULL, device_thread, d);
    *ph = d;
    return MMSYSERR_NOERROR;
}

int waveOutPrepareHeader(Device *d, WAVEHDR *h, uint32_t size)
{
    (void)size;
    if (!d || !h)
        return MMSYSERR_INVALPARAM;
    h->dwFlags |= WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

int waveOutUnprepareHeader(Device *d, WAVEHDR *h, uint32_t size)
{
    (void)size;
    if (!d || !h)
        return MMSYSERR_INVALPARAM;
    if (h->dwFlags & WHDR_INQUEUE)
        return WAVERR_STILLPLAYING;
    h->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

int waveOutWrite(Device *d, WAVEHDR *h, uint32_t size)
{
    (void)size;
    if (!d || !h)
        return MMSYSERR_INVALPARAM;
    if (!(h->dwFlags & WHDR_PREPARED))
        return WAVERR_UNPREPARED;
    pthread_mutex_lock(&d->lock);
    if (d->count == QUEUE_MAX) {
        pthread_mutex_unlock(&d->lock);
        return MMSYSERR_NOMEM;
    }
    h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    d->queue[(d->head + d->count) % QUEUE_MAX] = h;
    d->count++;
    pthread_cond_broadcast(&d->wake);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

static int set_paused(Device *d, int paused)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    d->paused = paused;
    pthread_cond_broadcast(&d->wake);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

int waveOutPause(Device *d)
{
    return set_paused(d, 1);
}

int waveOutRestart(Device *d)
{
    return set_paused(d, 0);
}

/* Returns every queued buffer as done and sets the position back to zero. */
int waveOutReset(Device *d)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    while (d->count > 0) {
        WAVEHDR *h = d->queue[d->head];
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        d->head = (d->head + 1) % QUEUE_MAX;
        d->count--;
    }
    d->played = 0;
    d->resets++;
    d->paused = 0;
    pthread_cond_broadcast(&d->wake);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

int waveOutClose(Device *d)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    if (d->count > 0) {
        pthread_mutex_unlock(&d->lock);
        return WAVERR_STILLPLAYING;
    }
    d->closing = 1;
    pthread_cond_broadcast(&d->wake);
    pthread_mutex_unlock(&d->lock);
    pthread_join(d->thread, NULL);
    pthread_cond_destroy(&d->wake);
    pthread_mutex_destroy(&d->lock);
    free(d);
    return MMSYSERR_NOERROR;
}

int waveOutGetPosition(Device *d, MMTIME *t, uint32_t size)
{
    (void)size;
    if (!d || !t)
        return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&d->lock);
    t->wType = TIME_BYTES;
    t->cb = (uint32_t)d->played;
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

int waveOutSetVolume(Device *d, uint32_t volume)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    d->volume = volume;
    return MMSYSERR_NOERROR;
}

int waveOutGetVolume(Device *d, uint32_t *volume)
{
    if (!d || !volume)
        return MMSYSERR_INVALPARAM;
    *volume = d->volume;
    return MMSYSERR_NOERROR;
}
