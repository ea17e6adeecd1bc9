// Stand-in for SerialPort.DataReceived under Mono on Linux, compiled into galnera only on a
// non-Windows build (galnera.csproj). Mono never raises DataReceived, so bytes from the hand wait
// in the port's buffer. One background thread, started when the module loads, stands for the
// event: while the port that Coms opened has bytes to read, it calls Coms' own handler, as the
// event would. One thread only, since the parser is not thread-safe.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace synoRix
{
    internal static class DataReceivedPump
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            Thread pump = new Thread(Run);
            pump.IsBackground = true;
            pump.Start();
        }

        private static void Run()
        {
            // Coms keeps the port and the handler private; the pump waits until the program
            // itself has created Coms.
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo instance = typeof(Coms).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo donglePort = typeof(Coms).GetField("DonglePort", Private);
            MethodInfo handler = typeof(Coms).GetMethod("SerialDataReceived_Handler", Private);

            while (true)
            {
                Thread.Sleep(5);
                object coms = instance.GetValue(null);
                if (coms == null)
                    continue;
                SerialPort port = (SerialPort)donglePort.GetValue(coms);
                try
                {
                    if (port.IsOpen && port.BytesToRead > 0)
                        handler.Invoke(coms, new object[] { port, null });
                }
                catch (Exception)
                {
                    // The port closed between the check and the read; the next poll sees it.
                }
            }
        }
    }
}
