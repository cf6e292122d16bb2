// 替身：代替更新库 FSLib.App.SimpleUpdater（包源中没有，其更新服务器也不可用），只实现程序调用的 CheckUpdateSimple。
// 更新信息 XML：<UpdateInfo><AppVersion>1.2.0</AppVersion></UpdateInfo>
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace FSLib.App.SimpleUpdater
{
    public class Updater
    {
        //后台读取url处的更新信息，版本比正在运行的程序新时提示用户；读取失败则什么也不做
        public static void CheckUpdateSimple(string url)
        {
            //正在运行的程序的版本（测试宿主没有入口程序集时取调用方的）
            Version current = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            //提示在调用方（界面）线程上显示：Mono的GDI+不能在两个线程上同时绘制文字
            SynchronizationContext ui = SynchronizationContext.Current ?? new SynchronizationContext();
            new Thread(() =>
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url));
                    Version latest = new Version(doc.SelectSingleNode("/UpdateInfo/AppVersion").InnerText.Trim());
                    if (latest > current)
                        ui.Post(_ => MessageBox.Show("发现新版本 " + latest + "，当前版本 " + current.ToString(3), "软件更新"), null);
                }
                catch
                {
                }
            })
            { IsBackground = true }.Start();
        }
    }
}
