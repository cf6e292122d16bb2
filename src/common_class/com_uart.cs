/*
 * Keeps one shared SerialPort built from static settings and reports all traffic through one
 * event. open_uart copies the settings into the port, reopens it if it is already open, and starts
 * a background thread that reads that opening's stream and raises RECV_EVT for each chunk.
 * Comm_DataSend writes UTF-8 text with CR LF line ends and raises SEND_EVT with the exact bytes
 * written. Set PortName and the other fields before open_uart, since they are copied only there.
 * Handlers run on the reader thread for received data and on the caller's thread for sent data.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace combo_at.common_class
{
    /// <summary>
    /// 串口事件类型
    /// </summary>
    public enum EM_UartEvt
    {
        RECV_EVT,//接收
        SEND_EVT,//发送
        NOTE_EVT,//注释
    }

    /// <summary>
    /// 串口事件参数
    /// </summary>
    public struct st_UartMsgParam
    {
        public EM_UartEvt Evt;
        public byte[] ByteData;
    }

    public delegate void UartTRXDataEventHandler(st_UartMsgParam msg);

    /// <summary>
    /// 串口收发类
    /// </summary>
    public static class com_uart
    {
        #region 串口参数
        public static string[] AllPorts => SerialPort.GetPortNames();
        public static string PortName = string.Empty;
        public static int Bautrate = 115200;
        public static int DataBits = 8;
        public static Parity Parity = Parity.None;
        public static StopBits StopBits = StopBits.One;
        //读超时让接收线程能发现串口已关闭
        public static SerialPort Sercom = new SerialPort { ReadTimeout = 100 };
        public static bool UartIsOpen => Sercom.IsOpen;

        //收发数据回调
        public static event UartTRXDataEventHandler Uart_cb_handler;
        #endregion

        #region 打开关闭串口
        public static bool open_uart()
        {
            try
            {
                if (Sercom.IsOpen)
                    Sercom.Close();//已打开时按新参数重新打开
                Sercom.PortName = PortName;
                Sercom.BaudRate = Bautrate;
                Sercom.DataBits = DataBits;
                Sercom.Parity = Parity;
                Sercom.StopBits = StopBits;
                Sercom.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(PortName + ": " + ex.Message, "提示");
                return false;
            }
            //Mono的SerialPort不触发DataReceived，用后台线程读取
            new Thread(Comm_DataRecv) { IsBackground = true }.Start(Sercom.BaseStream);
            return true;
        }

        public static void close_uart()
        {
            Sercom.Close();
        }
        #endregion

        #region 收发数据
        //读取该次打开的串口流，串口关闭后流被释放，线程退出
        private static void Comm_DataRecv(object stream)
        {
            byte[] buf = new byte[4096];
            while (true)
            {
                int len;
                try
                {
                    len = ((Stream)stream).Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                    // A timeout only means that no data came within ReadTimeout, so polling goes
                    // on.
                    continue;
                }
                catch
                {
                    return;
                }
                if (len > 0)
                    Uart_cb_handler?.Invoke(new st_UartMsgParam { Evt = EM_UartEvt.RECV_EVT, ByteData = buf.Take(len).ToArray() });
            }
        }

        /// <summary>
        /// 发送字符串，换行统一为CR LF；串口未打开时不发送
        /// </summary>
        public static void Comm_DataSend(string str)
        {
            if (!Sercom.IsOpen)
                return;
            // For example, "AT\n" and "AT\r\n" both become "AT\r\n", while a lone CR is left as it
            // is.
            byte[] data = Encoding.UTF8.GetBytes(Regex.Replace(str, "\r?\n", "\r\n"));
            Sercom.Write(data, 0, data.Length);
            Uart_cb_handler?.Invoke(new st_UartMsgParam { Evt = EM_UartEvt.SEND_EVT, ByteData = data });
        }
        #endregion
    }
}
