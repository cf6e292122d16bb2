/*
 * Tests cover language switching of the main window, the page and the log window, module selection
 * on the home page, and the INI and Excel helpers. They also check that controls keep their text
 * when a language entry or a language file is absent. ShowMainWindow shows FrmMain the way the
 * program does while a background thread closes any MessageBoxForm that pops up. The main thread
 * pumps messages until the condition holds or 15 s pass. Language, the config file and the default
 * module path are process-wide, so tests that change them restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using combo_at;
using combo_at.CBB.CBB_Common;
using combo_at.child_form;
using combo_at.common_class;
using combo_at.common_class.com_json;
using combo_at.user_control;
using NPOI.XSSF.UserModel;
using Xunit;

public class SettingsTests
{
    const BindingFlags BF = BindingFlags.NonPublic | BindingFlags.Instance;
    static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BF).GetValue(o);
    static void Click(object o, string name) => o.GetType().GetMethod(name, BF).Invoke(o, new object[] { null, EventArgs.Empty });

    // 像程序那样显示主窗口（并处理消息直到until），关掉其间弹出的消息框，其文字收进seen
    internal static FrmMain ShowMainWindow(List<string> seen = null, Func<bool> until = null)
    {
        // Written by the main thread and read by the closer thread, so both sides use Volatile to
        // see each other's change.
        bool shown = false;
        // A box stays open for a few polls while its queued close is pending; the set records its
        // text only the first time it is seen.
        var closed = new HashSet<Form>();
        var closer = new Thread(() =>
        {
            while (!Volatile.Read(ref shown))
            {
                try
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        if (seen != null && closed.Add(box)) seen.Add(F<string>(box, "msgbox_text"));
                        // The closer is not the box's UI thread, so Close is queued with
                        // BeginInvoke.
                        box.BeginInvoke(new Action(box.Close));
                    }
                }
                catch (InvalidOperationException) // 别的线程正在打开窗口，或消息框还没有句柄
                {
                }
                Thread.Sleep(100);
            }
        }) { IsBackground = true };
        closer.Start();
        var frm = new FrmMain();
        frm.Show();
        // With until null the loop never runs. For example, ShowMainWindow() returns right after
        // Show, and the closer only covers boxes shown during construction and Show.
        for (var end = DateTime.Now.AddSeconds(15); until != null && !until() && DateTime.Now < end; Thread.Sleep(20))
            Application.DoEvents();
        // Stopping and joining the closer means seen is complete when the window is returned.
        Volatile.Write(ref shown, true);
        closer.Join();
        return frm;
    }

    /// <summary>
    /// The current page is the last form hosted in panelContent.
    /// </summary>
    static Form Page(FrmMain frm) => F<Panel>(frm, "panelContent").Controls.OfType<Form>().Last();

    [Fact]
    public void StartsInEnglishAndTheLanguageButtonSwitchesWindowPageAndLogToChineseAndBack()
    {
        var frm = ShowMainWindow();
        try
        {
            Assert.Equal("AT App", F<Button>(frm, "BtAtApp").Text);
            Assert.Equal("Open port", F<Button>(frm, "BT_SwitchPort").Text);
            Assert.Equal("Choose a module:", F<Label>(Page(frm), "labelChooseModule").Text);
            Click(frm, "LanguageButton_Click");
            // The log window is opened here, hidden before the switch back and shown again, and
            // each time it shows the language of that moment.
            Click(frm, "buttonShowLog_Click");
            var log = F<Form>(frm, "Uartlog");
            Assert.Equal("AT应用", F<Button>(frm, "BtAtApp").Text);
            Assert.Equal("选择模组：", F<Label>(Page(frm), "labelChooseModule").Text);
            Assert.Equal("发送", log.Controls.Find("BtnSend", true).Single().Text);
            Click(frm, "buttonShowLog_Click");
            Click(frm, "LanguageButton_Click");
            Click(frm, "buttonShowLog_Click");
            Assert.Equal("AT App", F<Button>(frm, "BtAtApp").Text);
            Assert.Equal("Choose a module:", F<Label>(Page(frm), "labelChooseModule").Text);
            Assert.Equal("Send", log.Controls.Find("BtnSend", true).Single().Text);
        }
        finally
        {
            LanguageSwitch.setLanguageToEnglish();
            // Uart_cb_handler is static, so the log control is detached before the window closes;
            // otherwise later serial data would still reach it.
            com_uart.Uart_cb_handler -= F<Form>(frm, "Uartlog").Controls.OfType<uc_UartLog>().Single().Display_TXR_Data;
            frm.Close();
        }
    }

    [Fact]
    public void HomeListsTheModulesAndChoosingOneLoadsItAndKeepsItForTheNextStart()
    {
        // The config file text and the default module path are saved here and written back in
        // finally.
        string ini = File.ReadAllText(FrmMain.System_config_path), path = FrmMain.System_default_load_module_path;
        var frm = new FrmMain();
        var home = new ChildForm_Home(frm);
        try
        {
            home.Show();
            var tree = F<TreeView>(home, "treeViewModule");
            Assert.Equal(new[] { "XA", "XB" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "XA-01", "XA-02" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Selecting a module node updates both labels, loads the module's JSON config and
            // stores its config path, module and series under SYSTEM_DEFAULT.
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            Assert.Equal("XB", frm.labelSeries.Text);
            Assert.EndsWith("XB-10", frm.labelModule.Text);
            Assert.Equal(File.ReadAllText("config/XB-10.json"), Com_json_load.JsonConfig);
            Assert.Equal("config/XB-10.json", com_iniHelper.Read("SYSTEM_DEFAULT", "LOAD_CONFIG_PATH", FrmMain.System_config_path));
            Assert.Equal("XB-10", com_iniHelper.Read("SYSTEM_DEFAULT", "LOAD_MODULE", FrmMain.System_config_path));
            // The series is stored as "XB_SERIES", not as the node text "XB".
            Assert.Equal("XB_SERIES", com_iniHelper.Read("SYSTEM_DEFAULT", "LOAD_SERIES", FrmMain.System_config_path));
            // Selecting a series node rather than a module leaves the default module at XB-10.
            tree.SelectedNode = tree.Nodes[1];
            Assert.Equal("XB-10", FrmMain.System_default_load_module);
        }
        finally
        {
            File.WriteAllText(FrmMain.System_config_path, ini);
            FrmMain.System_default_load_module_path = path;
            home.Close();
            frm.Dispose();
        }
    }

    [Fact]
    public void IniReadsNothingThatIsAbsentAndWriteMakesFileSectionAndKey()
    {
        string dir = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N")), path = Path.Combine(dir, "a.ini");
        // Neither the directory nor the file exists yet: Read gives "" and no sections are listed.
        Assert.Equal("", com_iniHelper.Read("S", "k", path));
        Assert.Empty(com_iniHelper.GetAllSectionNames(path));
        // Write creates the directory, the file, the section and the key as needed. Sections are
        // listed in the order they were first written, so B comes before A, and writing B/k again
        // replaces "1" with "4".
        com_iniHelper.Write("B", "k", "1", path);
        com_iniHelper.Write("A", "k", "2", path);
        com_iniHelper.Write("B", "j", "3", path);
        com_iniHelper.Write("B", "k", "4", path);
        Assert.Equal(new[] { "B", "A" }, com_iniHelper.GetAllSectionNames(path));
        Assert.Equal("4", com_iniHelper.Read("B", "k", path));
        Assert.Equal("3", com_iniHelper.Read("B", "j", path));
        Assert.Equal("2", com_iniHelper.Read("A", "k", path));
        // A key that exists in another section but not in A reads as "".
        Assert.Equal("", com_iniHelper.Read("A", "j", path));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ExcelRowsAreReadWithEmptyTextForAnEmptyRowAndCell()
    {
        string path = Path.Combine(Path.GetTempPath(), "rows_" + Guid.NewGuid().ToString("N") + ".xlsx");
        var book = new XSSFWorkbook();
        var sheet = book.CreateSheet("S");
        sheet.CreateRow(0).CreateCell(0).SetCellValue("name");
        // Row 1 is never created, and row 2 has only cell 1.
        sheet.CreateRow(2).CreateCell(1).SetCellValue("XA-01");
        using (var fs = File.Create(path)) book.Write(fs);
        // With two columns, each row up to the last one gives two strings. A missing row gives two
        // empty strings and a missing cell gives one.
        var rows = com_excelHelper.excel_read_row(path, "S", 2);
        File.Delete(path);
        Assert.Equal(new[] { new[] { "name", "" }, new[] { "", "" }, new[] { "", "XA-01" } }, rows);
    }

    [Fact]
    public void ControlsWithoutAnEntryAndAMissingLanguageFileKeepTheirText()
    {
        var frm = new FrmMain();
        string title = F<Label>(frm, "labelTitle").Text;
        try
        {
            // No language file exists for this name, so LoadLanguage leaves every text as built,
            // and looking up a single entry returns null.
            LanguageSwitch.DefaultLanguage = "Klingon";
            LanguageSwitch.LoadLanguage(frm);
            Assert.Equal("AT应用", F<Button>(frm, "BtAtApp").Text);
            Assert.Null(LanguageSwitch.ContolLoadLanguage(frm, "BtAtApp", "text"));
            LanguageSwitch.setLanguageToEnglish();
            LanguageSwitch.LoadLanguage(frm);
            Assert.Equal("AT App", F<Button>(frm, "BtAtApp").Text);
            // labelTitle has no English entry, so it keeps its text; an attribute name with no
            // entry also gives null.
            Assert.Equal(title, F<Label>(frm, "labelTitle").Text);
            Assert.Null(LanguageSwitch.ContolLoadLanguage(frm, "BtAtApp", "CloseText"));
        }
        finally
        {
            LanguageSwitch.setLanguageToEnglish();
            frm.Dispose();
        }
    }
}
