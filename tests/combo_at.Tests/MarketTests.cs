/*
 * Tests drive the application-market form and the OssCBB storage helpers against plain folders on
 * disk, where a bucket is a top-level directory and an object key is a relative path inside it.
 * Each test picks its storage by setting OSS_STUB_ROOT, either to the checked-in sample tree
 * through Sample or to a per-test temp folder filled by Storage. The form's private fields and
 * click handlers are reached through reflection. Dispose clears the variable, restores the Chinese
 * default language and deletes the temp folder, because both the variable and the language are
 * process-wide and would otherwise carry into later tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aliyun.OSS.Model;
using combo_at.CBB.CBB_Common;
using combo_at.child_form;
using combo_at.common_class;
using Xunit;

// The storage stand-in reads its folder from OSS_STUB_ROOT: the sample in stubs/oss-sample, or a temp folder.
public class MarketTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder name.
    /// </summary>
    readonly string temp = Path.Combine(Path.GetTempPath(), "market-" + Guid.NewGuid().ToString("N"));

    static string Sample()
    {
        // Walks up from the test binary folder to the first ancestor that contains a "stubs"
        // directory.
        var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
        return Path.Combine(d.FullName, "stubs", "oss-sample");
    }

    /// <summary>
    /// Passing null removes the variable. Dispose relies on this, and after it the storage helpers
    /// have no storage at all.
    /// </summary>
    static void Root(string path) => Environment.SetEnvironmentVariable("OSS_STUB_ROOT", path);

    // Temp storage with bucket amps holding these keys (content = key; a key ending in "/" is a folder).
    void Storage(params string[] keys)
    {
        foreach (var k in keys)
        {
            var p = Path.Combine(temp, "amps", k);
            // For a folder key such as "f/", the combined path ends in a separator and that
            // directory itself is created. For a file key such as "d/sub/b.txt", only
            // temp/amps/d/sub is created.
            Directory.CreateDirectory(k.EndsWith("/") ? p : Path.GetDirectoryName(p));
            if (!k.EndsWith("/")) File.WriteAllText(p, k);
        }
        // Root is set only after every key is on disk, so each call also switches storage to the
        // temp folder.
        Root(temp);
    }

    /// <summary>
    /// Throws if no private instance field has that name, which fails the test.
    /// </summary>
    static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Calls the private "&lt;ControlName&gt;_Click" handler directly with the control as sender
    /// and null event args, so no real mouse event is needed.
    /// </summary>
    static void Click(Form form, Control button) =>
        form.GetType().GetMethod(button.Name + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { button, null });

    /// <summary>
    /// Each tile's title sits two levels down: tile, then its "button" child, then
    /// "firmNameLabelTitle". The ordinal sort makes the check independent of the order in which
    /// tiles are added.
    /// </summary>
    static string[] Titles(Panel layout) => layout.Controls.Cast<Control>()
        .Select(t => t.Controls["button"].Controls["firmNameLabelTitle"].Text).OrderBy(s => s, StringComparer.Ordinal).ToArray();

    public void Dispose()
    {
        Root(null);
        // The first test switches to English, and the language is static state.
        LanguageSwitch.DefaultLanguage = "Chinese";
        if (Directory.Exists(temp)) Directory.Delete(temp, true);
    }

    [Fact]
    public void Series_list_fills_and_a_series_shows_its_firmware_tiles()
    {
        Root(Sample());
        using (var form = new ChildForm_ApplicationMarketApp())
        {
            form.Show();
            var combo = Field<ComboBox>(form, "ModuleSeriesComboBox");
            Panel wifi = Field<Panel>(form, "LayoutPanel1"), ble = Field<Panel>(form, "LayoutPanel2");
            // The first series is selected when the form loads, so its tiles appear without any
            // selection; LayoutPanel1 and LayoutPanel2 each hold one group of tiles.
            Assert.Equal(new[] { "XA系列", "XB系列" }, combo.Items.Cast<string>());
            Assert.Equal(new[] { "XA-01 标准AT固件 V1.2.0", "XA-02 MQTT固件 V2.0.1" }, Titles(wifi));
            Assert.Equal(new[] { "XA-01 BLE透传固件 V1.0.3" }, Titles(ble));
            // Changing the selection rebuilds the tiles; the second series has one tile in
            // LayoutPanel1.
            combo.SelectedIndex = 1;
            Assert.Equal(new[] { "XB-10 标准AT固件 V1.0.0" }, Titles(wifi));

            var tile = (PanelEx)wifi.Controls[0];
            var more = tile.Controls["button"].Controls["MoreDescription"];
            // Each click on MoreDescription toggles the tile between 200 and 100 pixels high.
            Click(form, more);
            Assert.Equal(200, tile.Height);
            Click(form, more);
            Assert.Equal(100, tile.Height);
        }
        // A new form reads the language when it is built, so only the second form shows English
        // names.
        LanguageSwitch.DefaultLanguage = "English";
        using (var form = new ChildForm_ApplicationMarketApp())
        {
            form.Show();
            Assert.Equal(new[] { "XA_Series", "XB_Series" }, Field<ComboBox>(form, "ModuleSeriesComboBox").Items.Cast<string>());
            Assert.Equal(new[] { "XA-01 BLE transparent firmware V1.0.3" }, Titles(Field<Panel>(form, "LayoutPanel2")));
        }
    }

    [Fact]
    public void Download_saves_the_tiles_firmware_file()
    {
        Root(Sample());
        Directory.CreateDirectory(temp);
        // Private static base address; appending a firmware file name gives the object's address.
        string url = (string)typeof(ChildForm_ApplicationMarketApp).GetField("urlFirms", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        using (var form = new ChildForm_ApplicationMarketApp())
        {
            // The client is set up with AliyunOss before any download.
            form.AliyunOss();
            form.DownLoadObjectByUri(new Uri(url + "XA-01_AT_V1.2.0.bin"), Path.Combine(temp, "fw"));
            // With no such object in storage, this form method throws, whereas
            // OssCBB.DownLoadObjectByUri returns -1 in the last test.
            Assert.ThrowsAny<Exception>(() => form.DownLoadObjectByUri(new Uri(url + "XB-10_AT_V1.0.0.bin"), Path.Combine(temp, "no")));
        }
        Assert.Equal(File.ReadAllBytes(Path.Combine(Sample(), "amps/COM-AT/COM-AT-FIRMS/XA-01_AT_V1.2.0.bin")), File.ReadAllBytes(Path.Combine(temp, "fw")));
    }

    [Fact]
    public void Page_uploads_copies_and_deletes_in_the_storage()
    {
        Storage("f/");
        // A second bucket for PutObjectByUri, which writes under its TEST/ prefix as the assertion
        // further down checks.
        Directory.CreateDirectory(Path.Combine(temp, "test-bucket.example"));
        // 大于存储一次交出的4096字节
        byte[] data = Enumerable.Range(0, 10000).Select(i => (byte)(i % 251)).ToArray();
        // The 10000-byte content makes every read loop over several 4096-byte chunks.
        string file = Path.Combine(temp, "up.txt");
        File.WriteAllBytes(file, data);
        using (var form = new ChildForm_ApplicationMarketApp())
        {
            form.AliyunOss();
            form.CreateBucket("b2");
            // CreateBucket adds a directory, so the listing holds both prepared buckets plus b2.
            Assert.Equal(new[] { "amps", "b2", "test-bucket.example" }, form.GetAllBucket().OrderBy(s => s));
            // The returned string is compared with the value expected for this exact content.
            Assert.Equal("BBF1C77538F97CEEB1E03126EDAA3594", form.PutObject("b2", "x/fw.bin", data));
            form.CopyObject("b2", "x/fw.bin", "amps", "fw.bin");
            Assert.Equal(data, form.DownLoadObject("amps", "fw.bin"));
            form.PutObjectByUri("a/up.txt", file);
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(temp, "test-bucket.example/TEST/a/up.txt")));
            // Element 1 of the returned array is an address that DownLoadObjectByUri can fetch.
            Assert.Equal(data, form.DownLoadObjectByUri(new Uri(form.GetUploadFileOssUrl("amps", "fw.bin")[1]), Path.Combine(temp, "d")));
            var delete = new Uri(form.GetDeleteFileOssUrl("amps", "fw.bin"));
            // The signed delete address has the bucket as host, the key as path and a Signature
            // query parameter.
            Assert.Equal(("amps", "/fw.bin"), (delete.Host, delete.AbsolutePath));
            Assert.Contains("&Signature=", delete.Query);
            // A bucket that still holds objects can't be deleted; the object and then its "x/"
            // folder marker are removed first.
            Assert.ThrowsAny<Exception>(() => form.DeleteBucket("b2"));
            form.DeleteObject("b2", "x/fw.bin");
            form.DeleteObject("b2", "x/");
            form.DeleteBucket("b2");
            Assert.DoesNotContain("b2", form.GetAllBucket());
        }
    }

    [Fact]
    public void Use_log_is_appended_at_the_objects_length()
    {
        Storage("COM-AT/COM-AT-USE-LOG/u1.txt");
        var oss = new OssCBB();
        // The object starts with its own key as content, so appending at its length gives the key
        // followed by "+run".
        Assert.True(oss.writeUseLogFile("+run", "u1"));
        Assert.Equal("COM-AT/COM-AT-USE-LOG/u1.txt+run", File.ReadAllText(Path.Combine(temp, "amps/COM-AT/COM-AT-USE-LOG/u1.txt")));
        // A log whose object doesn't exist is not created; the call returns false.
        Assert.False(oss.writeUseLogFile("+run", "u2"));
        // An append whose Position differs from the object's current length throws.
        Assert.ThrowsAny<Exception>(() => OssCBB.OssClient.AppendObject(new AppendObjectRequest("amps", "COM-AT/COM-AT-USE-LOG/u1.txt")
        { Position = 1, Content = new MemoryStream(new byte[1]) }));
        Directory.Delete(Path.Combine(temp, "amps/COM-AT/COM-AT-USE-LOG"), true);
        // With the log folder gone, writing returns false.
        Assert.False(oss.writeUseLogFile("+run", "u1"));
    }

    [Fact]
    public void Folder_download_takes_every_file_past_one_listing_page_and_walks_subfolders()
    {
        // 一页最多列出100项
        var files = Enumerable.Range(0, 105).Select(i => $"f{i:D3}.txt").Concat(new[] { "-old.txt" }).ToArray();
        // 106 files sit in d/, more than one 100-item listing page, plus a file in a subfolder and
        // an empty folder marker. "-old.txt" sorts ordinally before every "f" name.
        Storage(files.Select(f => "d/" + f).Concat(new[] { "d/sub/b.txt", "d/sub/empty/" }).ToArray());
        string local = Path.Combine(temp, "local");
        OssCBB.DownLoadFileFolder(local, "d/");
        // Only files directly under d/ land in the local folder itself; subfolder files go into
        // matching local subfolders.
        Assert.Equal(files.OrderBy(f => f, StringComparer.Ordinal), Directory.GetFiles(local).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
        Assert.Equal("d/sub/b.txt", File.ReadAllText(Path.Combine(local, "sub", "b.txt")));
        // An empty folder marker still produces a local directory.
        Assert.True(Directory.Exists(Path.Combine(local, "sub", "empty")));
    }

    [Fact]
    public void Folder_list_gives_subfolders_and_null_without_storage_or_bucket()
    {
        // No OSS_STUB_ROOT is set yet, so there is no storage and the list is null.
        Assert.Null(OssCBB.GetOSS_FileFolderList("p/"));
        Storage("p/x/deep/1.bin", "p/y/", "p/z.txt", "q/w/");
        // Only direct subfolders under p/ are listed: x comes from a nested file and y from a
        // marker. z.txt is a file, and q/ lies outside the prefix.
        Assert.Equal(new[] { "x", "y" }, OssCBB.GetOSS_FileFolderList("p/"));
        // A missing object makes this static download return -1, while DownLoadFile throws for the
        // same key.
        Assert.Equal(-1, OssCBB.DownLoadObjectByUri(new Uri("https://amps/p/none.bin"), Path.Combine(temp, "n")));
        Assert.ThrowsAny<Exception>(() => OssCBB.DownLoadFile(Path.Combine(temp, "n"), "p/none.bin"));
        // Once the bucket is gone, listing gives null, the folder download returns without
        // throwing, and even an object that was present gives -1.
        Directory.Delete(Path.Combine(temp, "amps"), true);
        Assert.Null(OssCBB.GetOSS_FileFolderList("p/"));
        OssCBB.DownLoadFileFolder(Path.Combine(temp, "local"), "p/");
        Assert.Equal(-1, OssCBB.DownLoadObjectByUri(new Uri("https://amps/p/z.txt"), Path.Combine(temp, "n")));
    }
}
