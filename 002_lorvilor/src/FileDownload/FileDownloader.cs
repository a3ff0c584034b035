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
            worker.WorkerReportsProgress = true;
            worker.DoWork += OnDoWork;
            worker.RunWorkerCompleted += OnWorkCompleted;
            worker.ProgressChanged += delegate(object obj, ProgressChangedEventArgs e)
            {
                listener.OnDownloadUpdated(e.ProgressPercentage);
            };
        }

        private void OnWorkCompleted(object o, RunWorkerCompletedEventArgs t)
        {
            int result = (int)t.Result;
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

        private void OnDoWork(object o, DoWorkEventArgs t)
        {
            t.Result = null;
            try
            {
                WebRequest request = WebRequest.Create(url);
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (Stream stream2 = new FileStream(filePath, FileMode.Create))
                        {
                            byte[] array = new byte[1024];
                            long num = 0L;
                            int num2 = 0;
                            while (stream.CanRead && (long)num2 < fileSize)
                            {
                                num2 = stream.Read(array, 0, array.Length);
                                if (num2 == 0)
                                {
                                    break;
                                }

                                stream2.Write(array, 0, num2);
                                num += (long)num2;
                                worker.ReportProgress((int)(num * 100L / fileSize));
                            }

                            if (num == fileSize)
                            {
                                t.Result = 1;
                            }
                            else
                            {
                                t.Result = 0;
                            }
                        }
                    }   
                }    
            }
            catch
            {
                t.Result = 0;
            }
        }

        public void Start()
        {
            worker.RunWorkerAsync();
        }

        public class TaskResult
        {
            private int code;

            private object data;

            public int GetCode()
            {
                return code;
            }

            public void SetCode(int n)
            {
                code = n;
            }

            public object GetData()
            {
                return data;
            }

            public void SetData(object o)
            {
                data = o;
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

            void OnDownloadUpdated(int progress);
        }
    }
}
