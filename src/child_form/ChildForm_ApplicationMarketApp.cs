/*
 * Shows a catalogue of firmware entries pulled from cloud object storage, and for each entry lets
 * the user download a firmware file or start a linked program. On load, a folder list for the
 * current language fills the series combo box. Selecting its first item raises
 * SelectedIndexChanged, which downloads a Wi-Fi INI file and a BLE INI file for that series and
 * turns each INI section into a row of controls in LayoutPanel1 or LayoutPanel2. Each row's
 * buttons call back into this form to toggle the row height, download on a background STA thread,
 * or start a program. The other members wrap an OssClient that AliyunOss must create before any of
 * them runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using combo_at.CBB.CBB_Common;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

using Aliyun.OSS;
using Aliyun.OSS.Common;
using System.Diagnostics;
using combo_at.common_class;

namespace combo_at.child_form
{
    public partial class ChildForm_ApplicationMarketApp : Form
    {
        /// <summary>
        /// Bucket used by PutObjectByUriWELVOTIX. It is static, so every instance of the form
        /// shares it, and GetUploadFileOssUrl's parameter of the same name hides it inside that
        /// method.
        /// </summary>
        public static string bucketName = "sample-bucket";

        string UpgradeLoadFilePath;
        string[] UpgradeLoadFileList;

        private const string accessKeyId = "<ACCESS_KEY_ID>";
        private const string accessKeySecret = "<ACCESS_KEY_SECRET>";



        private const string urlFirms = "https://firmware.example/COM-AT/COM-AT-FIRMS/";


        private const string endpoint = "https://test-bucket.example/TEST";

        public const string cdn = "http://test-bucket.example/TEST";

        /// <summary>
        /// Stays null until AliyunOss runs. Every wrapper below dereferences it without a check, so
        /// each caller in this form calls AliyunOss first.
        /// </summary>
        OssClient ossClient;
        public ClientConfiguration ossConfig;

        /// <summary>
        /// Builds a fresh client configuration and client from the endpoint and key constants. Each
        /// call replaces the previous client, so it can be called repeatedly before each download.
        /// </summary>
        public void AliyunOss()
        {
            //初始化ossClient

            this.ossConfig = new ClientConfiguration();
            // The client is bound to the fixed endpoint here. Calls that take a full Uri still go
            // through this client, which signs and sends them.
            ossClient = new OssClient(endpoint, accessKeyId, accessKeySecret, this.ossConfig);
        }

        /// <summary>
        /// 获取所有bucket
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllBucket()
        {
            // Any exception from the client is caught and thrown again, so callers see the same
            // exception type they would see without the try block.
            try
            {
                // Returns the names of the buckets the client lists. Both a null result and an
                // empty result become an empty list, so callers never receive null from this
                // method.
                var buckets = ossClient.ListBuckets();
                if (buckets != null && buckets.Count() > 0)
                {
                    return buckets.Select(e => e.Name).ToList();
                }

                return new List<string>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建存储空间
        /// </summary>
        /// <param name="bucketName">名称</param>
        public void CreateBucket(string bucketName)
        {
            try
            {
                // Checking for the bucket first makes a repeated call with an existing name do
                // nothing instead of asking the service to create it again.
                if (!ossClient.DoesBucketExist(bucketName))
                {
                    ossClient.CreateBucket(bucketName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除存储空间
        /// </summary>
        /// <param name="bucketName">名称</param>
        public void DeleteBucket(string bucketName)
        {
            try
            {
                // The request goes straight to the service. Failures such as a missing bucket
                // reach the caller through the rethrow.
                ossClient.DeleteBucket(bucketName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="bucketName">存储空间名称</param>
        /// <param name="key">名称</param>
        /// <param name="fileToUpload">上传文件路径</param>
        /// <returns></returns>
        public string PutObject(string bucketName, string key, string fileToUpload)
        {
            try
            {
                //上传文件
                var result = ossClient.PutObject(bucketName, key, fileToUpload);
                // The ETag returned by the service is passed back as the only result. It
                // identifies the stored object version.
                return result.ETag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过签名URL上传文件
        /// </summary>
        /// <param name="FileName">下载文件名</param>
        /// <param name="fileToUpload">上传文件路径</param>
        /// <returns></returns>
        public string PutObjectByUri(string FileName, string fileToUpload)
        {
            FileName = cdn + '/' + FileName;
            Console.WriteLine("PutObjectByUri FileName: {0} ", FileName);
            Console.WriteLine("PutObjectByUri fileToUpload: {0} ", fileToUpload);

            // The Uri is built outside the try block, so a malformed name throws
            // UriFormatException straight to the caller.
            Uri signedUrl = new Uri(FileName);

            try
            {
                //上传文件
                var result = ossClient.PutObject(signedUrl, fileToUpload);
                return result.ETag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过签名URL上传JOHHN文件
        /// </summary>
        /// <param name="FileName">文件名</param>
        /// <param name="fileToUpload">上传文件路径</param>
        /// <returns>url</returns>

        public string[] PutObjectByUriWELVOTIX(string FileName, string fileToUpload, string key)
        {

            var generatePresignedUriRequest = new GeneratePresignedUriRequest(bucketName, key, SignHttpMethod.Put)
            {
                Expiration = DateTime.Now.AddMinutes(30),
                ContentType = "image/*"
            };
            var signedUrl = ossClient.GeneratePresignedUri(generatePresignedUriRequest);
            string cdnUrl = cdn + signedUrl.AbsolutePath;
            string OssdUrl = signedUrl.AbsoluteUri;

            // Index 0 holds the CDN-style address and index 1 holds the full signed URL including
            // its query string.
            string[] url_cat = { cdnUrl, OssdUrl };
            return url_cat;
        }

        /// <summary>
        /// 通过字节流上传文件
        /// <param name="bucketName">存储空间名称</param>
        /// <param name="key">名称</param>
        /// <param name="binaryData">二进制流</param>
        /// <returns></returns>
        public string PutObject(string bucketName, string key, byte[] binaryData)
        {
            try
            {
                // The byte array is wrapped in a MemoryStream so it can use the stream overload of
                // PutObject. The whole array is uploaded from position zero.
                var stream = new MemoryStream(binaryData);
                //上传文件
                var result = ossClient.PutObject(bucketName, key, stream);
                return result.ETag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 下载文件
        /// <param name="bucketName">存储空间名称</param>
        /// <param name="key">名称</param>
        /// <returns></returns>
        public byte[] DownLoadObject(string bucketName, string key)
        {
            try
            {
                // Fetches the object and returns its content as a byte array. It returns null only
                // when the client returns no object.
                var ossObject = ossClient.GetObject(bucketName, key);

                if (ossObject != null)
                {
                    using (var stream = ossObject.Content)//把虚拟云ODD上面的对象复制到对象的位置流
                    {
                        // The buffer is sized from the reported content length, so the stream must
                        // support Length. An empty object gives a zero-length array, and the loop
                        // body never runs.
                        byte[] buffer = new byte[stream.Length];
                        // A single Read can return fewer bytes than asked for, so the loop keeps
                        // reading at the running offset until the buffer is full. A zero-byte read
                        // before that point means the connection ended early and raises
                        // EndOfStreamException.
                        for (int totalReadLength = 0, actualLen; totalReadLength < buffer.Length; totalReadLength += actualLen)   //循环分段读取
                            if ((actualLen = stream.Read(buffer, totalReadLength, buffer.Length - totalReadLength)) == 0)
                                throw new EndOfStreamException();   //连接在收完之前断开
                        // Rewinds the content stream after the copy. The buffer returned next
                        // already holds the full object.
                        stream.Seek(0, SeekOrigin.Begin);//把文件的指针放在开始
                        return buffer;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过签名URL下载文件
        /// <param name="signedUrl">签名URL</param>
        /// <returns></returns>
        public byte[] DownLoadObjectByUri(Uri signedUrl, string path)
        {
            try
            {
                // Downloads through a full Uri, writes the bytes to path, and returns them.
                // Callers in this form treat a null result as a failed download and let exceptions
                // reach their own catch blocks.
                var ossObject = ossClient.GetObject(signedUrl);


                if (ossObject != null)
                {

                    using (var stream = ossObject.Content)//把虚拟云ODD上面的对象复制到对象的位置流
                    {
                        // Same bounded read as DownLoadObject, written as one read followed by a
                        // loop. For example, with a length of 1000 where the first read returns
                        // 600, the loop asks for the remaining 400 at offset 600 and stops once
                        // 1000 bytes have arrived.
                        byte[] buffer = new byte[stream.Length];
                        int totalReadLength = 0;
                        int actualLen = stream.Read(buffer, 0, buffer.Length);
                        totalReadLength += actualLen;
                        while (totalReadLength < stream.Length)   //循环分段读取
                        {
                            actualLen = stream.Read(buffer, totalReadLength, buffer.Length - totalReadLength);
                            if (actualLen == 0)   //连接在收完之前断开
                                throw new EndOfStreamException();
                            totalReadLength += actualLen;
                        }

                        stream.Close();
                        // Creates or overwrites the file at path, and does so only after the whole
                        // buffer has been read. A failed transfer leaves any earlier file at that
                        // path untouched.
                        File.WriteAllBytes(path, buffer);
                        return buffer;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除文件
        /// <param name="bucketName">存储空间名称</param>
        /// <param name="key">名称</param>
        /// <returns></returns>
        public void DeleteObject(string bucketName, string key)
        {
            try
            {
                // Deletes one object by bucket and key. Errors reach the caller through the
                // rethrow.
                ossClient.DeleteObject(bucketName, key);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 复制文件
        /// <param name="sourceBucket">原对象所在Bucket名称</param>
        /// <param name="sourceObject">名称</param>
        /// <param name="targetBucket">目标对象所在Bucket</param>        
        /// /// <param name="targetObject">目标对象名称</param>
        /// <returns></returns>
        public void CopyObject(string sourceBucket, string sourceObject, string targetBucket, string targetObject)
        {
            try
            {
                // Builds new metadata for the copy, holding the two fixed header pairs below. It
                // is attached to the request so the copy carries these headers.
                ObjectMetadata metadata = new ObjectMetadata();
                metadata.AddHeader("mk1", "mv1");
                metadata.AddHeader("mk2", "mv2");

                CopyObjectRequest request = new CopyObjectRequest(sourceBucket, sourceObject, targetBucket, targetObject);
                request.NewObjectMetadata = metadata;

                ossClient.CopyObject(request);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取文件oss上传链接
        /// <param name="bucketName">存储空间名称</param>
        /// <param name="key">名称</param>
        /// <returns></returns>
        public string[] GetUploadFileOssUrl(string bucketName, string key)
        {
            // Same signing as PutObjectByUriWELVOTIX, but the bucket comes from the parameter
            // rather than the static field. It returns the CDN-style path at index 0 and the full
            // signed URL at index 1.
            var generatePresignedUriRequest = new GeneratePresignedUriRequest(bucketName, key, SignHttpMethod.Put)
            {
                Expiration = DateTime.Now.AddMinutes(30),
                ContentType = "image/*"
            };
            var signedUrl = ossClient.GeneratePresignedUri(generatePresignedUriRequest);

            string cdnUrl = cdn + signedUrl.AbsolutePath;
            string OssdUrl = signedUrl.AbsoluteUri;

            string[] url_cat = { cdnUrl, OssdUrl };
            return url_cat;
        }

        /// <summary>
        /// 获取文件oss删除链接
        /// <param name="bucketName">存储空间名称</param>
        /// <param name="key">名称</param>
        /// <returns></returns>
        public string GetDeleteFileOssUrl(string bucketName, string key)
        {
            //从一个Request url生成请求，可以重复使用，只要url没过期
            var generatePresignedUriRequest = new GeneratePresignedUriRequest(bucketName, key, SignHttpMethod.Delete)
            {
                Expiration = DateTime.Now.AddMinutes(15),
                ContentType = "image/*"
            };
            // The DELETE URL is valid for 15 minutes. As the comment above says, it can be reused
            // until then, and the same content type must be sent with it.
            var signedUrl = ossClient.GeneratePresignedUri(generatePresignedUriRequest);

            return signedUrl.AbsoluteUri;
        }

        public ChildForm_ApplicationMarketApp()
        {
            InitializeComponent();
        }

        private void ChildForm_ApplicationMarketApp_Load(object sender, EventArgs e)
        {
            // The interface language is applied first. DefaultLanguage, read just below, then
            // picks the CN or EN folder so the series names match the interface.
            LanguageSwitch.LoadLanguage(this);

            List<String> combo_list = null;
            if (LanguageSwitch.DefaultLanguage == "Chinese")
            {
                combo_list = OssCBB.GetOSS_FileFolderList("COM-AT/COM-AT-FIRMS-INFO/CN/");
            }
            else
            {
                combo_list = OssCBB.GetOSS_FileFolderList("COM-AT/COM-AT-FIRMS-INFO/EN/");
            }
            // A null list means the cloud listing failed. The form then shows a message and stays
            // with an empty combo box, so no series and no rows are loaded.
            if (combo_list == null)
            {
                MessageBox.Show("云端数据拉取失败");
                return;
            }

            foreach (String item in combo_list)
            {
                ModuleSeriesComboBox.Items.Add(item);
            }     
            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which is what loads the rows
            // for the first series. With no items the index is left unset and both panels stay
            // empty.
            if (ModuleSeriesComboBox.Items.Count > 0)
                ModuleSeriesComboBox.SelectedIndex = 0;
        }

        //初始化读取系统应用工具
        public void system_FirmsConfig(string path)
        {
            // Builds the Wi-Fi INI address from the series path. For example,
            // "COM-AT/COM-AT-FIRMS-INFO/EN/SeriesA" gives
            // ".../COM-AT/COM-AT-FIRMS-INFO/EN/SeriesA/system_WifiFirmsConfig.ini".
            string BaseUrl1 = "https://firmware.example/" + path + "/system_WifiFirmsConfig.ini";
            string PathFileName1 = FrmMain.System_firms_config_path;
            Uri signedUrl1 = new Uri(BaseUrl1);

            List<Control> labelList = new List<Control>();

            // The child controls are first copied into a list because removing controls while
            // enumerating the same ControlCollection would change the collection under the loop.
            foreach (Control item2 in this.LayoutPanel1.Controls)
            {
                labelList.Add(item2);
            }

            foreach (Control item2 in labelList)
            {
                this.LayoutPanel1.Controls.Remove(item2);
                // Each removed row is disposed as well, so its icon image and child controls are
                // released when the series changes.
                item2.Dispose();
            }


            // OssCBB.DownLoadObjectByUri signals success with 0, and only then is the downloaded
            // Wi-Fi INI parsed. A failed download leaves LayoutPanel1 empty, but the method still
            // goes on to the BLE file.
            if (OssCBB.DownLoadObjectByUri(signedUrl1, PathFileName1) == 0)
            {
                ini_read_add_other_firms(FrmMain.System_firms_config_path, LayoutPanel1);
            }

            string BaseUrl2 = "https://firmware.example/" + path + "/system_BleFirmsConfig.ini";
            PathFileName1 = FrmMain.System_ble_firms_config_path;
            signedUrl1 = new Uri(BaseUrl2);


            labelList.Clear();
            foreach (Control item2 in this.LayoutPanel2.Controls)
            {
                labelList.Add(item2);
            }

            foreach (Control item2 in labelList)
            {
                this.LayoutPanel2.Controls.Remove(item2);
                item2.Dispose();
            }
            // Any non-zero result returns early and leaves LayoutPanel2 empty after its old rows
            // were already cleared.
            if (OssCBB.DownLoadObjectByUri(signedUrl1, PathFileName1) != 0)
                return;

            ini_read_add_other_firms(FrmMain.System_ble_firms_config_path, LayoutPanel2);
        }

        //初始化读取系统应用工具
        public void system_FirmsConfig()
        {
            //获取一个URL，使用SDK给一个URL
            string BaseUrl = "https://firmware.example/COM-AT/COM-AT-FIRMS-INFO/system_WifiFirmsConfig.ini";
            string PathFileName = FrmMain.System_firms_config_path;
            // This overload uses the form's own wrapper rather than OssCBB, so the client is
            // created here before the download.
            AliyunOss();
            Uri signedUrl = new Uri(BaseUrl);

            var b = DownLoadObjectByUri(signedUrl, PathFileName);
            // A null buffer means no object came back. The method shows a message and returns, so
            // a failed Wi-Fi download also skips the BLE download below.
            if (b == null)
            {
                MessageBox.Show("system_FirmsConfig失败");
                return;
            }

            // Reads back the file just written and logs its text.
            string readText = File.ReadAllText(PathFileName);
            Console.WriteLine("PathFileName:{0}", readText);

            BaseUrl = "https://firmware.example/COM-AT/COM-AT-FIRMS-INFO/system_BleFirmsConfig.ini";
            PathFileName = FrmMain.System_ble_firms_config_path;
            AliyunOss();
            signedUrl = new Uri(BaseUrl);

            b = DownLoadObjectByUri(signedUrl, PathFileName);
            if (b == null)
            {
                MessageBox.Show("system_BleFirmsConfig失败");
                return;
            }

            readText = File.ReadAllText(PathFileName);
            Console.WriteLine("PathFileName:{0}", readText);
        }

        private void MoreDescription_Click(object sender, MouseEventArgs e)
        {
            // The sender is the "..." button. Its parent is the full-width row button and that
            // button's parent is the PanelEx row, so this cast only holds for rows built by the
            // add_*_Icon methods.
            var panel_ = (PanelEx)((Button)sender).Parent.Parent;
            // Toggles between 100 and 200 pixels. At 200 the row reveals the detail text box
            // placed at y=100, and any height other than exactly 100 collapses back to 100.
            if (panel_.Height == 100)
                panel_.Height = 200;
            else
                panel_.Height = 100;
        }
      
        //打开应用工具
        private void APP_Click(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // Concatenating with "" turns a null Tag into an empty string instead of throwing.
            string Start_path = "" + btn.Tag;
            Console.WriteLine("exe_path:{0}", Start_path);

            // Process.Start runs on a separate STA thread so the form's thread is not held up, and
            // any failure is shown in a message box from that thread.
            new Thread(() =>
            {
                try
                {
                    Process.Start(Start_path);      //打开外部执行文件
                }
                catch (Exception ex)
                {
                    MessageBox.Show("未能找到:" + ex.Message);
                }
            })
            { ApartmentState = ApartmentState.STA }.Start();
        }

        //直接在控件上下载固件
        private void download_Click(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // The download button sits inside the row's full-width button, so its Parent is that
            // Button. The parent's Tag holds the display name set in add_other_firms_Icon.
            Button inputButton = (Button)btn.Parent;

            Console.WriteLine("FileName:{0}", inputButton.Text);
            Console.WriteLine("FileName:{0}", inputButton.Tag);
            // The remote object is addressed by this button's own Tag, which is the INI section
            // name. The local file is named after the display name from the parent's Tag. For
            // example, section "fw1" with name "Demo" fetches urlFirms + "fw1" and saves it as
            // "<folder>/Demo".
            string Start_path = urlFirms + btn.Tag;
            string FileName = inputButton.Tag.ToString();
            Console.WriteLine("FileName:{0}", FileName);
            // FolderBrowserDialog needs a single-threaded apartment, so the dialog and the
            // download run on a new STA thread rather than the thread pool.
            new Thread(() =>
            {
                try
                {


                    FolderBrowserDialog dialog = new FolderBrowserDialog();
                    dialog.Description = "请选择保存所在文件夹";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (string.IsNullOrEmpty(dialog.SelectedPath))
                        {
                            System.Windows.Forms.MessageBox.Show("文件夹路径不能为空", "提示");
                            return;
                        }
                        string selectPath = dialog.SelectedPath;
                        Console.WriteLine(selectPath);
                        FileName = selectPath + "/" + FileName;


                        Console.WriteLine("Start_path:{0}", Start_path);
                        // A new client is created before every download. The Uri constructor can
                        // throw if the Tag makes the address malformed, and the catch below then
                        // shows the message.
                        AliyunOss();
                        Uri signedUrl = new Uri(Start_path);
                        // DownLoadObjectByUri returns null only when no object came back. Transfer
                        // and file errors arrive as exceptions and are reported by the catch block
                        // instead.
                        if (DownLoadObjectByUri(signedUrl, FileName) != null)
                        {
                            MessageBox.Show("固件下载成功");
                        }
                        else
                        {
                            MessageBox.Show("固件下载失败");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("未能找到:" + ex.Message);
                }
            })
            { ApartmentState = ApartmentState.STA }.Start();
        }

        private void ini_read_add_other_firms(string config_path, Panel Layout)
        {
            string list_firms_str = string.Empty;
            string name = string.Empty;
            string Description = string.Empty;
            string detailed_description = string.Empty;
            string icon_path = string.Empty;
            string exe_path = string.Empty;
            string english_Download = string.Empty;
            string english_Application = string.Empty;

            //读取固件配置文件，并创建主界面图标
            List<string> list_firms = com_iniHelper.GetAllSectionNames(config_path);
            // forthCount walks the section list from its end, so the loop adds rows in reverse
            // file order. For example, sections [A, B, C] produce rows for C, then B, then A. The
            // loop variable itself is not used for indexing.
            int forthCount = 1;
            foreach (string firms_str in list_firms)//逆序
            {
                list_firms_str = list_firms[list_firms.Count - forthCount];      //逆序
                forthCount++;
                Console.WriteLine("list_buttons_str:{0}", list_firms_str);
                // Chinese reads the plain keys. Any other language reads the "english_" keys for
                // the name, description, detail and the two button captions, while icon_path and
                // exec_path are shared by both.
                if (LanguageSwitch.DefaultLanguage == "Chinese")
                {
                    name = com_iniHelper.Read(list_firms_str, "name", config_path);
                    Description = com_iniHelper.Read(list_firms_str, "description", config_path);
                    detailed_description = com_iniHelper.Read(list_firms_str, "detailed_description", config_path);
                    english_Download = com_iniHelper.Read(list_firms_str, "Download", config_path);
                    english_Application = com_iniHelper.Read(list_firms_str, "Application", config_path);
                }
                else
                {
                    name = com_iniHelper.Read(list_firms_str, "english_name", config_path);
                    Description = com_iniHelper.Read(list_firms_str, "english_description", config_path);
                    detailed_description = com_iniHelper.Read(list_firms_str, "english_detailed_description", config_path);
                    english_Download = com_iniHelper.Read(list_firms_str, "english_Download", config_path);
                    english_Application = com_iniHelper.Read(list_firms_str, "english_Application", config_path);
                }
                icon_path = com_iniHelper.Read(list_firms_str, "icon_path", config_path);
                exe_path = com_iniHelper.Read(list_firms_str, "exec_path", config_path);
                // Each section becomes one row appended to the panel that was passed in, so the
                // Wi-Fi and BLE lists can share this method.
                add_other_firms_Icon(Layout, exe_path, list_firms_str, name, icon_path, Description, detailed_description, english_Download,
                    english_Application);
            }


        }

        private void ini_read_add_firms()
        {
            string list_firms_str = string.Empty;
            string name = string.Empty;
            string Description = string.Empty;
            string detailed_description = string.Empty;
            string icon_path = string.Empty;
            string exe_path = string.Empty;
            //读取固件配置文件，并创建主界面图标
            List<string> list_firms = com_iniHelper.GetAllSectionNames(FrmMain.System_firms_config_path);
            // Unlike ini_read_add_other_firms, this walks the sections of the main config in file
            // order, reads only the Chinese keys, and always places rows in LayoutPanel1 through
            // add_firms_Icon.
            foreach (string firms_str in list_firms)
            {
                list_firms_str = firms_str;
                Console.WriteLine("tag：" + list_firms_str);
                name = com_iniHelper.Read(list_firms_str, "name", FrmMain.System_firms_config_path);
                Description = com_iniHelper.Read(list_firms_str, "description", FrmMain.System_firms_config_path);
                detailed_description = com_iniHelper.Read(list_firms_str, "detailed_description", FrmMain.System_firms_config_path);
                icon_path = com_iniHelper.Read(list_firms_str, "icon_path", FrmMain.System_firms_config_path);
                exe_path = com_iniHelper.Read(list_firms_str, "exec_path", FrmMain.System_firms_config_path);
                Console.WriteLine("exe_path：" + exe_path);
                Console.WriteLine("添加工具：" + name);
                add_firms_Icon(exe_path, name, icon_path, Description, detailed_description);
            }
        }

        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        private void button_Click(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // The button's Tag is appended to the firmware base URL to form the remote address.
            string Start_path = urlFirms + btn.Tag;

            // The exe path is read from the PanelEx row's Tag, which add_firms_Icon sets. Here the
            // sender's direct parent must be that PanelEx.
            string exe_path = (string)((PanelEx)btn.Parent).Tag;
            Console.WriteLine("exe_path:{0}", exe_path);

            string FileName = Start_path.Substring(Start_path.LastIndexOf("/") + 1, Start_path.Length - 1 - Start_path.LastIndexOf("/"));
            Console.WriteLine("FileName:{0}", FileName);

            new Thread(() =>
            {
                try
                {
                    // A left click downloads the firmware. Any other mouse button starts the
                    // program instead.
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        FolderBrowserDialog dialog = new FolderBrowserDialog();
                        dialog.Description = "请选择保存所在文件夹";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (string.IsNullOrEmpty(dialog.SelectedPath))
                            {
                                System.Windows.Forms.MessageBox.Show("文件夹路径不能为空", "提示");
                                return;
                            }
                            string selectPath = dialog.SelectedPath;
                            Console.WriteLine(selectPath);
                            FileName = selectPath + "/" + FileName;


                            Console.WriteLine("Start_path:{0}", Start_path);
                            AliyunOss();
                            Uri signedUrl = new Uri(Start_path);

                            var result = DownLoadObjectByUri(signedUrl, FileName);
                            if (result != null)
                            {
                                MessageBox.Show("固件下载成功");
                            }
                            else
                            {
                                MessageBox.Show("固件下载失败");
                            }
                        }
                    }
                    else
                    {
                        Process.Start(exe_path);      //打开外部执行文件
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("未能找到:" + ex.Message);
                }
            })
            { ApartmentState = ApartmentState.STA }.Start();
        }

        private void add_other_firms_Icon(Panel panel, string exe_path, string FirmTag, string name, string icon_path, string Description, string detailed_description, string Download, string Application)
        {
            // Uses the row count of LayoutPanel1 as the TabIndex for every control in the new row,
            // even when the row is added to LayoutPanel2.
            int count = LayoutPanel1.Controls.Count;

            #region button
            Button button = new Button();
            button.Cursor = System.Windows.Forms.Cursors.Hand;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;

            button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            button.Location = new System.Drawing.Point(0, 0);
            button.Name = "button";
            button.Size = new System.Drawing.Size(950, 100);
            button.ForeColor = Color.FromArgb(36, 141, 162);

            button.BackColor = Color.Transparent;
            // An empty icon path, or a file that Image.FromFile cannot load, falls back to the
            // built-in resource icon, so every row always has an image.
            if (icon_path == string.Empty)
                button.Image = Properties.Resources.固件类图标;
            else
            {
                try
                {
                    button.Image = Image.FromFile(icon_path);
                }
                catch
                {
                    button.Image = Properties.Resources.固件类图标;
                }
            }
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TabIndex = count;
            // The display name is stored on the row button because download_Click reads it back
            // through the download button's Parent to name the saved file.
            button.Tag = name;



            //正文
            Label label1 = new Label();
            label1.FlatStyle = FlatStyle.Flat;
            label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(72, 20);
            label1.Name = "firmNameLabelTitle";
            label1.Size = new System.Drawing.Size(680, 28);
            label1.TabIndex = count;
            label1.Text = name;
            label1.TextAlign = ContentAlignment.MiddleLeft;

            Label label2 = new Label();
            label2.FlatStyle = FlatStyle.Flat;
            label2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(72, 43);
            label2.Name = "descriptionLabelTitle";
            label2.Size = new System.Drawing.Size(680, 28);
            label2.TabIndex = count;
            label2.Text = Description;
            label2.TextAlign = ContentAlignment.MiddleLeft;

            Button button1 = new Button();
            button1.Anchor = AnchorStyles.Right;
            // The "...", download and app buttons sit at x=640, 690 and 740, each 50 pixels wide,
            // so they lie side by side with no gap. They are anchored only to the right, so they
            // keep their distance from the row's right edge when the row is resized.
            button1.Location = new System.Drawing.Point(640, 30);
            button1.Name = "MoreDescription";
            button1.Tag = "MoreDescription";
            button1.Size = new System.Drawing.Size(50, 50);
            button1.TabIndex = count;
            button1.Text = "...";
            button1.MouseDown += new MouseEventHandler(this.MoreDescription_Click);

            Button button2 = new Button();
            button2.Anchor = AnchorStyles.Right;
            button2.Location = new System.Drawing.Point(690, 30);
            button2.Name = "downloadButton";
            // The section name, not the display name, becomes the remote object name in
            // download_Click.
            button2.Tag = FirmTag;
            button2.Size = new System.Drawing.Size(50, 50);
            button2.TabIndex = count;
            button2.Text = Download;
            button2.MouseDown += new MouseEventHandler(this.download_Click);

            Button button3 = new Button();
            button3.Anchor = AnchorStyles.Right;
            button3.Location = new System.Drawing.Point(740, 30);
            button3.Name = "app";
            // APP_Click passes this path to Process.Start. An empty exec_path entry makes that
            // call fail, and the failure is shown in a message box.
            button3.Tag = exe_path;
            button3.Size = new System.Drawing.Size(50, 50);
            button3.TabIndex = count;
            button3.Text = Application;
            button3.MouseDown += new MouseEventHandler(this.APP_Click);

            #endregion
            button.Controls.Add(label1);
            button.Controls.Add(label2);
            button.Controls.Add(button1);
            button.Controls.Add(button2);
            button.Controls.Add(button3);



            #region textBoxNote
            TextBox textboxNote = new TextBox();
            textboxNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The detail text box sits just below the 100-pixel row button. It stays hidden until
            // MoreDescription_Click grows the row to 200.
            textboxNote.Location = new System.Drawing.Point(0, 100);
            textboxNote.Multiline = true;
            textboxNote.Name = "textBoxNote";
            textboxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textboxNote.Size = new System.Drawing.Size(700, 100);
            textboxNote.TabIndex = count;
            textboxNote.Text = detailed_description;
            #endregion

            #region pPanelConter



            // The row panel is docked to the top, so the parent panel stacks the rows vertically
            // itself without any explicit location. Layout is suspended while the two children are
            // added.
            PanelEx panelConter_ = new PanelEx();
            panelConter_.SuspendLayout();
            panelConter_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelConter_.Dock = DockStyle.Top;
            panelConter_.Controls.Add(button);
            panelConter_.Controls.Add(textboxNote);

            panelConter_.Name = "panelConter";
            panelConter_.Size = new System.Drawing.Size(800, 100);
            panelConter_.TabIndex = count;

            panelConter_.ResumeLayout(false);

            Console.WriteLine("tabIndexCount;{0}", count);
            panel.Controls.Add(panelConter_);

            #endregion
        }

        private void add_firms_Icon(string exe_path, string name, string icon_path, string Description, string detailed_description)
        {
            // Same row layout as add_other_firms_Icon, with fixed Chinese captions and the three
            // buttons at x=558, 609 and 660, but the row always goes into LayoutPanel1.
            int count = LayoutPanel1.Controls.Count;

            #region button
            Button button = new Button();
            button.Cursor = System.Windows.Forms.Cursors.Hand;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;

            button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            button.Location = new System.Drawing.Point(0, 0);
            button.Name = "button";
            button.Size = new System.Drawing.Size(950, 100);
            button.ForeColor = Color.FromArgb(36, 141, 162);

            button.BackColor = Color.Transparent;
            if (icon_path == string.Empty)
                button.Image = Properties.Resources.固件类图标;
            else
            {
                try
                {
                    button.Image = Image.FromFile(icon_path);
                }
                catch
                {
                    button.Image = Properties.Resources.固件类图标;
                }
            }
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TabIndex = count;
            button.Tag = name;



            //正文
            Label label1 = new Label();
            label1.FlatStyle = FlatStyle.Flat;
            label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(72, 20);
            label1.Name = "firmNameLabelTitle";
            label1.Size = new System.Drawing.Size(680, 28);
            label1.TabIndex = count;
            label1.Text = name;
            label1.TextAlign = ContentAlignment.MiddleLeft;

            Label label2 = new Label();
            label2.FlatStyle = FlatStyle.Flat;
            label2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(72, 43);
            label2.Name = "descriptionLabelTitle";
            label2.Size = new System.Drawing.Size(680, 28);
            label2.TabIndex = count;
            label2.Text = Description;
            label2.TextAlign = ContentAlignment.MiddleLeft;

            Button button1 = new Button();
            button1.Anchor = AnchorStyles.Right;
            button1.Location = new System.Drawing.Point(558, 30);
            button1.Name = "MoreDescription";
            button1.Tag = "MoreDescription";
            button1.Size = new System.Drawing.Size(50, 50);
            button1.TabIndex = count;
            button1.Text = "...";
            button1.MouseDown += new MouseEventHandler(this.MoreDescription_Click);

            Button button2 = new Button();
            button2.Anchor = AnchorStyles.Right;
            button2.Location = new System.Drawing.Point(609, 30);
            button2.Name = "downloadButton";
            // Here the download button's Tag is the display name, so download_Click fetches
            // urlFirms + name rather than a section name.
            button2.Tag = name;
            button2.Size = new System.Drawing.Size(50, 50);
            button2.TabIndex = count;
            button2.Text = "下载";
            button2.MouseDown += new MouseEventHandler(this.download_Click);

            Button button3 = new Button();
            button3.Anchor = AnchorStyles.Right;
            button3.Location = new System.Drawing.Point(660, 30);
            button3.Name = "app";
            button3.Tag = exe_path;
            button3.Size = new System.Drawing.Size(50, 50);
            button3.TabIndex = count;
            button3.Text = "应用";
            button3.MouseDown += new MouseEventHandler(this.APP_Click);

            #endregion

            button.Controls.Add(label1);
            button.Controls.Add(label2);
            button.Controls.Add(button1);
            button.Controls.Add(button2);
            button.Controls.Add(button3);



            #region textBoxNote
            TextBox textboxNote = new TextBox();
            textboxNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textboxNote.Location = new System.Drawing.Point(0, 100);
            textboxNote.Multiline = true;
            textboxNote.Name = "textBoxNote";
            textboxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textboxNote.Size = new System.Drawing.Size(700, 100);
            textboxNote.TabIndex = count;
            textboxNote.Text = detailed_description;
            #endregion

            #region pPanelConter



            PanelEx panelConter_ = new PanelEx();
            panelConter_.SuspendLayout();
            // The row is added to LayoutPanel1 before it is configured. Its layout is suspended
            // first, so the settings below are applied together when layout resumes.
            LayoutPanel1.Controls.Add(panelConter_);

            panelConter_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelConter_.Dock = DockStyle.Top;
            panelConter_.Controls.Add(button);
            panelConter_.Controls.Add(textboxNote);

            // Places the row count times 102 pixels down. For example, the third row with count 2
            // gets y=204, though Dock Top also sets the position.
            panelConter_.Location = new System.Drawing.Point(0, count * 102);
            panelConter_.Name = "panelConter";
            panelConter_.Size = new System.Drawing.Size(800, 100);
            panelConter_.Start_path = null;
            panelConter_.TabIndex = count;
            // The exe path on the row's Tag is what button_Click reads when the full-width button
            // gets a non-left click.
            panelConter_.Tag = exe_path;

            panelConter_.ResumeLayout(false);

            Console.WriteLine("tabIndexCount;{0}", count);

            #endregion
        }


        private void flowLayoutPanel_Firms_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void flowLayoutPanel_Firms_DragDrop(object sender, DragEventArgs e)
        {
            string list_firms_str = string.Empty;
            string name = string.Empty;
            string Description = string.Empty;
            string detailed_description = string.Empty;
            string icon_path = string.Empty;
            string exe_path = string.Empty;

            //获取拖动过来的文件信息
            string exe_path_Save = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();

            Console.WriteLine(exe_path_Save);
            Console.WriteLine("------开始抽取图标-----");

            //保存图标
            Image bmap = Icon.ExtractAssociatedIcon(exe_path_Save).ToBitmap();  //读取其中的图标
            string tag_name = Path.GetFileName(exe_path_Save);
            tag_name = Path.GetFileNameWithoutExtension(tag_name);

            //保存提取出的图标
            try
            {
                // Saves to a Firms folder relative to the current directory. A failed save is
                // ignored, and the INI entry below still points at that path.
                bmap.Save(@"Firms\" + tag_name + ".PNG");
            }
            catch
            {

            }

            // Derives the INI section from the file name without extension. For example, dropping
            // "C:\Tools\flash.exe" gives the section "flash_firm", the name "flash" and the icon
            // "Firms\flash.PNG".
            list_firms_str = tag_name + "_firm";
            name = tag_name;
            icon_path = "Firms\\" + tag_name + ".PNG";
            exe_path = exe_path_Save;


            Console.WriteLine("tag:{0}", list_firms_str);
            // Writes the three keys read by ini_read_add_firms into the main config file, so the
            // dropped program appears there the next time that file is read.
            com_iniHelper.Write(list_firms_str, "name", name, FrmMain.System_firms_config_path);
            com_iniHelper.Write(list_firms_str, "icon_path", icon_path, FrmMain.System_firms_config_path);
            com_iniHelper.Write(list_firms_str, "exec_path", exe_path, FrmMain.System_firms_config_path);

        }

     
        private void ModuleSeriesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string url = null;
            // Rebuilds the same language prefix that the Load handler used, so the selected text
            // names a folder that exists under that prefix.
            if (LanguageSwitch.DefaultLanguage == "Chinese")
            {
                 url = "COM-AT/COM-AT-FIRMS-INFO/CN/";
            }
            else
            {
                url = "COM-AT/COM-AT-FIRMS-INFO/EN/";
            }
            // Appends the selected series to the prefix. For example, English with "SeriesA" loads
            // "COM-AT/COM-AT-FIRMS-INFO/EN/SeriesA", which replaces the rows in both panels.
            system_FirmsConfig(url+ ModuleSeriesComboBox.Text);
        }
    }
}
