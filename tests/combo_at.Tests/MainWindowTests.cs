/*
 * End-to-end tests of the main window: one drives the menu and bottom-panel collapse buttons, the
 * tray show and hide item and the exit button; the other checks the update check made at startup.
 * For that check a local listener acts as an HTTPS proxy: it answers CONNECT, completes TLS with a
 * fresh self-signed certificate, records the request line and returns an update XML. The default
 * proxy, the certificate callback and the synchronization context are swapped for the test and
 * restored in finally. Close removes the log control's handler from com_uart's static event, so a
 * disposed window is not called on later traffic.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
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
            // Each size is waited for with UartTests.Pump rather than checked right after the
            // click.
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

    // 请求头的第一行
    static string Head(Stream s)
    {
        var head = new StringBuilder();
        while (!head.ToString().EndsWith("\r\n\r\n")) head.Append((char)s.ReadByte());
        return head.ToString().Split('\r')[0];
    }

    // openssl做的updates.example自签名证书（Mono的btls只读SHA1-3DES加密的PKCS#12）
    static X509Certificate2 UpdateHostCertificate()
    {
        string dir = Path.Combine(Path.GetTempPath(), "cert_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The first step makes a two-day self-signed key and certificate; the second packs them
        // into PKCS#12 with an empty password and SHA1-3DES, which the constructor below can load.
        foreach (string args in new[] {
            $"req -x509 -newkey rsa:2048 -nodes -subj /CN=updates.example -days 2 -keyout {dir}/k.pem -out {dir}/c.pem",
            $"pkcs12 -export -inkey {dir}/k.pem -in {dir}/c.pem -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -out {dir}/c.pfx" })
            Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
        var cert = new X509Certificate2(File.ReadAllBytes(dir + "/c.pfx"), "");
        // The temp folder is removed once the certificate is held in memory.
        Directory.Delete(dir, true);
        return cert;
    }

    // 程序启动时经HTTPS向更新主机要更新信息；DefaultWebProxy指向本测试里的监听，由它建隧道并以更新主机的证书应答
    [Fact]
    public void AtStartANewerVersionOnTheUpdateHostIsToldAndAnOlderOneIsNot()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var cert = UpdateHostCertificate();
        string xml = null, tunnel = null, asked = null;
        long answered = 0; // 答复的时刻（Ticks）
        new Thread(() =>
        {
            try
            {
                while (true)
                    using (var c = listener.AcceptTcpClient())
                    {
                        Stream s = c.GetStream();
                        // An HTTPS request through a proxy first sends CONNECT host:443; the
                        // listener answers 200 and then acts as the update host inside the tunnel.
                        tunnel = Head(s);
                        byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        s.Write(ok, 0, ok.Length);
                        var ssl = new SslStream(s);
                        ssl.AuthenticateAsServer(cert);
                        asked = Head(ssl);
                        byte[] body = Encoding.UTF8.GetBytes(xml);
                        byte[] b = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n").Concat(body).ToArray();
                        ssl.Write(b, 0, b.Length);
                        ssl.Flush();
                        // Set only after the body is flushed, so the done condition counts from
                        // the real answer.
                        Interlocked.Exchange(ref answered, DateTime.Now.Ticks);
                    }
            }
            catch { }
        }) { IsBackground = true }.Start();
        IWebProxy old = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        // 只信任这张证书，如同它由受信任的机构签发
        var oldCheck = ServicePointManager.ServerCertificateValidationCallback;
        // Certificate hashes are compared, so any other certificate, even one with the same name
        // and a new key, is rejected.
        ServicePointManager.ServerCertificateValidationCallback = (o, c, chain, errors) => c.GetCertHashString() == cert.GetCertHashString();
        // 程序的界面线程上是WinForms的同步上下文，xunit的测试线程上却是xunit自己的
        var context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            // There are two rounds: 99.0.0 is expected to be newer than the running version and
            // must raise the prompt, while 0.0.1 is older and must not.
            foreach (var (version, told) in new[] { ("99.0.0", true), ("0.0.1", false) })
            {
                // Reset for each round, so the asserts see only this round's connection.
                tunnel = asked = null;
                Interlocked.Exchange(ref answered, 0);
                xml = $"<UpdateInfo><AppVersion>{version}</AppVersion></UpdateInfo>";
                var seen = new List<string>();
                // 答复后再等1秒，让提示有时间弹出
                Func<bool> done = () => { long t = Interlocked.Read(ref answered); return t > 0 && DateTime.Now.Ticks > t + TimeSpan.TicksPerSecond; };
                // Each round opens a new main window, whose startup makes the update request, and
                // closes it before the asserts.
                Close(SettingsTests.ShowMainWindow(seen, done));
                Assert.Equal("CONNECT updates.example:443 HTTP/1.1", tunnel);
                Assert.Equal("GET /COM-AT-APP/update_c.xml HTTP/1.1", asked);
                Assert.Equal(told, seen.Any(t => t.Contains("发现新版本 " + version)));
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(context);
            WebRequest.DefaultWebProxy = old;
            ServicePointManager.ServerCertificateValidationCallback = oldCheck;
            listener.Stop();
        }
    }
}
