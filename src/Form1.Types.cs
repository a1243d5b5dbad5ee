/*
 * Declares nested helpers for the form: a setter that turns on a control's non-public double
 * buffering through reflection, a holder of serial-port connection state, timings and a receive
 * buffer, and two notification delegate shapes.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        public class DoubleBuffer
        {
            /// <summary>
            /// Write-only: assigning a control, as in Set = someControl, turns its DoubleBuffered
            /// property on; there is no getter.
            /// </summary>
            public static Control Set
            {
                set
                {
                    PropertyInfo pi = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.NonPublic);
                    // If reflection finds no such property, the control is left unchanged and no
                    // error is raised.
                    if (pi != null)
                    {
                        pi.SetValue(value, true, null);
                    }
                    typeof(Control).GetField("virtualListSize", BindingFlags.Instance | BindingFlags.NonPublic);
                }
            }
        }

        /// <summary>
        /// Every field is public and the class has no methods, so callers read and change
        /// connection state directly.
        /// </summary>
        public class SerialPortControl
        {
            public SerialPort port = new SerialPort();

            public string[] serialPortNameList = new string[1];

            public int connect = -1;
            public double timeOutRX = 250;


            public bool isExecuting = false;
            public bool isException = false;
            public bool isManualDisconnected = false;
            public DateTime packetTransmitTime;
            public DateTime packetReceivedTime;
            public DateTime byteReceivedTime;
            public DateTime connectTime;
            public DateTime disConnectTime;

            public ushort rxCmd = 0xbe;
            public ushort txCmd;
            public byte[] rxBuffer = new byte[4096];
            public Thread tx_thread;
            public int _bytes;
            public string serial_port_info;

            public bool receivedData = false;
            public double rxT;
            public double txT;
            public int rxPosition = 0;
            public ulong rxPackets = 0;
        }

        public delegate void NotifyHandler();

        public delegate void NotifyParamHandler(ushort param);
    }
}
