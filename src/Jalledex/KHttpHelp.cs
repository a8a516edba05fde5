using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Jalledex
{
    /// <summary>
    /// HTTP downloads on a worker thread. Every listener runs on the main thread through KSyncHelp,
    /// so it fires during a later frame. A timeout (seconds, 0 or less for none) covers the whole
    /// download. Failures (bad URL, error status, network error, "timeout") reach onFailed; the
    /// destroy listener of DownloadUrl runs last in every case.
    /// </summary>
    public class KHttpHelp
    {
        public class HttpInfo
        {
        }

        public delegate void DownloadContentListener(byte[] data, int length);

        public delegate void DownloadFinishedListener(string url);

        public delegate void DownloadFailedListener(string url, string error);

        public delegate void DownloadDestroyListener(string url);

        public delegate void DownloadTextFinishedListener(string url, string text);

        private static readonly HttpClient sClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        /// <summary>
        /// Streams the body to onContent chunk by chunk, starting at byte offset startPos (a Range
        /// request) when it is above 0.
        /// </summary>
        public static void DownloadUrl(string url, HttpInfo info, DownloadContentListener onContent, DownloadFinishedListener onFinished, DownloadFailedListener onFailed, DownloadDestroyListener onDestroy, long startPos, float timeout)
        {
            Send(url, startPos, timeout, onFailed, onDestroy, async (response, token) =>
            {
                using (Stream input = await response.Content.ReadAsStreamAsync(token))
                {
                    byte[] buffer = new byte[16384];
                    int read;
                    while ((read = await input.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                    {
                        byte[] chunk = new byte[read];
                        Buffer.BlockCopy(buffer, 0, chunk, 0, read);
                        int length = read;
                        Post(() => { if (onContent != null) onContent(chunk, length); });
                    }
                }
                Post(() => { if (onFinished != null) onFinished(url); });
            });
        }

        /// <summary>
        /// onText(url, text) receives the body, then onFinished(url) runs.
        /// </summary>
        public static void DownloadText(string url, HttpInfo info, DownloadFinishedListener onFinished, DownloadFailedListener onFailed, DownloadTextFinishedListener onText, float timeout)
        {
            Send(url, 0, timeout, onFailed, null, async (response, token) =>
            {
                string text = await response.Content.ReadAsStringAsync(token);
                Post(() =>
                {
                    if (onText != null)
                        onText(url, text);
                    if (onFinished != null)
                        onFinished(url);
                });
            });
        }

        /// <summary>
        /// Saves the body to savePath. With resume, an existing file there is continued from its
        /// length (when the server answers the Range request; otherwise it is rewritten).
        /// </summary>
        public static void DownloadFile(string url, string savePath, HttpInfo info, DownloadFinishedListener onFinished, DownloadFailedListener onFailed, float timeout, bool resume)
        {
            long startPos = resume && File.Exists(savePath) ? new FileInfo(savePath).Length : 0;
            Send(url, startPos, timeout, onFailed, null, async (response, token) =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(savePath)));
                FileMode mode = response.StatusCode == HttpStatusCode.PartialContent ? FileMode.Append : FileMode.Create;
                using (FileStream output = new FileStream(savePath, mode))
                {
                    await response.Content.CopyToAsync(output, token);
                }
                Post(() => { if (onFinished != null) onFinished(url); });
            });
        }

        private static void Send(string url, long startPos, float timeout, DownloadFailedListener onFailed, DownloadDestroyListener onDestroy, Func<HttpResponseMessage, CancellationToken, Task> onResponse)
        {
            Task.Run(async () =>
            {
                using (CancellationTokenSource cts = new CancellationTokenSource())
                {
                    if (timeout > 0)
                        cts.CancelAfter(TimeSpan.FromSeconds(timeout));
                    try
                    {
                        using (HttpRequestMessage request = NewRequest(url, startPos))
                        using (HttpResponseMessage response = await sClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cts.Token))
                        {
                            response.EnsureSuccessStatusCode();
                            await onResponse(response, cts.Token);
                        }
                    }
                    catch (Exception e)
                    {
                        string error = cts.IsCancellationRequested ? "timeout" : e.Message;
                        Post(() => { if (onFailed != null) onFailed(url, error); });
                    }
                    Post(() => { if (onDestroy != null) onDestroy(url); });
                }
            });
        }

        private static HttpRequestMessage NewRequest(string url, long startPos)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
            if (startPos > 0)
                request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(startPos, null);
            return request;
        }

        private static void Post(KSyncHelp.Runnable action)
        {
            KSingleton<KSyncHelp>.Instance.Run(action);
        }
    }
}
