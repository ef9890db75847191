// Stand-in for UnityEngine.Networking.UnityWebRequest: Get reads a file: address from disk; no
// network is reached.
using System;
using System.IO;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        readonly string url;

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        UnityWebRequest(string url)
        {
            this.url = url;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // Reads the file at once and throws on failure, whereas Unity finishes later and
            // reports errors on the request.
            downloadHandler.data = File.ReadAllBytes(new Uri(url).LocalPath);
            return new UnityWebRequestAsyncOperation();
        }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation
    {
    }
}
