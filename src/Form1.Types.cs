/*
 * Declares small helper types nested in the main form. RtValue pairs a success flag with a text
 * payload, and TestTime holds a start and a stop time as strings. It also declares a cdecl
 * callback delegate for native code, a signal handler delegate taking an int and a bool, and an
 * enumeration with explicit numbers.
 */
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EasyModbus;
using Sunny.UI;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Microsoft.Win32;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        //PLC数据结构
        public struct RtValue
        {
            public RtValue(bool Result, string Data)
            {
                result = Result;
                data = Data;
            }

            public bool result { get; set; }
            public string data { get; set; }
        }

        #region (NList) 结构体/结构/枚举  Enum/struct/struc
        public struct TestTime
        {
            public TestTime(string startTime, string stopTime)
            {
                this.startTime = startTime;
                this.stopTime = stopTime;
            }
            public string startTime { get; set; }
            public string stopTime { get; set; }
        }

        /// <summary>
        /// With this attribute, the delegate is marshalled with the cdecl calling convention when
        /// passed to native code. The StringBuilder argument arrives as a writable character
        /// buffer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int MESBackFunc(StringBuilder data);

        public delegate void MySignalHandler(int msg, bool mode);
        public enum yiqi
        {
            /// <summary>
            /// The explicit values 0 to 6 keep integer casts stable even if the members are
            /// reordered.
            /// </summary>
            start = 0, rst = 1, prepare = 2, test = 3, finish = 4, writedate = 5, standby = 6
        }
        #endregion 
    }
}
