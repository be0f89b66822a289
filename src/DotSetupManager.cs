using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DotWrapper;

namespace DotSetup
{
    /// <summary>
    /// Does the install: downloads the products into INSTALLATION_FOLDER on a worker thread, and
    /// finalizes when the installer closes. GetManager shares one instance.
    /// </summary>
    public class DotSetupManager
    {
        private static DotSetupManager _dotSetupManager;
        private readonly object sync = new object();
        private readonly List<string> downloadedFiles = new List<string>();
        private CancellationTokenSource cancellation = new CancellationTokenSource();
        private string unfinishedFile;

        /// <summary>
        /// How much of the whole install is downloaded, in percent.
        /// </summary>
        public int Progress { get; private set; }

        public static DotSetupManager GetManager()
        {
            if (_dotSetupManager == null)
            {
                _dotSetupManager = new DotSetupManager();
            }
            return _dotSetupManager;
        }

        /// <summary>
        /// Downloads the products one after another, each under its URL's file name, then loads the
        /// next page; a failed download is deleted and leads to the download error page.
        /// </summary>
        public void StartInstall(List<ProductSettings> products)
        {
            string folder = ConfigParser.GetConfig().GetStringValue("//Config/INSTALLATION_FOLDER", "");
            CancellationToken token;
            lock (sync)
            {
                cancellation = new CancellationTokenSource();
                token = cancellation.Token;
                downloadedFiles.Clear();
                Progress = 0;
            }

            new Thread(() =>
            {
                for (int i = 0; i < products.Count; i++)
                {
                    string file = null;
                    try
                    {
                        file = Path.Combine(folder, Path.GetFileName(new Uri(products[i].URL).LocalPath));
                        lock (sync)
                        {
                            if (token.IsCancellationRequested)
                            {
                                return;
                            }
                            unfinishedFile = file;
                        }
                        Directory.CreateDirectory(folder);
                        Download(products[i].URL, file, token, percent => Progress = (100 * i + percent) / products.Count);
                    }
                    catch (Exception)
                    {
                        // Any failure ends this worker thread here, where an unhandled exception
                        // would end the process.
                        DeleteFile(file);
                        if (!token.IsCancellationRequested)
                        {
                            FormPageBinder.GoToErrorPage(this, EventArgs.Empty);
                        }
                        return;
                    }

                    lock (sync)
                    {
                        if (token.IsCancellationRequested)
                        {
                            DeleteFile(file);
                            return;
                        }
                        unfinishedFile = null;
                        downloadedFiles.Add(file);
                    }
                }

                lock (sync)
                {
                    if (!token.IsCancellationRequested)
                    {
                        Program.FrmParent.BeginInvoke(new MethodInvoker(FormPageManager.GetManager().LoadNextPage));
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Copies url into file, a block at a time, until it ends or the install is stopped. The
        /// file is created first, and shares delete so that FinalizeInstaller can remove it.
        /// </summary>
        private void Download(string url, string file, CancellationToken token, Action<int> reportProgress)
        {
            using (FileStream target = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
            using (WebResponse response = WebRequest.Create(url).GetResponse())
            using (Stream source = response.GetResponseStream())
            {
                byte[] buffer = new byte[81920];
                int read;
                while (!token.IsCancellationRequested && (read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    target.Write(buffer, 0, read);
                    reportProgress(response.ContentLength > 0 ? (int)(100 * target.Length / response.ContentLength) : 0);
                }
            }
        }

        /// <summary>
        /// Stops a download that is still running and deletes its unfinished file; with runOnClose
        /// it also starts the products that were downloaded.
        /// </summary>
        public void FinalizeInstaller(bool runOnClose)
        {
            lock (sync)
            {
                cancellation.Cancel();
                DeleteFile(unfinishedFile);
            }

            if (runOnClose)
            {
                foreach (string file in downloadedFiles)
                {
                    // As with the finish page's launch, a product that fails to start is skipped.
                    try
                    {
                        Process.Start(file);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private static void DeleteFile(string file)
        {
            if (file != null && File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }
}
