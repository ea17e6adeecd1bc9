// Stand-in for the hand and its USB dongle, for running galnera under Mono on Linux without one.
// It answers the serial protocol as src/Coms.cs speaks it, on one end of a
// socat pty pair whose other end is linked as the COM port. As an RF dongle the hand is always
// linked and answers every DATA packet; as a Bluetooth dongle it advertises while scanning, links
// on connect (status 03) and answers DATA packets only while linked.
// Usage: mono HandStandIn.exe <pty path> <rf|bt>. It ends when its standard input closes.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace HandStandIn
{
    internal static class Program
    {
        private const byte COMMAND = 0x25;
        private const byte DATA = 0x2A;

        private static readonly byte[] Address = { 0x02, 0x00, 0x00, 0x12, 0x34, 0x56 };
        private const byte AdvertType = 2;          // Medium, as the model number RP609

        // The hand's state: identity, settings blocks as last written, and what it is doing.
        private static string serial = "GH00012345";
        private static readonly string model = "RP609-01";
        private static readonly string firmware = "0000300012";
        private static readonly string hardware = "0203";
        // Block 1: mode 4, electrodes A threshold, grips 1/17/1/10, current 1, speeds 100/100,
        // feedback 0, thresholds 60/179/60/179, beep, vibrate (BBMainForm.UpdateControls.cs bUpdateControlsBlock1).
        private static byte[] block1 = { 4, 0, 1, 17, 1, 10, 1, 100, 100, 0, 60, 179, 60, 179, 1, 1 };
        // Block 2: switch-back 0, switch limit 1000, auto-grip off, signal 0, threshold 100, flags 0.
        private static byte[] block2 = { 0, 0x03, 0xE8, 0, 0, 100, 0 };
        // Block 3: dwell 50 and 350, dwell threshold and time 50, direction change 50, cocontraction
        // 128/128 and space 80.
        private static byte[] block3 = { 50, 0x01, 0x5E, 50, 50, 0x00, 0x32, 128, 128, 0x00, 0x50 };
        private static readonly byte myonik = 0;
        // Defaults reply: a first byte, then the three masks Coms checks all set.
        private static readonly byte[] defaults = { 0, 0x18, 0x3F, 0x07 };

        private static bool bluetooth;
        private static volatile bool scanning;
        private static volatile bool linked;
        private static volatile bool electrodes;
        private static volatile bool animation;

        private static FileStream port;
        private static readonly object sendLock = new object();
        private static readonly DateTime start = DateTime.Now;

        private static int Main(string[] args)
        {
            if (args.Length != 2 || (args[1] != "rf" && args[1] != "bt"))
            {
                Console.Error.WriteLine("usage: HandStandIn <pty path> <rf|bt>");
                return 2;
            }
            bluetooth = args[1] == "bt";
            linked = !bluetooth;
            port = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);

            new Thread(Receive) { IsBackground = true }.Start();
            new Thread(Stream) { IsBackground = true }.Start();

            while (Console.In.Read() != -1)
            {
            }
            return 0;
        }

        // Reads packets as Coms frames them: header, length (1-17), command and payload, checksum.
        private static void Receive()
        {
            byte[] packet = new byte[20];
            int count = 0;
            int b;
            using (FileStream input = new FileStream(port.Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            {
                while ((b = input.ReadByte()) != -1)
                {
                    if (count == 0 && b != COMMAND && b != DATA)
                        continue;
                    if (count == 1 && (b < 1 || b > 17))
                    {
                        count = 0;
                        continue;
                    }
                    packet[count++] = (byte)b;
                    if (count >= 2 && count == packet[1] + 3)
                    {
                        count = 0;
                        byte cs = 0;
                        for (int i = 1; i < packet[1] + 2; i++)
                            cs += packet[i];
                        if (cs == packet[packet[1] + 2])
                            Handle(packet[0], packet[2], Payload(packet));
                    }
                }
            }
        }

        private static byte[] Payload(byte[] packet)
        {
            byte[] payload = new byte[packet[1] - 1];
            Array.Copy(packet, 3, payload, 0, payload.Length);
            return payload;
        }

        private static void Handle(byte header, byte cmd, byte[] p)
        {
            if (header == COMMAND)
            {
                if (!bluetooth)
                    return;
                switch (cmd)
                {
                    case 0x45:      // scan on / off
                        scanning = p.Length == 1 && p[0] == 1;
                        break;
                    case 0x43:      // connect to the advertised address
                        scanning = false;
                        linked = p.Length == 6 && Equal(p, Address);
                        Send(COMMAND, 0x53, (byte)(linked ? 3 : 5));
                        break;
                    case 0x44:      // disconnect
                        linked = electrodes = animation = false;
                        Send(COMMAND, 0x53, 6);
                        break;
                }
                return;
            }

            if (!linked)
                return;
            switch (cmd)
            {
                case 0x4C:
                    Send(DATA, 0x4C);
                    break;
                case 0x53:
                case 0x50:
                    electrodes = cmd == 0x53;
                    Send(DATA, 0x41);
                    break;
                case 0x46:
                case 0x47:
                    animation = cmd == 0x46;
                    Send(DATA, 0x41);
                    break;
                case 0x52:          // read parameter 1-4
                    string[] parameters = { serial, model, firmware, hardware };
                    if (p.Length == 1 && p[0] >= 1 && p[0] <= 4)
                        Send(DATA, 0x52, Join(new[] { p[0] }, Encoding.ASCII.GetBytes(parameters[p[0] - 1])));
                    else
                        Send(DATA, 0x4E);
                    break;
                case 0x57:          // write parameter 1, the serial number
                    if (p.Length == 11 && p[0] == 1)
                    {
                        serial = Encoding.ASCII.GetString(p, 1, 10);
                        Send(DATA, 0x41);
                    }
                    else
                        Send(DATA, 0x4E);
                    break;
                case 0x11:
                    Send(DATA, 0x11, block1);
                    break;
                case 0x21:
                    Send(DATA, 0x21, block2);
                    break;
                case 0x31:
                    Send(DATA, 0x31, block3);
                    break;
                case 0x13:
                    Write(ref block1, p);
                    break;
                case 0x23:
                    Write(ref block2, p);
                    break;
                case 0x33:
                    Write(ref block3, p);
                    break;
                case 0xED:
                    Send(DATA, 0xED, 0, myonik);
                    break;
                case 0x3F:
                    Send(DATA, 0x3F, defaults);
                    break;
                default:
                    Send(DATA, 0x4E);
                    break;
            }
        }

        private static void Write(ref byte[] block, byte[] p)
        {
            if (p.Length == block.Length)
            {
                block = p;
                Send(DATA, 0x41);
            }
            else
                Send(DATA, 0x4E);
        }

        // Adverts every 100 ms while scanning; electrode and animation data every 40 ms while started,
        // sweeping over time.
        private static void Stream()
        {
            for (int tick = 0; ; tick++)
            {
                Thread.Sleep(20);
                double t = (DateTime.Now - start).TotalSeconds;
                if (scanning && tick % 5 == 0)
                    Send(COMMAND, 0x52, Join(Address, new[] { AdvertType, (byte)(55 + 5 * Math.Sin(t)) }));
                if (!linked || tick % 2 != 0)
                    continue;
                byte ea = Sweep(t, 2.0, 0, 28, 228);
                byte eb = Sweep(t, 2.0, Math.PI, 28, 228);
                if (electrodes)
                    Send(DATA, 0x45, ea, eb);
                if (animation)
                    // Fingers 0-195 and thumb 0-95 become frames 0-79 and 0-29 in AnimData.
                    Send(DATA, 0x48, ea, eb, Sweep(t, 3.0, 0, 0, 195), Sweep(t, 3.0, 0.4, 0, 195),
                        Sweep(t, 3.0, 0.8, 0, 195), Sweep(t, 3.0, 1.2, 0, 195), Sweep(t, 3.0, 0, 0, 95), 0);
            }
        }

        private static byte Sweep(double t, double period, double phase, int low, int high)
        {
            return (byte)(low + (high - low) * (1 + Math.Sin(2 * Math.PI * t / period + phase)) / 2);
        }

        private static void Send(byte header, byte cmd, params byte[] payload)
        {
            byte[] packet = new byte[payload.Length + 4];
            packet[0] = header;
            packet[1] = (byte)(payload.Length + 1);
            packet[2] = cmd;
            payload.CopyTo(packet, 3);
            for (int i = 1; i < packet.Length - 1; i++)
                packet[packet.Length - 1] += packet[i];
            lock (sendLock)
            {
                port.Write(packet, 0, packet.Length);
                port.Flush();
            }
        }

        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] joined = new byte[a.Length + b.Length];
            a.CopyTo(joined, 0);
            b.CopyTo(joined, a.Length);
            return joined;
        }

        private static bool Equal(byte[] a, byte[] b)
        {
            for (int i = 0; i < b.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }
}
