/*
 * Tests open pages of the main window by calling its private menu handlers through reflection,
 * then check what each page built. Open calls a handler, takes the newest form hosted in
 * panelContent and runs that page's _Load handler directly. The terminal test also checks that a
 * closed terminal's log control is taken off the static com_uart receive delegate. TakeMessageBox
 * polls the open forms from the test thread, closes the program's MessageBoxForm on its own thread
 * and hands back its text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using combo_at;
using combo_at.CBB.CBB_Common;
using combo_at.child_form;
using combo_at.common_class;
using combo_at.user_control;
using Xunit;

public class PagesTests
{
    const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;
    static object Call(object o, string m, params object[] a) => o.GetType().GetMethod(m, F).Invoke(o, a);
    static T Field<T>(object o, string n) => (T)o.GetType().GetField(n, F).GetValue(o);

    // 打开的窗口；别的线程正在打开或关闭窗口时再取一次
    static Form[] OpenForms()
    {
        // Enumerating Application.OpenForms throws InvalidOperationException if another thread
        // adds or removes a form meanwhile; the loop simply tries again.
        while (true)
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
            }
    }

    // 等消息框出现，取其文字后关闭；没有出现时返回null
    static string TakeMessageBox(int ms)
    {
        // Polls every 100 ms until ms milliseconds have passed.
        for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(100))
        {
            var box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                // Close must run on the box's own thread, so it is queued with BeginInvoke. The
                // loop then waits up to 5 s for the box to leave OpenForms before its text is
                // read.
                box.BeginInvoke(new Action(box.Close));
                for (int i = 0; i < 50 && OpenForms().Contains(box); i++) Thread.Sleep(100);
                return Field<string>(box, "msgbox_text");
            }
        }
        return null;
    }

    static Form Open(FrmMain main, string handler)
    {
        // BtTool is passed as sender whichever handler is called.
        Call(main, handler, Field<Control>(main, "BtTool"), EventArgs.Empty);
        // The page just opened is the last form among panelContent's controls.
        var page = Field<Panel>(main, "panelContent").Controls.OfType<Form>().Last();
        Call(page, page.Name + "_Load", page, EventArgs.Empty);
        return page;
    }

    [Fact]
    public void PagesOpenFromTheirMenuButtons()
    {
        var main = new FrmMain();
        Assert.IsType<ChildForm_ToolApp>(Open(main, "BtTool_Click"));
        var terminal = Open(main, "BtTerminal_Click");
        Assert.IsType<ChildForm_Terminal>(terminal);
        // 切换语言时终端页重新打开；关闭的终端页不再接收串口数据
        var log = terminal.Controls.OfType<uc_UartLog>().Single();
        string language = LanguageSwitch.DefaultLanguage;
        // Switching the language reopens the terminal page. The old language is put back right
        // away because DefaultLanguage is static.
        Call(main, "LanguageButton_Click", null, EventArgs.Empty);
        LanguageSwitch.DefaultLanguage = language;
        Assert.IsType<ChildForm_Terminal>(Field<Panel>(main, "panelContent").Controls.OfType<Form>().Last());
        Assert.True(terminal.IsDisposed);
        // Uart_cb_handler is a private static delegate; the disposed page's log control must not
        // remain among its targets, or it would still receive serial data.
        var receivers = (Delegate)typeof(com_uart).GetField("Uart_cb_handler", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.DoesNotContain(log, receivers.GetInvocationList().Select(d => d.Target));
        var about = Open(main, "BtAbout_Click");
        Assert.Equal("combo_at", Field<Label>(about, "labelName").Text);
        Assert.EndsWith("1.0.0", Field<Label>(about, "labelVersion").Text);
    }

    [Fact]
    public void ToolStartsFromItsButtonAndAMissingOneSaysSo()
    {
        string dir = Path.Combine(Path.GetTempPath(), "pages_tools"), mark = Path.Combine(dir, "started"), ini = Path.Combine(dir, "tools.ini");
        Directory.CreateDirectory(dir);
        File.Delete(mark);
        // A shell script that creates the mark file when it runs; chmod makes it executable.
        File.WriteAllText(dir + "/tool.sh", "#!/bin/sh\ntouch " + mark + "\n");
        Process.Start("chmod", "+x " + dir + "/tool.sh").WaitForExit();
        // Two tool sections: one points to the script, the other to a path that doesn't exist.
        File.WriteAllText(ini, $"[a]\nname=Tool\nexec_path={dir}/tool.sh\n[b]\nname=Gone\nexec_path={dir}/gone\n");
        string old = FrmMain.System_tools_config_path;
        // The config path is static and is read when the page is built, so it is swapped here and
        // restored in finally.
        FrmMain.System_tools_config_path = ini;
        try
        {
            var page = Open(new FrmMain(), "BtTool_Click");
            var buttons = Field<FlowLayoutPanel>(page, "LayoutPanelTools").Controls.Cast<Button>().ToList();
            Assert.Equal(new[] { "Tool", "Gone" }, buttons.Select(b => b.Text));
            Call(page, "Tool_Click", buttons[0], EventArgs.Empty);
            // The tool runs in its own process, so the test waits up to 5 s for the mark file.
            for (int i = 0; i < 50 && !File.Exists(mark); i++) Thread.Sleep(100);
            Assert.True(File.Exists(mark));
            Call(page, "Tool_Click", buttons[1], EventArgs.Empty);
            // Starting a missing executable shows a message box whose text begins with "未能找到:".
            Assert.StartsWith("未能找到:", TakeMessageBox(5000));
        }
        finally
        {
            FrmMain.System_tools_config_path = old;
        }
    }
}
