// Stand-in for the Aliyun OSS .NET SDK: the request, result and helper types its callers use (see OssClient.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Aliyun.OSS
{
    public class Bucket
    {
        public Bucket(string name) { Name = name; }
        public string Name { get; }
    }

    public class PutObjectResult
    {
        public string ETag { get; internal set; }
    }

    public class OssObject
    {
        public Stream Content { get; internal set; }
        public long ContentLength { get; internal set; }
    }

    public class ObjectMetadata
    {
        readonly Dictionary<string, object> headers = new Dictionary<string, object>();
        public string ContentType { get; set; }
        public long ContentLength { get; set; }
        /// <summary>
        /// Headers are stored and never read, so nothing set here reaches the object, unlike the
        /// SDK, which sends them with the request.
        /// </summary>
        public void AddHeader(string key, object value) { headers[key] = value; }
    }

    /// <summary>
    /// Only Put and Delete exist here; the SDK's enum also has Get and other verbs.
    /// </summary>
    public enum SignHttpMethod { Put, Delete }

    public class GeneratePresignedUriRequest
    {
        public GeneratePresignedUriRequest(string bucketName, string key, SignHttpMethod method)
        {
            BucketName = bucketName; Key = key; Method = method;
        }
        public string BucketName { get; }
        public string Key { get; }
        public SignHttpMethod Method { get; }
        public DateTime Expiration { get; set; } = DateTime.Now.AddMinutes(15);
        public string ContentType { get; set; }
    }

    public class CopyObjectRequest
    {
        public CopyObjectRequest(string sourceBucketName, string sourceKey, string destinationBucketName, string destinationKey)
        {
            SourceBucketName = sourceBucketName; SourceKey = sourceKey;
            DestinationBucketName = destinationBucketName; DestinationKey = destinationKey;
        }
        public string SourceBucketName { get; }
        public string SourceKey { get; }
        public string DestinationBucketName { get; }
        public string DestinationKey { get; }
        public ObjectMetadata NewObjectMetadata { get; set; }
    }
}

namespace Aliyun.OSS.Common
{
    public class ClientConfiguration { }
}

namespace Aliyun.OSS.Model
{
    public class ListObjectsRequest
    {
        public ListObjectsRequest(string bucketName) { BucketName = bucketName; }
        public string BucketName { get; }
        public string Prefix { get; set; }
        public string Delimiter { get; set; }
        public string Marker { get; set; }
        public int? MaxKeys { get; set; }
    }

    public class OssObjectSummary
    {
        public string Key { get; internal set; }
    }

    public class ObjectListing
    {
        public List<OssObjectSummary> ObjectSummaries { get; } = new List<OssObjectSummary>();
        public List<string> CommonPrefixes { get; } = new List<string>();
        public bool IsTruncated { get; internal set; }
        public string NextMarker { get; internal set; }
    }

    public class AppendObjectRequest
    {
        public AppendObjectRequest(string bucketName, string key) { BucketName = bucketName; Key = key; }
        public string BucketName { get; }
        public string Key { get; }
        public long Position { get; set; }
        public ObjectMetadata ObjectMetadata { get; set; }
        public Stream Content { get; set; }
    }
}

namespace Aliyun.OSS.Util
{
    //本地存储：根目录取自环境变量OSS_STUB_ROOT
    public static class LocalStore
    {
        public const string RootVariable = "OSS_STUB_ROOT";

        public static string Root
        {
            get { return Environment.GetEnvironmentVariable(RootVariable) ?? throw Fail("NoStorage", RootVariable + " is not set"); }
        }

        public static string Bucket(string bucketName)
        {
            string path = Path.Combine(Root, bucketName);
            return Directory.Exists(path) ? path : throw Fail("NoSuchBucket", bucketName);
        }

        public static string ObjectPath(string bucketName, string key) { return Path.Combine(Bucket(bucketName), key); }

        public static string Key(Uri url) { return Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/'); }

        public static byte[] Read(string bucketName, string key)
        {
            string path = ObjectPath(bucketName, key);
            if (File.Exists(path))
                return File.ReadAllBytes(path);
            return key.EndsWith("/") && Directory.Exists(path) ? new byte[0] : throw Fail("NoSuchKey", bucketName + "/" + key);
        }

        public static string ETag(byte[] data)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
        }

        /// <summary>
        /// Failures come out as IOException with the code in the message, whereas the SDK throws
        /// OssException, which carries the error code as a property.
        /// </summary>
        public static Exception Fail(string code, string message) { return new IOException(code + ": " + message); }
    }
}
