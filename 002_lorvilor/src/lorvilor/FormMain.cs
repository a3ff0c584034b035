/*
 * Runs a desktop update check for another program and, on request, downloads and installs its
 * update package, using a single window for both. The constructor decodes the launch argument into
 * the installed program's details, fills the labels and sends a version request. The request's
 * callbacks fill softUpdate. The download button fetches the package, and the download callbacks
 * stop the listed processes, extract the zip next to this executable and run the optional install
 * command. The closing handler compares softUpdate with localSoftInfo and isInstallSuccess to pick
 * the process exit code, and it can refuse to close while a forced update is pending.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ApiClient;
using Codec;
using Config;
using FileDownload;
using LocalizedStrings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SoftwareUpdate;
using ZipExtraction;

namespace lorvilor
{
    /// <summary>
    /// 软件启动更新检查
    /// </summary>
    public class FormMain : Form, ApiRequester.IApiCallback, FileDownloader.IDownloadListener
    {
        /// <summary>
        /// 服务器时间戳
        /// </summary>
        private string serviceTimestamp;

        /// <summary>
        /// 是否安装成功
        /// </summary>
        private bool isInstallSuccess = false;

        /// <summary>
        /// 是否来源于app的请求
        /// </summary>
        private bool isRequestFromApp;

        /// <summary>
        /// 需要结束的进程
        /// </summary>
        private JArray stopProcessNames;

        /// <summary>
        /// 当前软件信息
        /// </summary>
        private SoftInfo localSoftInfo;

        /// <summary>
        /// 升级包信息
        /// </summary>
        private SoftwareRecord softUpdate;

        /// <summary>
        /// 文件名
        /// </summary>
        private string fileName;

        // 安装后执行的命令
        private string installCommand;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components;
        private Label labelApp;
        private Label labelCurVersionTitle;
        private Label labelNewVersionTitle;
        private ProgressBar progressBarDownload;
        private Label labelCurVersion;
        private Label labelNewVersion;
        private Button buttonDownload;
        private Button buttonClose;
        private TextBox textBoxUpdate;
        private Label labelCurModify;
        private Label labelModifyTitle;
        private Button buttonRefresh;

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="args">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormMain(string[] args)
        {
            // Order matters: the labels must exist before SetComponentVaue writes them, and both
            // later steps read the localSoftInfo that ParseArgs fills.
            InitializeComponent();
            ParseArgs(args);
            SetComponentVaue();
            CheckUpdateInfo();
        }

        /// <summary>
        /// 程序参数解析
        /// </summary>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseArgs(string[] args)
        {
            // Any failure here ends the process with CodeSuccess before the form is shown. That
            // includes a decode or parse error, or a numeric or boolean value that is missing or
            // of the wrong type, because Newtonsoft cannot cast a null token to a value type.
            try
            {
                // Only args[0] is read; any further arguments are ignored.
                if (args != null && args.Length > 0)
                {
                    localSoftInfo = new SoftInfo();
                    JObject json = JObject.Parse(PayloadCodec.Decode(args[0]));
                    serviceTimestamp = (string)json.GetValue(Messages.Get(24));
                    isRequestFromApp = (bool)json.GetValue(Messages.Get(36));
                    // When this key is missing, stopProcessNames stays null and StopProcess kills
                    // nothing.
                    stopProcessNames = (JArray)json.GetValue(Messages.Get(56));

                    localSoftInfo.softid = (long)json.GetValue(Messages.Get(76));
                    localSoftInfo.softname = (string)json.GetValue(Messages.Get(92));
                    localSoftInfo.processname = (string)json.GetValue(Messages.Get(112));
                    localSoftInfo.vercode = (int)json.GetValue(Messages.Get(138));
                    localSoftInfo.vername = (string)json.GetValue(Messages.Get(156));
                    localSoftInfo.hardcode = (int)json.GetValue(Messages.Get(174));
                    localSoftInfo.hardname = (string)json.GetValue(Messages.Get(194));
                    localSoftInfo.modifyid = (long)json.GetValue(Messages.Get(214));
                    localSoftInfo.modifynote = (string)json.GetValue(Messages.Get(234));
                    localSoftInfo.softenv = (int)json.GetValue(Messages.Get(258));
                    // May be null or empty, in which case RunInstallCommand only exits.
                    installCommand = (string)json.GetValue(Messages.Get(276));
                }
                else
                {
                    // Environment.Exit does not return, so the constructor never reaches the later
                    // steps without program info.
                    localSoftInfo = null;
                    MessageBox.Show("Not find soft info config");
                    Environment.Exit(AppConfig.CodeSuccess);
                }
            }
            catch
            {
                localSoftInfo = null;
                Environment.Exit(AppConfig.CodeSuccess);
            }
        }

        /// <summary>
        /// 更新组件界面值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetComponentVaue()
        {
            if (localSoftInfo != null)
            {
                labelApp.Text = localSoftInfo.softname + " 更新说明：";
                labelCurVersion.Text = localSoftInfo.vername;
                // A modifyid of 0 shows a placeholder instead of the note; OnNetSuccess later
                // overwrites this label with the server's note.
                labelCurModify.Text = localSoftInfo.modifyid == 0 ? "无更新说明" : localSoftInfo.modifynote;
            }
        }

        /// <summary>
        /// 检查升级信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckUpdateInfo()
        {
            // Clearing softUpdate first makes the download button do nothing until a new reply
            // arrives, and makes FormClosing treat the state as "no update known" meanwhile.
            softUpdate = null;
            labelNewVersion.Text = "检查中...";
            textBoxUpdate.Text = "";

            // 检查升级
            if (localSoftInfo != null)
            {
                // The inner payload carries only the identifiers the server needs to compare
                // versions.
                var json = new JObject();
                json.Add(Messages.Get(76), localSoftInfo.softid);
                json.Add(Messages.Get(258), localSoftInfo.softenv);
                // 版本号
                json.Add(Messages.Get(138), localSoftInfo.vercode);
                // 硬件数
                json.Add(Messages.Get(174), localSoftInfo.hardcode);
                // 说明ID
                json.Add(Messages.Get(214), localSoftInfo.modifyid);

                JObject request = new JObject();
                request.Add(Messages.Get(24), serviceTimestamp);
                request.Add(Messages.Get(352), json);
                // 签名
                request.Add(Messages.Get(364), PayloadCodec.EncodeText(serviceTimestamp) + PayloadCodec.EncodeJson(json));
                // The request runs through ApiRequester, and its outcome returns through
                // OnNetSuccess, OnNetFailed or OnNetError on this form.
                new ApiRequester(AppConfig.BaseUrl, request, this).Start();
            }
        }

        /// <summary>
        /// 结束软件的进程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopProcess()
        {
            try
            {
                if (stopProcessNames != null)
                {
                    // Every running process is checked against every listed name. ProcessName has
                    // no ".exe" suffix, and Equals here is exact and case-sensitive.
                    foreach (var process in Process.GetProcesses())
                    {
                        foreach (string processName in stopProcessNames)
                        {
                            if (processName.Equals(process.ProcessName))
                            {
                                try
                                {
                                    // WaitForExit blocks until the process is gone so its files
                                    // are released before extraction. A single failed kill is
                                    // skipped so the remaining processes are still tried.
                                    process.Kill();
                                    process.WaitForExit();
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 网络检查失败
        /// </summary>
        /// <param name="info">失败原因</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnNetError(string info)
        {
            // A launch from the app gets an error box and the form stays open. Otherwise the form
            // closes, and because softUpdate is null, FormClosing exits with CodeSuccess.
            if (isRequestFromApp)
            {
                MessageBox.Show(Messages.Get(374) + info);
            }
            else
            {
                // 直接退出
                this.Close();
            }
        }

        /// <summary>
        /// 网络检查失败
        /// </summary>
        /// <param name="code">失败原因</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnNetFailed(int code)
        {
            if (isRequestFromApp)
            {
                // 来源于app的请求，弹窗提示错误信息
                if (code == 332)
                {
                    MessageBox.Show("请检查本地时间");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("错误码" + code);
                }
            }
            else
            {
                // 直接退出
                this.Close();
            }
        }

        /// <summary>
        /// 请求成功，提取软件信息
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnNetSuccess(JObject data)
        {
            if (localSoftInfo != null)
            {
                // Any missing numeric or boolean field in the reply throws during these casts.
                softUpdate = new SoftwareRecord();
                softUpdate.softid = (long)data.GetValue(Messages.Get(76));
                softUpdate.softname = (string)data.GetValue(Messages.Get(92));
                softUpdate.processname = (string)data.GetValue(Messages.Get(112));
                softUpdate.vercode = (int)data.GetValue(Messages.Get(138));
                softUpdate.vername = (string)data.GetValue(Messages.Get(156));
                softUpdate.hardcode = (int)data.GetValue(Messages.Get(174));
                softUpdate.hardname = (string)data.GetValue(Messages.Get(194));
                softUpdate.modifyid = (long)data.GetValue(Messages.Get(214));
                softUpdate.modifynote = (string)data.GetValue(Messages.Get(234));
                softUpdate.softenv = (int)data.GetValue(Messages.Get(258));
                softUpdate.UpdateType = (int)data.GetValue(Messages.Get(422));
                softUpdate.status = (int)data.GetValue(Messages.Get(434));
                softUpdate.updatenote = (string)data.GetValue(Messages.Get(450));
                softUpdate.FilePath = (string)data.GetValue(Messages.Get(474));
                softUpdate.length = (long)data.GetValue(Messages.Get(486));
                softUpdate.forceupdate = (bool)data.GetValue(Messages.Get(502));

                labelNewVersion.Text = softUpdate.vername;
                textBoxUpdate.Text = softUpdate.updatenote;
                labelCurModify.Text = softUpdate.modifynote;

                // Example: local vercode 5 and server vercode 7 marks an update. With 5 and 5 and
                // no launch from the app, the form closes, and FormClosing exits with
                // CodeNotInstalled.
                if (softUpdate.vercode > localSoftInfo.vercode)
                {
                    labelNewVersion.Text += " (有更新)";
                }
                else
                {
                    if (!isRequestFromApp)
                    {
                        this.Close();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            // softUpdate is null while a check is in progress or after a failed check, so a click
            // then does nothing.
            if (softUpdate != null)
            {
                progressBarDownload.Value = 0;
                // The button stays disabled until OnDownloadSuccess or OnDownloadFailed enables it
                // again, which blocks a second download from starting.
                SetButtonDisable();
                // Takes the text after the last '/'. For example, "a/b/pkg.zip" gives "pkg.zip"; a
                // path without '/' is used whole. InstallUpdate and File.Delete reuse this same
                // name.
                fileName = softUpdate.FilePath.Split(new char[]{ '/'}).Last();
                new FileDownloader(softUpdate.FilePath, fileName, softUpdate.length, this).Start();
            }
        }

        /// <summary>
        /// 禁止下载按钮
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetButtonDisable()
        {
            buttonDownload.Enabled = false;
        }

        /// <summary>
        /// 使能下载按钮
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetButtonEnabled()
        {
            buttonDownload.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Refresh_Click(object sender, EventArgs e)
        {
            CheckUpdateInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forced branch example: local 5, server 7, forceupdate true, not installed. The
            // listed processes are stopped first, then "No" cancels the close and keeps the
            // window, while "Yes" exits with CodeOther.
            if(localSoftInfo != null && softUpdate != null
                && softUpdate.vercode > localSoftInfo.vercode
                && softUpdate.forceupdate
                && !isInstallSuccess)
            {
                // 强制更新
                StopProcess();
                if(MessageBox.Show(Messages.Get(542), "强制更新提示", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    Environment.Exit(AppConfig.CodeOther);
                }
            }
            else
            {
                if(softUpdate != null)
                {
                    // InstallUpdate sets isInstallSuccess, so any close after a successful
                    // extraction reports CodeInstalled.
                    if (isInstallSuccess)
                    {
                        Environment.Exit(AppConfig.CodeInstalled);
                        return;
                    }

                    // localSoftInfo is non-null here, because softUpdate is only set in
                    // OnNetSuccess when localSoftInfo exists.
                    if (softUpdate.forceupdate && softUpdate.vercode > localSoftInfo.vercode)
                    {
                        // 关闭所有窗口
                        Environment.Exit(AppConfig.CodeOther);
                    }
                    else
                    {
                        // 关闭当前窗口
                        Environment.Exit(AppConfig.CodeNotInstalled);
                    }
                }
                else
                {
                    // No update information exists, for example after a network failure or a close
                    // before the reply arrives.
                    Environment.Exit(AppConfig.CodeSuccess);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDownloadSuccess()
        {
            // The processes are stopped before extraction so their files can be replaced. When
            // extraction succeeds, RunInstallCommand exits the process, so SetButtonEnabled only
            // runs after a failed extraction.
            StopProcess();
            InstallUpdate();
            SetButtonEnabled();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDownloadFailed()
        {
            MessageBox.Show(Messages.Get(602));
            SetButtonEnabled();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDownloadUpdated(int progress)
        {
            if (softUpdate != null)
            {
                // The bar keeps its default 0 to 100 range, so progress is taken as a percentage.
                progressBarDownload.Value = progress;
            }
        }

        /// <summary>
        /// 解压升级包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InstallUpdate()
        {
            // Extracts into the folder of this executable. A relative fileName is resolved against
            // the current working directory.
            if (ZipExtractor.ExtractZip(fileName, Application.StartupPath))
            {
                try
                {
                    // A failed delete is ignored and leaves the package on disk, without affecting
                    // the install result.
                    File.Delete(fileName);
                }
                catch
                {
                }
                MessageBox.Show(Messages.Get(620));
                // The flag is set before the command runs, so the closing logic treats the update
                // as installed.
                isInstallSuccess = true;
                RunInstallCommand();
                return;
            }
            MessageBox.Show(Messages.Get(632));
        }

        /// <summary>
        /// 执行安装后的命令并退出
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunInstallCommand()
        {
            // Hiding first removes the window from view while the command starts and the process
            // exits.
            this.Hide();
            if (!string.IsNullOrEmpty(installCommand))
            {
                // The string is passed straight to Process.Start, with no arguments split from it.
                Process.Start(installCommand);
            }
            Environment.Exit(AppConfig.CodeInstalled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup is done when disposing; the base Form handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls and connects the three button clicks and the closing
        /// handler. The window title reuses the download button's text entry. Layout is suspended
        /// during setup and resumed at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            labelApp = new Label();
            labelCurVersionTitle = new Label();
            labelNewVersionTitle = new Label();
            progressBarDownload = new ProgressBar();
            labelCurVersion = new Label();
            labelNewVersion = new Label();
            buttonDownload = new Button();
            buttonClose = new Button();
            textBoxUpdate = new TextBox();
            labelCurModify = new Label();
            labelModifyTitle = new Label();
            buttonRefresh = new Button();
            this.SuspendLayout();
            // labelApp
            labelApp.AutoSize = true;
            labelApp.Location = new System.Drawing.Point(12, 18);
            labelApp.Name = Messages.Get(644);
            labelApp.Size = new System.Drawing.Size(53, 12);
            labelApp.TabIndex = 0;
            labelApp.Text = Messages.Get(666);
            // labelCurVersionTitle
            labelCurVersionTitle.AutoSize = true;
            labelCurVersionTitle.Location = new System.Drawing.Point(12, 47);
            labelCurVersionTitle.Name = Messages.Get(678);
            labelCurVersionTitle.Size = new System.Drawing.Size(65, 12);
            labelCurVersionTitle.TabIndex = 1;
            labelCurVersionTitle.Text = Messages.Get(694);
            // labelNewVersionTitle
            labelNewVersionTitle.AutoSize = true;
            labelNewVersionTitle.Location = new System.Drawing.Point(169, 47);
            labelNewVersionTitle.Name = Messages.Get(708);
            labelNewVersionTitle.Size = new System.Drawing.Size(65, 12);
            labelNewVersionTitle.TabIndex = 2;
            labelNewVersionTitle.Text = Messages.Get(724);
            // progressBarDownload
            progressBarDownload.Location = new System.Drawing.Point(14, 209);
            progressBarDownload.Name = Messages.Get(738);
            progressBarDownload.Size = new System.Drawing.Size(419, 23);
            progressBarDownload.TabIndex = 3;
            // labelCurVersion
            labelCurVersion.AutoSize = true;
            labelCurVersion.Location = new System.Drawing.Point(83, 47);
            labelCurVersion.Name = Messages.Get(764);
            labelCurVersion.Size = new System.Drawing.Size(23, 12);
            labelCurVersion.TabIndex = 4;
            labelCurVersion.Text = "检查中...";
            // labelNewVersion
            labelNewVersion.AutoSize = true;
            labelNewVersion.Location = new System.Drawing.Point(240, 47);
            labelNewVersion.Name = Messages.Get(788);
            labelNewVersion.Size = new System.Drawing.Size(23, 12);
            labelNewVersion.TabIndex = 5;
            labelNewVersion.Text = "检查中...";
            // buttonDownload
            buttonDownload.Location = new System.Drawing.Point(358, 242);
            buttonDownload.Name = Messages.Get(812);
            buttonDownload.Size = new System.Drawing.Size(75, 30);
            buttonDownload.TabIndex = 6;
            buttonDownload.Text = Messages.Get(836);
            buttonDownload.UseVisualStyleBackColor = true;
            buttonDownload.Click += new EventHandler(buttonDownload_Click);
            // buttonClose
            buttonClose.Location = new System.Drawing.Point(277, 242);
            buttonClose.Name = Messages.Get(844);
            buttonClose.Size = new System.Drawing.Size(75, 30);
            buttonClose.TabIndex = 7;
            buttonClose.Text = Messages.Get(874);
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // textBoxUpdate
            textBoxUpdate.Location = new System.Drawing.Point(14, 97);
            textBoxUpdate.Multiline = true;
            textBoxUpdate.Name = Messages.Get(882);
            textBoxUpdate.ReadOnly = true;
            textBoxUpdate.ScrollBars = ScrollBars.Both;
            textBoxUpdate.Size = new System.Drawing.Size(419, 95);
            textBoxUpdate.TabIndex = 8;
            // labelCurModify
            labelCurModify.AutoSize = true;
            labelCurModify.Location = new System.Drawing.Point(83, 71);
            labelCurModify.Name = Messages.Get(900);
            labelCurModify.Size = new System.Drawing.Size(23, 12);
            labelCurModify.TabIndex = 10;
            labelCurModify.Text = "检查中...";
            // labelModifyTitle
            labelModifyTitle.AutoSize = true;
            labelModifyTitle.Location = new System.Drawing.Point(12, 71);
            labelModifyTitle.Name = Messages.Get(924);
            labelModifyTitle.Size = new System.Drawing.Size(65, 12);
            labelModifyTitle.TabIndex = 9;
            labelModifyTitle.Text = Messages.Get(940);
            // buttonRefresh
            buttonRefresh.Location = new System.Drawing.Point(358, 38);
            buttonRefresh.Name = Messages.Get(954);
            buttonRefresh.Size = new System.Drawing.Size(75, 30);
            buttonRefresh.TabIndex = 11;
            buttonRefresh.Text = Messages.Get(976);
            buttonRefresh.UseVisualStyleBackColor = true;
            buttonRefresh.Click += new EventHandler(Refresh_Click);
            // FormMain
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 283);
            this.Controls.Add(buttonRefresh);
            this.Controls.Add(labelCurModify);
            this.Controls.Add(labelModifyTitle);
            this.Controls.Add(textBoxUpdate);
            this.Controls.Add(buttonClose);
            this.Controls.Add(buttonDownload);
            this.Controls.Add(labelNewVersion);
            this.Controls.Add(labelCurVersion);
            this.Controls.Add(progressBarDownload);
            this.Controls.Add(labelNewVersionTitle);
            this.Controls.Add(labelCurVersionTitle);
            this.Controls.Add(labelApp);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject(Messages.Get(984));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Messages.Get(1008);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Messages.Get(836);
            this.FormClosing += new FormClosingEventHandler(FormMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
