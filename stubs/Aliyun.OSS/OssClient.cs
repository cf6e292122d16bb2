// Stand-in for the Aliyun OSS .NET SDK (object storage client), written only from what OssCBB and
// ChildForm_ApplicationMarketApp call. No network: the storage is the folder named by the environment
// variable OSS_STUB_ROOT, read on each call. A bucket is the folder <root>/<bucket>, a key a file under it,
// a key ending in "/" a folder (a folder object); a URL, signed or not, maps to <root>/<host>/<path>.
// A missing bucket or key throws, as the storage answers; an ETag is the MD5 of the content.
// Object metadata is accepted but not kept. An object's content is read as from the network, at most
// 4096 bytes a Read; a listing gives at most MaxKeys (100 by default) entries a page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Aliyun.OSS.Common;
using Aliyun.OSS.Model;
using Aliyun.OSS.Util;

namespace Aliyun.OSS
{
    public class OssClient
    {
        readonly Uri endpoint;
        readonly string accessKeyId, accessKeySecret;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
            : this(endpoint, accessKeyId, accessKeySecret, new ClientConfiguration()) { }

        /// <summary>
        /// The configuration argument is ignored here; in the SDK it carries client settings such
        /// as timeouts and the proxy.
        /// </summary>
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, ClientConfiguration configuration)
        {
            this.endpoint = new Uri(endpoint);
            this.accessKeyId = accessKeyId;
            this.accessKeySecret = accessKeySecret;
        }

        public IEnumerable<Bucket> ListBuckets()
        {
            return Directory.GetDirectories(LocalStore.Root).Select(d => new Bucket(Path.GetFileName(d))).ToList();
        }

        public bool DoesBucketExist(string bucketName)
        {
            return Directory.Exists(Path.Combine(LocalStore.Root, bucketName));
        }

        public void CreateBucket(string bucketName)
        {
            Directory.CreateDirectory(Path.Combine(LocalStore.Root, bucketName));
        }

        //非空的bucket删除时抛出异常
        public void DeleteBucket(string bucketName)
        {
            Directory.Delete(LocalStore.Bucket(bucketName));
        }

        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            using (var stream = File.OpenRead(fileToUpload))
                return PutObject(bucketName, key, stream);
        }

        public PutObjectResult PutObject(Uri signedUrl, string fileToUpload)
        {
            return PutObject(signedUrl.Host, LocalStore.Key(signedUrl), fileToUpload);
        }

        public PutObjectResult PutObject(string bucketName, string key, Stream content)
        {
            string path = LocalStore.ObjectPath(bucketName, key);
            var data = new MemoryStream();
            content.CopyTo(data);
            if (key.EndsWith("/"))
                Directory.CreateDirectory(path);
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, data.ToArray());
            }
            return new PutObjectResult { ETag = LocalStore.ETag(data.ToArray()) };
        }

        //签名URL: <scheme>://<bucket>/<key>?Expires=..&OSSAccessKeyId=..&Signature=HMAC-SHA1(方法 bucket/key 过期时间)
        public Uri GeneratePresignedUri(GeneratePresignedUriRequest request)
        {
            long expires = (long)(request.Expiration.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string resource = request.BucketName + "/" + request.Key;
            string signature;
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKeySecret)))
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(request.Method + " " + resource + " " + expires)));
            // The host of this URL is the bucket name alone, and the signed text is method,
            // resource and expiry; the SDK puts the bucket in front of the endpoint host and signs
            // its canonical string, which includes the content type.
            return new Uri(endpoint.Scheme + "://" + resource + "?Expires=" + expires + "&OSSAccessKeyId=" + Uri.EscapeDataString(accessKeyId)
                + "&Signature=" + Uri.EscapeDataString(signature));
        }

        public OssObject GetObject(Uri signedUrl)
        {
            return GetObject(signedUrl.Host, LocalStore.Key(signedUrl));
        }

        public OssObject GetObject(string bucketName, string key)
        {
            byte[] data = LocalStore.Read(bucketName, key);
            return new OssObject { Content = new NetworkContent(data), ContentLength = data.Length };
        }

        /// <summary>
        /// Only ContentLength is filled here, while the SDK's result also carries the stored
        /// content type, ETag and other headers.
        /// </summary>
        public ObjectMetadata GetObjectMetadata(string bucketName, string key)
        {
            return new ObjectMetadata { ContentLength = LocalStore.Read(bucketName, key).Length };
        }

        //不存在的key删除时不报错；文件夹对象只在其为空时删除
        public void DeleteObject(string bucketName, string key)
        {
            // A non-empty folder object is kept here, whereas the service deletes that one object
            // and leaves the keys under it.
            string path = LocalStore.ObjectPath(bucketName, key);
            if (File.Exists(path))
                File.Delete(path);
            else if (Directory.Exists(path) && !Directory.EnumerateFileSystemEntries(path).Any())
                Directory.Delete(path);
        }

        public void CopyObject(CopyObjectRequest request)
        {
            PutObject(request.DestinationBucketName, request.DestinationKey, new MemoryStream(LocalStore.Read(request.SourceBucketName, request.SourceKey)));
        }

        //按key字典序列出；Delimiter把更深层的key归并到CommonPrefixes；每页最多MaxKeys项（对象和公共前缀合计），
        //截断时NextMarker为本页最后一项，下一页从其后开始（作为Marker的公共前缀下的key不再列出）
        public ObjectListing ListObjects(ListObjectsRequest request)
        {
            string bucket = LocalStore.Bucket(request.BucketName);
            string prefix = request.Prefix ?? "";
            var listing = new ObjectListing();
            var keys = Directory.EnumerateFileSystemEntries(bucket, "*", SearchOption.AllDirectories)
                .Select(e => e.Substring(bucket.Length + 1).Replace('\\', '/') + (Directory.Exists(e) ? "/" : ""))
                .Where(k => k.StartsWith(prefix, StringComparison.Ordinal))
                .OrderBy(k => k, StringComparer.Ordinal);
            foreach (string key in keys)
            {
                int i = string.IsNullOrEmpty(request.Delimiter) ? -1 : key.IndexOf(request.Delimiter, prefix.Length, StringComparison.Ordinal);
                string entry = i < 0 ? key : key.Substring(0, i + request.Delimiter.Length);
                if ((request.Marker != null && string.CompareOrdinal(entry, request.Marker) <= 0) || listing.CommonPrefixes.Contains(entry))
                    continue;
                if (listing.ObjectSummaries.Count + listing.CommonPrefixes.Count == (request.MaxKeys ?? 100))
                {
                    listing.IsTruncated = true;
                    break;
                }
                if (i < 0)
                    listing.ObjectSummaries.Add(new OssObjectSummary { Key = key });
                else
                    listing.CommonPrefixes.Add(entry);
                listing.NextMarker = entry;
            }
            return listing;
        }

        public bool DoesObjectExist(string bucketName, string key)
        {
            string path = LocalStore.ObjectPath(bucketName, key);
            return key.EndsWith("/") ? Directory.Exists(path) : File.Exists(path);
        }

        //Position必须等于对象当前长度（新对象为0）
        public void AppendObject(AppendObjectRequest request)
        {
            // Nothing is returned here, while the SDK returns a result that gives the next append
            // position.
            string path = LocalStore.ObjectPath(request.BucketName, request.Key);
            long length = File.Exists(path) ? new FileInfo(path).Length : 0;
            if (request.Position != length)
                throw LocalStore.Fail("PositionNotEqualToLength", request.Key + " is " + length + " bytes, append position " + request.Position);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = new FileStream(path, FileMode.Append))
                request.Content.CopyTo(file);
        }

        //对象内容：像网络流那样每次Read最多给4096字节
        class NetworkContent : MemoryStream
        {
            public NetworkContent(byte[] data) : base(data, false) { }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return base.Read(buffer, offset, Math.Min(count, 4096));
            }
        }
    }
}
