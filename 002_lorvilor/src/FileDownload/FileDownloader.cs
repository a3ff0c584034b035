/*
 * Downloads a URL into a local file on a background worker and reports percentage progress and the
 * outcome to a listener. Start launches OnDoWork, which copies the response into a newly created
 * file in 1024-byte chunks and reports progress after each chunk. OnDoWork sets e.Result to 1 only
 * when the bytes received equal the expected fileSize, and to 0 otherwise or on any exception.
 * OnWorkCompleted calls OnDownloadSuccess for 1 and OnDownloadFailed for anything else.
 */
using System.ComponentModel;
using System.IO;
using System.Net;

namespace FileDownload
{
    class FileDownloader
    {
        private string url;

        private string filePath;

        private long fileSize;

        private IDownloadListener listener;

        private BackgroundWorker worker;

        public FileDownloader(string url, string filePath, long fileSize, IDownloadListener listener)
        {
            this.url = url;
            this.filePath = filePath;
            this.fileSize = fileSize;
            this.listener = listener;
            worker = new BackgroundWorker();
            // Without this, BackgroundWorker.ReportProgress throws InvalidOperationException.
            worker.WorkerReportsProgress = true;
            worker.DoWork += OnDoWork;
            worker.RunWorkerCompleted += OnWorkCompleted;
            // Runs through the worker's synchronization context and forwards a percentage from 0
            // to 100.
            worker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e)
            {
                listener.OnDownloadUpdated(e.ProgressPercentage);
            };
        }

        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // OnDoWork sets 0 or 1 on every path, including the catch, so this unboxing cast sees
            // an int.
            int result = (int)e.Result;
            if (listener != null)
            {
                switch (result)
                {
                    case 1:
                        listener.OnDownloadSuccess();
                        return;
                    default:
                        listener.OnDownloadFailed();
                        return;
                }
            }
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = null;
            try
            {
                WebRequest request = WebRequest.Create(url);
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        // FileMode.Create overwrites an existing file. After a short or failed
                        // download, the partial file stays on disk.
                        using (Stream fileStream = new FileStream(filePath, FileMode.Create))
                        {
                            byte[] buffer = new byte[1024];
                            long received = 0L;
                            int read = 0;
                            while (responseStream.CanRead && read < fileSize)
                            {
                                read = responseStream.Read(buffer, 0, buffer.Length);
                                // A zero-byte read means the stream has ended. The loop stops
                                // here, and the size check below decides the result.
                                if (read == 0)
                                {
                                    break;
                                }

                                fileStream.Write(buffer, 0, read);
                                received += read;
                                // Uses long arithmetic so large files do not overflow. For
                                // example, 512 of 2048 bytes gives 512 × 100 / 2048 = 25.
                                worker.ReportProgress((int)(received * 100L / fileSize));
                            }

                            // With fileSize 0 the loop never runs, received stays 0, and the empty
                            // file counts as success.
                            if (received == fileSize)
                            {
                                e.Result = 1;
                            }
                            else
                            {
                                e.Result = 0;
                            }
                        }
                    }   
                }    
            }
            catch
            {
                // Errors from the URL, the network or file access all become 0 and so reach
                // OnDownloadFailed.
                e.Result = 0;
            }
        }

        public void Start()
        {
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Pairs an int code with an untyped payload through get/set methods.
        /// </summary>
        public class TaskResult
        {
            private int code;

            private object data;

            public int GetCode()
            {
                return code;
            }

            public void SetCode(int value)
            {
                code = value;
            }

            public object GetData()
            {
                return data;
            }

            public void SetData(object value)
            {
                data = value;
            }

            public TaskResult(int code, object data)
            {
                SetCode(code);
                SetData(data);
            }
        }

        public interface IDownloadListener
        {
            void OnDownloadSuccess();

            void OnDownloadFailed();

            /// <summary>
            /// Receives the value from ReportProgress: received bytes × 100 / fileSize, truncated
            /// to int.
            /// </summary>
            void OnDownloadUpdated(int progress);
        }
    }
}
