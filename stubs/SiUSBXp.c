/*
 * Stand-in for the USB driver library SiUSBXp and for the sampling scope behind it, for running
 * CYSABEX where neither can be had. It is not the real driver: built with gcc as libSiUSBXp.so
 * beside CYSABEX.exe, it takes the place of SiUSBXp.dll (Mono maps the DllImport to it) and
 * simulates one device (none when SIUSBXP_DEVICES=0) that answers the program's 8-byte packets.
 *
 * The simulated inputs: CH1 a 10 MHz sine of 1000 mVpp, CH2 a 10 MHz sine of 500 mVpp (the
 * environment's SIUSBXP_CH1_MVPP and SIUSBXP_CH2_MVPP, read at each frame, change them), and both
 * trigger inputs the same 10 MHz sine of 1000 mVpp, all in phase. The ADC gives 2 counts per mV at
 * gain code 2 and 6 at gain code 1, with 2048 at 0 V. The sampler is started through a
 * 5100 ps trigger insertion delay and sees the inputs through their delay lines (CH1 6180 ps, CH2
 * 6000 ps), the delays that the program assumes by default.
 */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define SI_SUCCESS 0
#define STATUS_INVALID_HANDLE 1
#define STATUS_READ_SHORT 2
#define STATUS_DEVICE_NOT_FOUND 0xFF

#define ACK 0x06
#define NACK 0x15
#define NO_TRIGGER 6666
#define DEVICE_HANDLE ((void *)0x5C0)
#define QUEUE_SIZE 65536

#define SIGNAL_HZ 10e6
#define CH1_MVPP 1000.0
#define CH2_MVPP 500.0
#define TRIGGER_AMPLITUDE_MV 500.0
#define TRIGGER_INSERTION_PS 5100
#define LINEARITY_POINTS 8000

static const char *description = "USB sampler ds8gaa (stand-in)";

static int opened;
static unsigned char packet[8];
static int packetLength;
static unsigned char queue[QUEUE_SIZE];
static int queued;

/* What the device keeps of its commands. Index 1 and 2 are CH1 and CH2. */
static int triggerCount = 2048;
static int triggerCode = 1;
static int hysteresis[3];
static int triggerDelay;
static int gainCode[3] = {0, 2, 2};
static int offsetPs[3];
static int resolutionPs = 1;
static const int inputDelayPs[3] = {0, 6180, 6000};

/* Calibration words for the addresses 0xA400..0xA43F. */
static int calibration[0x40] = {
    [0x00] = 0, [0x01] = 0, [0x02] = 0, [0x03] = 0,
    [0x04] = 10000, [0x05] = 10000, [0x06] = 10000, [0x07] = 10000,
    [0x08] = 10000,
    [0x3D] = 2, [0x3E] = 20,
};

static int device_count(void)
{
    const char *devices = getenv("SIUSBXP_DEVICES");
    return devices != NULL && strcmp(devices, "0") == 0 ? 0 : 1;
}

static int valid(void *handle)
{
    return opened && handle == DEVICE_HANDLE;
}

static void answer(int value)
{
    if (queued < QUEUE_SIZE)
        queue[queued++] = (unsigned char)value;
}

static void answer_word(int value)
{
    answer((value >> 8) & 0xFF);
    answer(value & 0xFF);
}

static void answer_ack(int command)
{
    answer(ACK);
    answer(command);
    answer(0);
}

/* The peak amplitude of a channel's input: half the mVpp that the environment sets, or the default. */
static double input_amplitude(const char *name, double mvpp)
{
    const char *setting = getenv(name);
    return (setting != NULL && *setting != '\0' ? atof(setting) : mvpp) / 2.0;
}

static double input_mv(double amplitude, double phase, double ps)
{
    return amplitude * sin(phase + 2.0 * M_PI * SIGNAL_HZ * ps * 1e-12);
}

/* Samples k = 0..count-1 at offset + k * resolution ps after the trigger has reached the sampler,
 * or NO_TRIGGER when the level lies outside the trigger input's swing. */
static void send_samples(int count, int channel)
{
    double level = (triggerCount - 2048) / 2.0;
    if (fabs(level) > TRIGGER_AMPLITUDE_MV) {
        answer_word(NO_TRIGGER);
        return;
    }
    double phase = asin(level / TRIGGER_AMPLITUDE_MV);
    if (triggerCode == 2 || triggerCode == 22)
        phase = M_PI - phase;
    double amplitude = channel == 2 ? input_amplitude("SIUSBXP_CH2_MVPP", CH2_MVPP)
                                    : input_amplitude("SIUSBXP_CH1_MVPP", CH1_MVPP);
    int countsPerMv = gainCode[channel] == 1 ? 6 : 2;
    for (int k = 0; k < count; k++) {
        double ps = offsetPs[channel] + (double)k * resolutionPs + TRIGGER_INSERTION_PS - inputDelayPs[channel];
        long counts = lround(2048 + input_mv(amplitude, phase, ps) * countsPerMv);
        answer_word(counts < 0 ? 0 : counts > 4095 ? 4095 : (int)counts);
    }
}

/* One signed error byte per point: 0, +1, 0, -1 in turn, and every 1000th point a larger one. */
static void send_linearity_errors(void)
{
    static const int small[4] = {0, 1, 0, -1};
    for (int i = 0; i < LINEARITY_POINTS; i++) {
        int error = small[i % 4];
        if (i % 1000 == 999)
            error = (i / 1000) % 2 == 0 ? 2 + i / 1000 : -(2 + i / 1000);
        answer(error & 0xFF);
    }
}

static void execute(const unsigned char *p)
{
    int command = p[1];
    int data[6] = {0, p[2], p[3], p[4], p[5], p[6]};
    int checksum = command;
    for (int i = 1; i <= 5; i++)
        checksum += data[i];
    if (p[0] != 4 || checksum % 256 != p[7]) {
        answer(NACK);
        return;
    }
    int word = (data[1] << 8) | data[2];
    int longword = (data[1] << 24) | (data[2] << 16) | (data[3] << 8) | data[4];
    switch (command) {
    case 8:
        triggerCount = word;
        triggerCode = data[3];
        hysteresis[1] = data[4];
        hysteresis[2] = data[5];
        answer_ack(command);
        break;
    case 27:
        triggerDelay = word;
        answer_ack(command);
        break;
    case 9:
        gainCode[1] = data[1];
        gainCode[2] = data[2];
        answer_ack(command);
        break;
    case 30:
    case 35:
        offsetPs[command == 30 ? 1 : 2] = longword;
        answer_ack(command);
        break;
    case 31:
        resolutionPs = longword;
        answer_ack(command);
        break;
    case 32:
        send_samples(word, data[5] == 2 ? 2 : 1);
        break;
    case 33:
        if (word >= 0xA400 && word <= 0xA43F)
            answer_word(calibration[word - 0xA400]);
        else
            answer(NACK);
        break;
    case 34:
        if (word >= 0xA400 && word <= 0xA43F)
            calibration[word - 0xA400] = (data[3] << 8) | data[4];
        break;
    case 29:
        answer_ack(command);
        send_linearity_errors();
        break;
    default:
        answer(NACK);
    }
}

int SI_GetNumDevices(int *numDevices)
{
    *numDevices = device_count();
    return SI_SUCCESS;
}

int SI_GetProductString(int device, char *text, int flags)
{
    (void)flags;
    if (device < 0 || device >= device_count())
        return STATUS_DEVICE_NOT_FOUND;
    strcpy(text, description);
    return SI_SUCCESS;
}

int SI_Open(int device, void **handle)
{
    if (device < 0 || device >= device_count())
        return STATUS_DEVICE_NOT_FOUND;
    opened = 1;
    *handle = DEVICE_HANDLE;
    return SI_SUCCESS;
}

int SI_Close(void *handle)
{
    if (!valid(handle))
        return STATUS_INVALID_HANDLE;
    opened = 0;
    queued = 0;
    packetLength = 0;
    return SI_SUCCESS;
}

int SI_SetTimeouts(int readTimeout, int writeTimeout)
{
    (void)readTimeout;
    (void)writeTimeout;
    return SI_SUCCESS;
}

int SI_SetBaudRate(void *handle, int baudRate)
{
    (void)baudRate;
    return valid(handle) ? SI_SUCCESS : STATUS_INVALID_HANDLE;
}

int SI_Write(void *handle, const unsigned char *buffer, int bytesToWrite, int *bytesWritten, void *overlapped)
{
    (void)overlapped;
    *bytesWritten = 0;
    if (!valid(handle))
        return STATUS_INVALID_HANDLE;
    for (int i = 0; i < bytesToWrite; i++) {
        packet[packetLength++] = buffer[i];
        if (packetLength == 8) {
            execute(packet);
            packetLength = 0;
        }
    }
    *bytesWritten = bytesToWrite;
    return SI_SUCCESS;
}

int SI_Read(void *handle, unsigned char *buffer, int bytesToRead, int *bytesRead, void *overlapped)
{
    (void)overlapped;
    *bytesRead = 0;
    if (!valid(handle))
        return STATUS_INVALID_HANDLE;
    int n = bytesToRead < queued ? bytesToRead : queued;
    memcpy(buffer, queue, n);
    memmove(queue, queue + n, queued - n);
    queued -= n;
    *bytesRead = n;
    return n < bytesToRead ? STATUS_READ_SHORT : SI_SUCCESS;
}

int SI_FlushBuffers(void *handle, unsigned char flushTransmit, unsigned char flushReceive)
{
    if (!valid(handle))
        return STATUS_INVALID_HANDLE;
    if (flushTransmit)
        packetLength = 0;
    if (flushReceive)
        queued = 0;
    return SI_SUCCESS;
}

int SI_CheckRXQueue(void *handle, int *numBytesInQueue, int *queueStatus)
{
    if (!valid(handle))
        return STATUS_INVALID_HANDLE;
    *numBytesInQueue = queued;
    *queueStatus = queued > 0 ? 2 : 0;
    return SI_SUCCESS;
}
