/*
 * Process-wide state for the scope and the low-level exchange with the device. A command goes out
 * through sendk, which flushes both USB buffers, has CommSendString build and write one framed
 * packet, polls the receive queue until enough bytes arrive or time runs out, then reads the
 * answer and checks its first byte. Every field is static, so a value set by one form, timer tick
 * or test stays visible to the next until something overwrites it.
 */
using System;

namespace CYSABEX
{
    /// <summary>
    /// State shared by the FormMain files, and the packet helpers that talk to the device through
    /// FormMain's static handle.
    /// </summary>
    public static class Module1
    {
        /// <summary>
        /// Tests compare this against values such as "scope" and "pause" to follow the acquisition
        /// state.
        /// </summary>
        public static string istate = "";
        public static string istatePrevious = "";
        public static string mylastscopemode = "";

        public static bool scopewasruning;
        public static bool slowscope;
        public static bool needpicrefresh;
        public static bool commError;
        public static bool initialized2;
        public static bool calinit;
        public static bool ch1sampled;
        public static bool ch2sampled;
        public static bool slider1update;
        public static bool offsetlcalibrated;
        public static bool gainlcalibrated1;
        public static bool gainlcalibrated2;
        public static bool gainhcalibrated1;
        public static bool gainhcalibrated2;
        public static bool horscalecalibrated;

        public static int Dummy1;
        public static int Dummy2;
        public static int BytesToRead;
        public static int BytesRead;
        public static int PrevTotalBytesRead;
        public static int adcdata;
        public static int CH1pos;
        public static int CH2pos;
        public static int ampgainch1;
        public static int ampgainch2;
        public static int fsadccounts;
        public static int sch1adc12fs;
        public static int sch2adc12fs;
        public static int ch1ofsetp;
        public static int ch2ofsetp;
        public static int trezps;
        public static int timebaserezps;
        public static int timebaseoffsetpsch1;
        public static int timebaseoffsetpsch2;
        public static int nsamples;
        public static int n;
        public static int trigpos;
        public static int cursorselect;
        public static int intCRactive;
        public static int intCR1Vpos;
        public static int intCR2Vpos;
        public static int intCR1Hpos;
        public static int intCR2Hpos;
        public static int intOldCRx1;
        public static int intOldCRx2;
        public static int intOldCRy1;
        public static int intOldCRy2;
        public static int intDScale;
        public static int intPICLeftoffset;
        public static int intPICTopoffset;
        public static int L;
        public static int t;
        public static int deltacr;
        public static int deltavpp1;
        public static int deltavpp2;
        public static int minvpp1;
        public static int maxvpp1;
        public static int minvpp2;
        public static int maxvpp2;
        public static int deltaf1;
        public static int deltaf2;
        public static int deltatr1;
        public static int deltatr2;
        public static int oldm;
        public static int slidervalue1;
        public static int offsetcountsch1;
        public static int offsetcountsch2;
        public static int hofpixels1;
        public static int hofpixels2;
        public static int pretrigerps;
        public static int ch1pretrigps;
        public static int ch2pretrigps;
        public static int calerorcount;
        public static int calerormaxps;
        /// <summary>
        /// Yellow, 255,255,0, kept as an OLE colour integer rather than as a Color.
        /// </summary>
        public static int colorch1 = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 0));

        // Full scale of the designer's 0.2V/div default, so the positions can be placed before
        // the first volts/div update.
        public static float fsadcinmv1 = 3200f;
        public static float fsadcinmv2 = 3200f;
        public static float adc12scalech1;
        public static float adc12scalech2;
        public static float horscaledis;
        public static float tempxch1;
        public static float mvy;
        public static float sch1g2a10;
        public static float sch1g2a2;
        public static float ch1r8voffset;
        public static float ch1r1p3voffs;
        public static double sampfrequency;

        /// <summary>
        /// Six slots, but CommSendString reads only indexes 1 to 5, so index 0 never reaches the
        /// packet.
        /// </summary>
        public static int[] CmdData = new int[6];
        public static byte[] Buffer = new byte[1500];
        /// <summary>
        /// The tests read indexes 1 to 640 of this as one on-screen frame.
        /// </summary>
        public static int[] bufferch1 = new int[1024];
        public static int[] bufferch2 = new int[1024];
        public static int[] m = new int[1024];
        public static int[] mCH2 = new int[1024];

        /// <summary>
        /// Splits value into its four bytes, most significant first.
        /// </summary>
        public static void ltotx33(int value, ref int b3, ref int b2, ref int b1, ref int b0)
        {
            // The shifts are arithmetic, but each mask keeps the result in 0..255; 0x01020304
            // gives 1, 2, 3, 4, and -1 gives 255 for all four.
            b3 = (value >> 24) & 0xFF;
            b2 = (value >> 16) & 0xFF;
            b1 = (value >> 8) & 0xFF;
            b0 = value & 0xFF;
        }

        /// <summary>
        /// Sends one 8-byte packet: 4, the command, CmdData[1..5] and the checksum, which is the
        /// payload sum plus the command, mod 256.
        /// </summary>
        public static int CommSendString(int command, int[] data)
        {
            byte[] packet = new byte[8];
            int written = 0;
            // Fixed lead byte; bytes 2 to 6 carry data[1] to data[5].
            packet[0] = 4;
            packet[1] = (byte)command;
            // Starts from the int command; after mod 256 this matches summing its low byte for any
            // non-negative command.
            int chksum = command;
            for (int i = 1; i <= 5; i++)
            {
                // Each value is cut to its low byte and the cut byte is summed; with command 65
                // and data 1..5 the sum is 80, so packet[7] is 80.
                packet[i + 1] = (byte)data[i];
                chksum += packet[i + 1];
            }
            packet[7] = (byte)(chksum % 256);
            // Returns the SI_Write status, 0 on success; the count of bytes written is discarded.
            return USBXpress.SI_Write(FormMain.DS800_usbhandle, packet, 8, ref written, 0);
        }

        /// <summary>
        /// Sends a command and waits up to timeoutMs for count answer bytes; count is set to the
        /// number read. True only when the answer starts with ACK; otherwise commError is set.
        /// </summary>
        public static bool sendk(int command, int[] data, ref int count, int timeoutMs, string name)
        {
            // At least one byte, so answer[0] can be read even when count is 0.
            byte[] answer = new byte[Math.Max(count, 1)];
            int queued = 0;
            int queueStatus = 0;
            int read = 0;
            // Both directions are flushed first so leftover bytes from an earlier exchange are not
            // taken as this answer.
            USBXpress.SI_FlushBuffers(FormMain.DS800_usbhandle, 1, 1);
            // If the write fails nothing is read, read stays 0, and the call reports no ACK.
            if (CommSendString(command, data) == 0)
            {
                DateTime deadline = DateTime.Now.AddMilliseconds(timeoutMs);
                // Stops polling when the queue check fails, when count bytes are queued, or at the
                // deadline; sleeping 1 ms keeps it from spinning.
                while (USBXpress.SI_CheckRXQueue(FormMain.DS800_usbhandle, ref queued, ref queueStatus) == 0
                    && queued < count && DateTime.Now < deadline)
                {
                    System.Threading.Thread.Sleep(1);
                }
                // Reads even after a timeout, so count may come back smaller than asked.
                USBXpress.SI_Read(FormMain.DS800_usbhandle, answer, count, ref read, 0);
            }
            count = read;
            // 0x06 is the ASCII ACK byte.
            if (read > 0 && answer[0] == 0x06)
            {
                return true;
            }
            // commError is only set here, never cleared, so it stays true after one failure until
            // other code resets it.
            commError = true;
            Console.Error.WriteLine("No ACK for" + name);
            return false;
        }
    }
}
