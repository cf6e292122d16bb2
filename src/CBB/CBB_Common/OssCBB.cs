/*
 * Lists, downloads and appends to objects in one OSS bucket, all through one lazily created shared
 * client. Listing goes through ListAllObjects, which follows the request's Marker across pages and
 * merges them into one listing. GetOSS_FileFolderList and GetOSS_FileFolder list one level under a
 * prefix using "/" as the delimiter. DownLoadFileFolder walks the returned common prefixes
 * recursively and fetches each object with DownLoadFile. Most methods print failures to the
 * console and return null, false or -1, but DownLoadFile lets exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Aliyun.OSS;
using Aliyun.OSS.Util;
using Aliyun.OSS.Model;
using System.IO;
using NPOI.Util;

namespace combo_at.CBB.CBB_Common
{
    class OssCBB
    {
        /// <summary>
        /// The bucket name is public and not readonly, so assigning it points every method in this
        /// class at another bucket.
        /// </summary>
        public static string bucketName = "amps";// 请填写您自己的bucket名字和EP信息
        private const string accessKeyId = "YOUR_ACCESS_KEY_ID";
        private const string accessKeySecret = "YOUR_ACCESS_KEY_SECRET";
        private const string endpoint = "http://oss-cn-hangzhou.aliyuncs.com";

        /// <summary>
        /// This lock object guards only the one-time creation of the shared client.
        /// </summary>
        private static readonly object _synclock = new object();
        private static OssClient _ossClient;
        public static OssClient OssClient
        {
            get
            {
                // The unlocked check skips the lock on every call after the client exists.
                if (_ossClient == null)
                {

                    lock (_synclock)
                    {
                        // The second check inside the lock means two threads that both passed the
                        // first check still create only one client.
                        if (_ossClient == null)
                        {
                            _ossClient = new OssClient(endpoint, accessKeyId, accessKeySecret);
                        }

                    }
                }
                return _ossClient;
            }
        }

        //获取某一个目录下的所有子目录
        public static List<string> GetOSS_FileFolderList(string FileFolderPrefix)
        {
            // The method returns the bare subfolder names one level below the prefix. It returns
            // an empty list when there are none, and null when the bucket is missing or any call
            // throws.
            var ossClient = OssClient;
            //bucketName Bucket不存在的情况
            try
            {
                // Bucket存在检查。
                if (!ossClient.DoesBucketExist(bucketName))
                {
                    Console.WriteLine("bucketName不存在");
                    return null;
                }
                var listObjectsRequest = new ListObjectsRequest(bucketName);
                listObjectsRequest.Delimiter = "/";
                listObjectsRequest.Prefix = FileFolderPrefix;
                var objectListing = ListAllObjects(listObjectsRequest);
                var result = new List<string>();
                //得到所有的文件夹
                foreach (var commonPrefix in objectListing.CommonPrefixes)
                {
                    // The part after the prefix is kept. For example, with prefix "a/b/" the
                    // common prefix "a/b/c/" becomes "c/", and the next line drops the trailing
                    // "/" to give "c".
                    string tag = commonPrefix.Substring(commonPrefix.IndexOf(listObjectsRequest.Prefix) + listObjectsRequest.Prefix.Length);
                    tag = tag.Substring(0, tag.Length - 1);
                    Console.WriteLine(string.Format("File name:{0}", tag));
                    result.Add(tag);
                }
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("List objects failed. {0}", ex.Message));
                return null;
            }
        }
        /// <summary>
        /// The method returns 0 on success, and also when GetObject returns null and nothing is
        /// written. It returns -1 on any exception.
        /// </summary>
        public static int DownLoadObjectByUri(System.Uri signedUrl, string path)
        {
            OssObject result = null;
            var ossClient = OssClient;
            try
            {
                result = ossClient.GetObject(signedUrl);
                if (result != null)
                {
                    using (var requestStream = result.Content)
                    {
                        // The buffer is sized from the stream's Length, so the whole object is
                        // held in memory before it is written to the file.
                        byte[] buf = new byte[requestStream.Length];
                        int lenth = 0;
                        int readLeng = requestStream.Read(buf, 0, buf.Length);

                        lenth = lenth + readLeng;
                        // A single Read may return fewer bytes than asked for, so reading
                        // continues into the rest of the buffer until Length bytes have arrived.
                        while (lenth < requestStream.Length)
                        {
                            readLeng = requestStream.Read(buf, lenth, buf.Length - lenth);
                            if (readLeng == 0)//连接在收完之前断开
                                throw new EndOfStreamException();
                            lenth = lenth + readLeng;
                        }

                        requestStream.Close();
                        File.WriteAllBytes(path, buf);
                    }
                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// This is an instance method, unlike the rest of the class, so callers need an OssCBB
        /// object to use it.
        /// </summary>
        public bool writeUseLogFile(string content, string FileName)
        {
            OssClient ossClient = OssClient;
            try
            {
                if (!ossClient.DoesBucketExist(bucketName))
                {
                    Console.WriteLine("bucketName不存在");
                    return false;
                }
                string filePath = "COM-AT/COM-AT-USE-LOG/"; //OSS上的文件夹
                // A key ending in "/" names the folder placeholder object, so the log is only
                // written when that placeholder exists.
                if (!ossClient.DoesObjectExist(bucketName, filePath))  //判断文件夹是否存在
                {
                    Console.WriteLine("DirectoryName不存在");
                    return false;
                }
                //获取日志文件的大小
                string OSS_FileName = filePath + FileName + ".txt";
                ObjectMetadata objectMetadata = new ObjectMetadata();
                // The current object length is the offset where the append must start. If the log
                // object does not exist, GetObjectMetadata throws, and the catch returns false.
                long position = ossClient.GetObjectMetadata(bucketName, OSS_FileName).ContentLength;

                // The metadata marks the appended text as UTF-8 plain text, which matches the
                // encoding used on the next line.
                objectMetadata.ContentType = "text/plain; charset=utf-8";
                var inStream = new ByteArrayInputStream(Encoding.UTF8.GetBytes(content));
                var request = new AppendObjectRequest(bucketName, OSS_FileName)
                {
                    Position = position,
                    ObjectMetadata = objectMetadata,
                    Content = inStream
                };

                // The append succeeds only if Position equals the object's current length, so the
                // content lands right after the existing log text.
                ossClient.AppendObject(request);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("OSS文件写入异常:" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// The object is copied in 4096-byte chunks, and nothing here catches exceptions from
        /// GetObject, opening the file or the copy.
        /// </summary>
        public static void DownLoadFile(string downloadFilename, string key)
        {
            var client = OssClient;
            var objectResult = client.GetObject(bucketName, key);

            using (Stream stream = objectResult.Content)
            {
                using (FileStream downloadFileStream = File.Open(downloadFilename, FileMode.OpenOrCreate))
                {
                    int length = 4096;
                    byte[] buf = new byte[length];
                    do
                    {
                        // The loop ends when Read returns 0. That last pass writes zero bytes,
                        // which leaves the file unchanged.
                        length = stream.Read(buf, 0, length);
                        downloadFileStream.Write(buf, 0, length);
                    } while (length != 0);
                }
            }
        }

        /// <summary>
        /// The method mirrors the remote folder into LocalPath, creating local directories as it
        /// recurses into each subfolder.
        /// </summary>
        public static void DownLoadFileFolder(string LocalPath, string RemotePath)
        {
            if (!Directory.Exists(LocalPath))
            {
                Directory.CreateDirectory(LocalPath);
            }
            ObjectListing list = GetOSS_FileFolder(RemotePath);
            if (list == null)//bucket不存在或列出失败（已输出原因）
                return;

            foreach (var item in list.ObjectSummaries)
            {
                string dir = item.Key;
                string fileName = Path.GetFileName(dir);
                string downloadFilename = LocalPath + "/" + fileName;

                Console.WriteLine("downloadFilename:" + downloadFilename);
                // A key ending in "/" is a folder placeholder. Path.GetFileName returns an empty
                // name for it, so the path ends in "/" and nothing is downloaded.
                if (downloadFilename.EndsWith("/"))
                {
                    continue;
                }
                // A file that already exists locally is skipped, so running this again fetches
                // only the objects that are missing.
                if (File.Exists(downloadFilename))
                {
                    continue;
                }
                DownLoadFile(downloadFilename, dir);
            }
            foreach (var item in list.CommonPrefixes)
            {
                // The trailing "/" is removed and the text after the last "/" is kept. For
                // example, "a/b/c/" becomes "a/b/c" and then "c".
                string folderName = item.Substring(0, item.Length - 1);
                folderName = folderName.Substring(folderName.LastIndexOf("/") + 1, folderName.Length - folderName.LastIndexOf("/") - 1);
                Console.WriteLine("var:" + folderName);
                // The full common prefix becomes the remote path for the recursive call, so deeper
                // levels keep their complete key.
                DownLoadFileFolder(LocalPath + "/" + folderName, item);
            }
        }
        /// <summary>
        /// The method returns the listing itself, both object summaries and common prefixes, or
        /// null on a missing bucket or any exception.
        /// </summary>
        public static ObjectListing GetOSS_FileFolder(string FileFolderPrefix)
        {
            var ossClient = OssClient;
            //bucketName Bucket不存在的情况
            try
            {
                // Bucket存在检查。
                if (!ossClient.DoesBucketExist(bucketName))
                {
                    Console.WriteLine("bucketName不存在");
                    return null;
                }
                var listObjectsRequest = new ListObjectsRequest(bucketName);
                listObjectsRequest.Delimiter = "/";
                listObjectsRequest.Prefix = FileFolderPrefix;
                // Marker makes the listing start after the folder's own key (the prefix with one
                // trailing "/"), so only keys that sort after it are returned.
                listObjectsRequest.Marker = FileFolderPrefix.TrimEnd('/') + "/";
                //得到所有的文件夹
                return ListAllObjects(listObjectsRequest);
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("List objects failed. {0}", ex.Message));
                return null;
            }
        }

        //一次列出最多MaxKeys个（默认100）；列表被截断时从NextMarker接着列出，合并为一个列表
        static ObjectListing ListAllObjects(ListObjectsRequest request)
        {
            // The first page's listing is the object returned, and later pages are added into its
            // collections.
            var listing = OssClient.ListObjects(request);
            // The loop tests each new page's IsTruncated. The merged listing keeps the first
            // page's flags and marker.
            for (var page = listing; page.IsTruncated; )
            {
                // Setting the Marker changes the caller's request object. For example, 250 keys at
                // 100 per page take three calls, and the merged listing ends up with all 250.
                request.Marker = page.NextMarker;
                page = OssClient.ListObjects(request);
                listing.ObjectSummaries.AddRange(page.ObjectSummaries);
                listing.CommonPrefixes.AddRange(page.CommonPrefixes);
            }
            return listing;
        }
    }
}
