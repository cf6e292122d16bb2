using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using combo_at;
using combo_at.common_class;
using combo_at.user_control;
using Xunit;

public class MainWindowTests
{
    const BindingFlags BF = BindingFlags.NonPublic | BindingFlags.Instance;
    static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BF).GetValue(o);

    static void Close(FrmMain frm)
    {
        com_uart.Uart_cb_handler -= F<Form>(frm, "Uartlog").Controls.OfType<uc_UartLog>().Single().Display_TXR_Data;
        if (!frm.IsDisposed) frm.Close();
    }

    [Fact]
    public void MenuAndBottomPanelCollapseAndExpandTrayHidesAndShowsExitCloses()
    {
        var frm = SettingsTests.ShowMainWindow();
        try
        {
            var menu = F<Panel>(frm, "panelMenu");
            var bottom = F<Panel>(frm, "panelBottom");
            Assert.True(UartTests.Pump(() => bottom.Height >= 135));
            F<Button>(frm, "BtExpandMenu").PerformClick();
            Assert.True(UartTests.Pump(() => menu.Width <= 70));
            F<Button>(frm, "BtExpandMenu").PerformClick();
            Assert.True(UartTests.Pump(() => menu.Width >= 234));
            F<Button>(frm, "BtExpandBottom").PerformClick();
            Assert.True(UartTests.Pump(() => bottom.Height <= 35));
            F<Button>(frm, "BtExpandBottom").PerformClick();
            Assert.True(UartTests.Pump(() => bottom.Height >= 135));
            var tray = F<ToolStripMenuItem>(frm, "打开隐藏ToolStripMenuItem");
            tray.PerformClick();
            Assert.False(frm.Visible);
            tray.PerformClick();
            Assert.True(frm.Visible);
            F<Button>(frm, "BtExit").PerformClick();
            Assert.True(frm.IsDisposed);
        }
        finally
        {
            Close(frm);
        }
    }

    // 程序启动时向更新主机要更新信息；DefaultWebProxy指向本测试里的监听，主机名无须解析
    [Fact]
    public void AtStartANewerVersionOnTheUpdateHostIsToldAndAnOlderOneIsNot()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string xml = null, asked = null;
        long answered = 0; // 答复的时刻（Ticks）
        new Thread(() =>
        {
            try
            {
                while (true)
                    using (var c = listener.AcceptTcpClient())
                    {
                        var s = c.GetStream();
                        var head = new StringBuilder();
                        while (!head.ToString().EndsWith("\r\n\r\n")) head.Append((char)s.ReadByte());
                        asked = head.ToString().Split('\r')[0];
                        byte[] body = Encoding.UTF8.GetBytes(xml);
                        byte[] b = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n").Concat(body).ToArray();
                        s.Write(b, 0, b.Length);
                        Interlocked.Exchange(ref answered, DateTime.Now.Ticks);
                    }
            }
            catch { }
        }) { IsBackground = true }.Start();
        IWebProxy old = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        // 程序的界面线程上是WinForms的同步上下文，xunit的测试线程上却是xunit自己的
        var context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            foreach (var (version, told) in new[] { ("99.0.0", true), ("0.0.1", false) })
            {
                asked = null;
                Interlocked.Exchange(ref answered, 0);
                xml = $"<UpdateInfo><AppVersion>{version}</AppVersion></UpdateInfo>";
                var seen = new List<string>();
                // 答复后再等1秒，让提示有时间弹出
                Func<bool> done = () => { long t = Interlocked.Read(ref answered); return t > 0 && DateTime.Now.Ticks > t + TimeSpan.TicksPerSecond; };
                Close(SettingsTests.ShowMainWindow(seen, done));
                Assert.Equal("GET http://updates.example/COM-AT-APP/update_c.xml HTTP/1.1", asked);
                Assert.Equal(told, seen.Any(t => t.Contains("发现新版本 " + version)));
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(context);
            WebRequest.DefaultWebProxy = old;
            listener.Stop();
        }
    }
}
