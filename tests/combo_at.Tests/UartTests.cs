/*
 * Tests drive the serial-port parts of FrmMain and the log control against a DeviceStandIn at
 * Port, which records what it receives and whose "OK" reply shows in the log. The constructor
 * loads English, builds the bottom serial panel and puts its own log window into the form's
 * Uartlog field, so the form's buttons act on that window. com_uart is static, so Dispose removes
 * the log control from its receive delegate and closes the port before the next test. Pump and
 * MessageBoxText keep messages flowing while the test waits for data or for a modal message box.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using combo_at;
using combo_at.CBB.CBB_Common;
using combo_at.common_class;
using combo_at.common_form;
using combo_at.user_control;
using Xunit;

public class UartTests : IDisposable
{
    const string Port = "/dev/ttyUSB90";
    const BindingFlags BF = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly DeviceStandIn dev = new DeviceStandIn(Port);
    readonly FrmMain frm = new FrmMain();
    readonly ComForm_UartLog log = new ComForm_UartLog();
    readonly uc_UartLog uc;
    readonly RichTextBox box;

    public UartTests()
    {
        LanguageSwitch.setLanguageToEnglish();
        LanguageSwitch.LoadLanguage(frm);
        Call(frm, "bottom_panel_init");
        // Showing the log once creates its window; it is then hidden so the log-button test starts
        // from a hidden window.
        log.Show();
        log.Visible = false;
        // Replaces the form's own log window with the one this test controls.
        frm.GetType().GetField("Uartlog", BF).SetValue(frm, log);
        uc = F<uc_UartLog>(log, "uc_UartLog1");
        box = F<RichTextBox>(uc, "richTextBox1");
    }

    public void Dispose()
    {
        com_uart.Uart_cb_handler -= uc.Display_TXR_Data;
        com_uart.close_uart();
        log.Dispose();
        frm.Dispose();
        dev.Dispose();
    }

    static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BF).GetValue(o);
    static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BF).Invoke(o, args);
    static void Click(object o, string name) => Call(o, name, null, EventArgs.Empty);

    internal static bool Pump(Func<bool> done)
    {
        // At most 150 rounds of 20 ms, about 3 s, and the final done() call gives the result.
        for (int i = 0; i < 150 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    // 关掉act弹出的消息框，返回其文字
    static string MessageBoxText(Action act)
    {
        string text = null;
        // A Windows Forms timer ticks on the UI thread even while act is blocked in a modal
        // message box. The first modal form it finds is read and closed, which lets act return.
        var t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form mb = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (mb == null) return;
            // The timer is stopped before closing so no further tick looks for a box.
            t.Stop();
            text = (string)mb.GetType().GetField("msgbox_text", BF).GetValue(mb);
            mb.Close();
        };
        t.Start();
        act();
        t.Dispose();
        return text;
    }

    void Open(string port = Port)
    {
        F<ComboBox>(frm, "CB_PortNum").Text = port;
        // frmMainUartPortSwitch toggles the port: it opens a closed port and closes an open one.
        frm.frmMainUartPortSwitch();
    }

    void Send(string text)
    {
        F<TextBox>(uc, "TxtSend").Text = text;
        Click(uc, "BtnSend_Click");
    }

    Color ColorOf(string s)
    {
        // Selects the first occurrence of s and reads its colour: sent lines are red and received
        // text is blue.
        box.Select(box.Text.IndexOf(s), s.Length);
        return box.SelectionColor;
    }

    [Fact]
    public void Open_send_AT_see_answer_then_close_and_send_nothing()
    {
        Assert.Contains(Port, com_uart.AllPorts);
        Open();
        Assert.True(com_uart.UartIsOpen);
        Assert.Equal("Close port", F<Button>(frm, "BT_SwitchPort").Text);
        Assert.Equal("Port: " + Port, F<Label>(frm, "labelPort").Text);
        Send("AT");
        Assert.True(dev.WaitForReceived("AT", 2000));
        Assert.True(Pump(() => box.Text.Contains("OK")));
        // Each entry begins with a bracketed timestamp of digits, underscores and dots, followed
        // by "send:" or "recv:" and a new line.
        Assert.Matches(@"^\[[\d_.]+\] send:AT\n\[[\d_.]+\] recv:\nOK\n$", box.Text);
        Assert.Equal(Color.Red, ColorOf("send:AT"));
        Assert.Equal(Color.Blue, ColorOf("OK"));
        frm.frmMainUartPortSwitch();
        Assert.False(com_uart.UartIsOpen);
        Assert.Equal("Open port", F<Button>(frm, "BT_SwitchPort").Text);
        Send("AT");
        Thread.Sleep(300);
        // After the port closes, the second send never reaches the device, so it has still
        // received only one line.
        Assert.Single(dev.Received);
    }

    [Fact]
    public void Without_time_and_added_CR_LF_a_typed_line_end_is_sent_as_CR_LF()
    {
        Open();
        F<ToolStripMenuItem>(uc, "TspShowTime").Checked = false;
        F<ToolStripMenuItem>(uc, "TspAddEnter").Checked = false;
        Send("AT+X" + Environment.NewLine);
        Assert.True(dev.WaitForReceived("AT+X", 2000));
        Assert.True(Pump(() => box.Text.Contains("OK")));
        // With timestamps and the added CR LF both off, the log shows bare entries, and the typed
        // line end still reaches the device as the end of "AT+X".
        Assert.Equal("send:AT+X\nrecv:\nOK\n", box.Text);
    }

    [Fact]
    public void Clear_empties_the_log()
    {
        box.Text = "send:AT\n";
        Click(uc, "TspClr_Click");
        Assert.Equal("", box.Text);
    }

    [Fact]
    public void Settings_change_while_open()
    {
        Open();
        F<CheckBox>(frm, "checkBoxRts").Checked = true;
        F<CheckBox>(frm, "checkBoxDtr").Checked = true;
        // Each setting changed while the port is open applies to the open SerialPort at once, as
        // the tuple compare shows.
        F<ComboBox>(frm, "CB_Bautrate").SelectedItem = "128000";
        F<ComboBox>(frm, "CB_DataBits").SelectedItem = "7";
        F<ComboBox>(frm, "CB_Parity").SelectedItem = "Even";
        F<ComboBox>(frm, "CB_StopBits").SelectedItem = "Two";
        SerialPort p = com_uart.Sercom;
        Assert.Equal((true, true, 128000, 7, Parity.Even, StopBits.Two), (p.RtsEnable, p.DtrEnable, p.BaudRate, p.DataBits, p.Parity, p.StopBits));
        Send("AT");
        Assert.True(dev.WaitForReceived("AT", 2000));
    }

    [Fact]
    public void Baud_box_takes_only_digits_up_to_5000000_and_Enter_applies()
    {
        var cb = F<ComboBox>(frm, "CB_Bautrate");
        // 框里是不在列表中的波特率时打开又收起下拉框而没有选择：显示这个波特率
        com_uart.Bautrate = 250000;
        // A new form reads the static baud rate in bottom_panel_init. 250000 is not in the list,
        // so nothing is selected, and closing the drop-down shows the value in the label as
        // "波特率:250000".
        using (var other = new FrmMain())
        {
            Call(other, "bottom_panel_init");
            var custom = F<ComboBox>(other, "CB_Bautrate");
            Assert.Null(custom.SelectedItem);
            Call(other, "CB_Bautrate_DropDownClosed", custom, EventArgs.Empty);
            Assert.Equal("波特率:250000", F<Label>(other, "labelBautrate").Text);
        }
        // Handled set to true means the key is refused; the caret sits at the end of the text.
        bool Refused(string text, char key)
        {
            cb.Text = text;
            cb.SelectionStart = text.Length;
            var e = new KeyPressEventArgs(key);
            Call(frm, "CB_Bautrate_KeyPress", cb, e);
            return e.Handled;
        }
        // "11520" followed by '0' makes 115200, which is accepted. "5000001" followed by '0' is
        // above 5000000 and is refused, as are a letter and a backspace in an empty box.
        Assert.False(Refused("11520", '0'));
        Assert.True(Refused("9600", 'a'));
        Assert.True(Refused("5000001", '0'));
        Assert.True(Refused("", '\b'));
        // Enter applies the box text, 57600, to com_uart.Bautrate.
        Refused("57600", '\r');
        Assert.Equal(57600, com_uart.Bautrate);
    }

    [Fact]
    public void Log_button_shows_and_hides_the_log_window_and_its_close_hides_it()
    {
        Click(frm, "buttonShowLog_Click");
        Assert.True(log.Visible);
        Assert.Equal("Send", F<Button>(uc, "BtnSend").Text);
        Click(frm, "buttonShowLog_Click");
        Assert.False(log.Visible);
        Click(frm, "buttonShowLog_Click");
        // Closing the log window hides it instead of disposing it.
        log.Close();
        Assert.False(log.Visible || log.IsDisposed);
    }

    [Fact]
    public void Timed_send_repeats_until_unchecked()
    {
        Open();
        var item = F<ToolStripMenuItem>(uc, "Ms_ToolStripMenuItem");
        F<TextBox>(uc, "TxtSend").Text = "AT";
        // A 100 ms interval should give at least three sends within Pump's roughly 3 s.
        F<ToolStripTextBox>(uc, "toolStripTextBox1").Text = "100";
        item.Checked = true;
        Click(uc, "ms次ToolStripMenuItem_Click");
        // 后台线程：关闭窗口后不让程序继续运行
        Assert.True(F<Thread>(uc, "ScheduledTransmission").IsBackground);
        Assert.True(Pump(() => dev.Received.Count >= 3));
        item.Checked = false;
        Click(uc, "ms次ToolStripMenuItem_Click");
        // The first 200 ms lets any send already under way finish; after that the count must stay
        // the same for 300 ms.
        Thread.Sleep(200);
        int n = dev.Received.Count;
        Thread.Sleep(300);
        Assert.Equal(n, dev.Received.Count);
    }

    [Fact]
    public void Timed_send_refuses_a_non_number_or_0()
    {
        var item = F<ToolStripMenuItem>(uc, "Ms_ToolStripMenuItem");
        // Both a non-number and zero are refused with a message, and the menu item is unchecked
        // again.
        foreach (string ms in new[] { "abc", "0" })
        {
            F<ToolStripTextBox>(uc, "toolStripTextBox1").Text = ms;
            item.Checked = true;
            Assert.Equal("请输入正确定时时间", MessageBoxText(() => Click(uc, "ms次ToolStripMenuItem_Click")));
            Assert.False(item.Checked);
        }
    }

    [Fact]
    public void A_port_that_cannot_open_says_why_and_stays_closed()
    {
        // No device exists at this port, so opening fails and the message begins with the port
        // name and a colon.
        string msg = MessageBoxText(() => Open("/dev/ttyUSB99"));
        Assert.StartsWith("/dev/ttyUSB99: ", msg);
        Assert.False(com_uart.UartIsOpen);
        Assert.Equal("Open port", F<Button>(frm, "BT_SwitchPort").Text);
    }

    // Windows向主窗口发送的设备变化消息
    void DeviceChange(int kind)
    {
        // WndProc is called directly with a device-change message whose wParam carries the event
        // kind.
        var m = Message.Create(frm.Handle, FrmMain.WM_DEVICE_CHANGE, (IntPtr)kind, IntPtr.Zero);
        frm.GetType().GetMethod("WndProc", BF).Invoke(frm, new object[] { m });
    }

    [Fact]
    public void A_plugged_port_is_listed_and_an_open_one_unplugged_resets_the_buttons_and_says_so()
    {
        const string plugged = "/dev/ttyUSB91";
        var ports = F<ComboBox>(frm, "CB_PortNum");
        var plug = new DeviceStandIn(plugged);
        try
        {
            Open();
            // An arrival rebuilds the port list with the new device, and the open port stays open
            // and selected.
            DeviceChange(FrmMain.DBT_DEVICEARRIVAL);
            Assert.Contains(plugged, ports.Items.Cast<string>());
            // 打开的串口仍打开且仍被选中
            Assert.Equal((true, Port, Port), (com_uart.UartIsOpen, com_uart.Sercom.PortName, ports.Text));
            Assert.Equal("串口号:" + Port, F<Label>(frm, "labelPort").Text);
            // The first port is closed, the language switched to Chinese and the new port opened,
            // so the removal message and buttons below show Chinese text.
            frm.frmMainUartPortSwitch();
            LanguageSwitch.setLanguageToChinese();
            LanguageSwitch.LoadLanguage(frm);
            Open(plugged);
            Assert.Equal("关闭串口", F<Button>(frm, "BT_SwitchPort").Text);
            // Once the device is gone, the remove-complete message shows a box naming the port,
            // drops it from the list and resets both switch buttons to "open".
            plug.Dispose();
            Assert.Equal("串口号:" + plugged + "检测不到", MessageBoxText(() => DeviceChange(FrmMain.DBT_DEVICE_REMOVE_COMPLETE)));
            Assert.DoesNotContain(plugged, ports.Items.Cast<string>());
            Assert.Equal(("打开串口", "打开串口"), (F<Button>(frm, "BT_SwitchPort").Text, F<Button>(frm, "BT_SwitchPortHead").Text));
        }
        finally
        {
            LanguageSwitch.setLanguageToEnglish();
            plug.Dispose();
        }
    }
}
