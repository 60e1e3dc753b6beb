/*
 * Checks a remote version-control XML file against a local copy and, when the remote main version
 * is newer, downloads and applies the changed files. GetRunUpdateFlag only decides whether an
 * update should run and asks the user through the message callback. UpdateFiles does the work in
 * stages: fetch both XML files, build the file list in GetUpdateFileInfo, size every file with
 * HTTP HEAD, download with resume, apply each file, and save the merged local XML last. Download
 * progress and retry state live in instance fields shared by UpdateFiles, GetHttpLength and
 * DownloadFile. Static settings are filled once from appSettings by InitBaseInfo before any URL is
 * built.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Collections;

namespace AutoUpdate.Common
{
    /// <summary>
    /// One instance drives one check or update run; the static fields hold process-wide settings
    /// that InitBaseInfo may overwrite from appSettings.
    /// </summary>
    internal class AutoUpdate
    {
        /// <summary>
        /// Set by InitBaseInfo so that the appSettings overrides are read at most once per process.
        /// </summary>
        public static bool IsInit = false;
        public static string APPLICATION_NAME = "LEDGG2013";
        public static string APPLICATION_FILE = "client.exe"; 
        public static string APPLICATION_UPDATEFILE = "AutoUpdate.exe";
        /// <summary>
        /// Evaluated once during static initialisation; InitBaseInfo recomputes it whenever
        /// APPLICATION_FILE is overridden.
        /// </summary>
        public static string APPLICATION_CONFIGFILE = APPLICATION_FILE+ ".config";


        /// <summary>
        /// Name of the version-control XML, used both for the local copy in the application folder
        /// and for the remote copy under the download path.
        /// </summary>
        public static string MAIN_FILE = "ControlVersion.xml";
        public static string DOWNLOAD_URL = string.Empty; //下载文件URL 为空则自动用应用配置文件中的为基础路径
        /// <summary>
        /// Subfolder appended to the base URL; InitBaseInfo clears it when an explicit DOWNLOAD_URL
        /// is configured.
        /// </summary>
        public static string DOWNLOAD_OFFSET_PATH = "Download";

        /// <summary>
        /// Upper-cased file name of the running executable, compared with an upper-cased target
        /// name so that GetRunUpdateFlag never overwrites the process that is running.
        /// </summary>
        public static string SELF_FILENAME = Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName).ToUpper();
        public static string SELF_PATHNAME = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName).ToUpper();
        /// <summary>
        /// Chunk size, in bytes, for each read from the HTTP response stream in DownloadFile.
        /// </summary>
        private const int BUF_LENGTH = 8192;
        /// <summary>
        /// DownloadFile sends a progress message after every sixth chunk written, because the
        /// counter must exceed this value before it resets.
        /// </summary>
        private const int MAX_SHOW_COUNT = 5;
        /// <summary>
        /// XPath into the client's .config file whose child value element holds a service URL;
        /// GetURLBaseStr keeps that URL up to and including its last '/' as the download base.
        /// </summary>
        private const string APPLICATION_CONFIG_NODENAME = "//setting[@name='Client_ConfigService_ConfigService']";

        /// <summary>
        /// DownloadFile returns true only while this flag is set, so a caller that needs that
        /// result must set IsDoing first.
        /// </summary>
        private bool m_IsDoing;
        /// <summary>
        /// Decides whether network errors become retry prompts: GetRunUpdateFlag clears it so
        /// failures simply yield length 0, and UpdateFiles sets it so the user can retry or abort.
        /// </summary>
        private bool m_CanRedo;
        private string m_ErrorStr = string.Empty;

        private string m_PathName = AppDomain.CurrentDomain.BaseDirectory ;
        /// <summary>
        /// Path of the downloaded control file; it is deleted only after a successful load, so a
        /// leftover copy is resumed or reused by DownloadFile on the next call.
        /// </summary>
        private string m_TempMainFile = string.Empty; //temp file
        private ShowUpdateMessage m_ShowUpdateMessage;
        private SendDownloadMessage m_SendDownloadMessage;

        private string m_CaptionStr = string.Empty;
        private string m_MessageStr = string.Empty;
        /// <summary>
        /// Total of the HEAD lengths of all files in a run, used as the denominator of the download
        /// percentage.
        /// </summary>
        private long m_AllDownloadBytesLen = 0;
        private long m_AlreadyDownLoadBytesLen = 0;

        /// <summary>
        /// With no progress callback, UpdateFiles sends no progress messages and also shows no
        /// final result message, because those calls are guarded by the progress callback.
        /// </summary>
        public AutoUpdate(ShowUpdateMessage eShowUpdateMessage)
        {
            m_ShowUpdateMessage = eShowUpdateMessage;
            m_SendDownloadMessage = null;
        }

        public AutoUpdate(ShowUpdateMessage eShowUpdateMessage, SendDownloadMessage eSendDownloadMessage)
        {
            m_ShowUpdateMessage = eShowUpdateMessage;
            m_SendDownloadMessage = eSendDownloadMessage;
        }

        /// <summary>
        /// DownloadFile reads this flag to decide whether it reports success.
        /// </summary>
        public bool IsDoing
        {
            get { return m_IsDoing; }
            set { m_IsDoing = value; }
        }

        /// <summary>
        /// Returns null, with the exception message in sErrorInfo, when the download or XML load
        /// fails; callers treat null as "no remote information".
        /// </summary>
        private XmlDocument GetServerControlVersionFile(ref string sErrorInfo)
        {
            XmlDocument XmlDoc = null;

            string sControlVersionURL = GetControlVersionURL();

            // Appends the file name directly to AppDomain's base directory, so the temp file sits
            // next to the local control file.
            m_TempMainFile = m_PathName + MAIN_FILE + ".temp";
            try
            {
                DownloadFile(m_TempMainFile, sControlVersionURL);
                XmlDoc = new XmlDocument();
                // Clearing the resolver stops the loader from fetching DTDs or external entities
                // referenced by the downloaded XML.
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(m_TempMainFile);
                File.Delete(m_TempMainFile);
            }
            catch (Exception e)
            {
                sErrorInfo = e.Message;
            }
            return XmlDoc;
        }

        /// <summary>
        /// Returns true only when the remote main version is newer, the local main version is at
        /// least the remote BaseVersion, and the user accepts the MUST_UPDATE or CAN_UPDATE prompt;
        /// every other outcome returns false with the reason, if any, in sErrorInfo.
        /// </summary>
        public bool GetRunUpdateFlag(string UpdateExecFile, ref string sErrorInfo)
        {
            bool ret = false;

            // Cleared so that GetHttpLength and DownloadFile return quietly on network errors
            // instead of prompting during a mere check.
            m_CanRedo = false;

            // Applies a staged replacement: a file named UpdateExecFile + ".Update" is copied over
            // the target and removed, unless the target is this process's own executable, which
            // cannot be overwritten while it runs.
            if (File.Exists(UpdateExecFile + ".Update") && !Path.GetFileName(UpdateExecFile).ToUpper().Equals(SELF_FILENAME))
            {
                File.Copy(UpdateExecFile + ".Update", UpdateExecFile, true);
                File.Delete(UpdateExecFile + ".Update");
            }

            try
            {
                XmlDocument XmlRemoteDoc = GetServerControlVersionFile(ref sErrorInfo);

                // The loop body runs at most once; each break acts as an early exit that leaves
                // ret false and sErrorInfo set.
                while (XmlRemoteDoc != null)
                {
                    string localDoc = m_PathName + "\\" + MAIN_FILE;

                    if (!File.Exists(localDoc))
                    {
                        sErrorInfo = "无法获取本地版本文件。";
                        break;
                    }
                    XmlDocument XmlLocalDoc = new XmlDocument();
                    try
                    {
                        XmlLocalDoc.Load(localDoc);
                    }
                    catch (Exception e)
                    {
                        sErrorInfo = e.Message;
                        break;
                    }

                    //判断两边NAME属性是否一致
                    XmlNode RemoteUpdateInfoNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo");
                    XmlNode LocalUpdateInfoNode = XmlLocalDoc.SelectSingleNode("UpdateInfo");

                    if (RemoteUpdateInfoNode == null)
                    {
                        sErrorInfo = "远程版本控制文件中无法找到UpdateInfo结点。";
                        break;
                    }

                    if (LocalUpdateInfoNode == null)
                    {
                        sErrorInfo = "本地版本控制文件中无法找到UpdateInfo结点。";
                        break;
                    }

                    XmlAttribute remoteNameAttr = RemoteUpdateInfoNode.Attributes["name"];
                    XmlAttribute localNameAttr = LocalUpdateInfoNode.Attributes["name"];

                    if (remoteNameAttr == null)
                    {
                        sErrorInfo = "远程版本控制文件中无法找到UpdateInfo的name属性(应用名ID)。";
                        break;
                    }

                    if (localNameAttr == null)
                    {
                        sErrorInfo = "本地版本控制文件中无法找到UpdateInfo的name属性(应用名ID)。";
                        break;
                    }

                    // Both files must describe the same application; the comparison is
                    // case-sensitive.
                    if (!remoteNameAttr.Value.Equals(localNameAttr.Value))
                    {
                        sErrorInfo = "远程版本控制文件中的应用名ID(" + remoteNameAttr.Value + ")与本地版本控制文件中的应用名ID(" + localNameAttr.Value + ")不一致。";
                        break;
                    }

                    //判断两边主版本号是否一致
                    XmlNode sRemoteMainVersion = XmlRemoteDoc.SelectSingleNode("UpdateInfo/MainVersion");
                    XmlNode sLocalMainVersion = XmlLocalDoc.SelectSingleNode("UpdateInfo/MainVersion");
                    if (sRemoteMainVersion == null)
                    {
                        sErrorInfo = "远程版本控制文件中无法找到MainVersion结点。";
                        break;
                    }
                    if (sLocalMainVersion == null)
                    {
                        sErrorInfo = "本地版本控制文件中无法找到MainVersion结点。";
                        break;
                    }
                    // Local main version equal to or newer than remote means no update; only a
                    // changed remote Message is handled here, then the method exits with false.
                    if (ComVersion(sLocalMainVersion.InnerText, sRemoteMainVersion.InnerText) >= 0)
                    {
                        XmlNode remoteMsgNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo/Message");
                        XmlNode localMsgNode = XmlLocalDoc.SelectSingleNode("UpdateInfo/Message");
                        // A remote message is shown only when it is non-empty and a message
                        // callback exists; if the user confirms it, it is stored locally so the
                        // same text is not shown again.
                        if (remoteMsgNode != null && remoteMsgNode.InnerText != string.Empty && m_ShowUpdateMessage != null)
                        {
                            if (localMsgNode != null)
                            {
                                if (!localMsgNode.InnerText.Equals(remoteMsgNode.InnerText))
                                {
                                    if (m_ShowUpdateMessage(remoteMsgNode.InnerText, "提示", AUTOUPDATE_MSG_INFOTYPE.MESSAGECHK))
                                    {
                                        localMsgNode.InnerText = remoteMsgNode.InnerText;
                                    }
                                }
                            }
                            else
                            {
                                if (m_ShowUpdateMessage(remoteMsgNode.InnerText, "提示", AUTOUPDATE_MSG_INFOTYPE.MESSAGECHK))
                                {
                                    localMsgNode = XmlLocalDoc.CreateElement("Message");
                                    localMsgNode.InnerText = remoteMsgNode.InnerText;
                                    XmlLocalDoc.SelectSingleNode("UpdateInfo").AppendChild(localMsgNode);
                                }
                            }
                            // The local file is saved whenever the remote message is non-empty,
                            // even if the user declined and nothing changed.
                            XmlLocalDoc.Save(localDoc);
                        }
                        break;
                    }

                    //判断更新类型
                    XmlAttribute reattr = sRemoteMainVersion.Attributes["Opreate"];
                    if (reattr == null)
                    {
                        sErrorInfo = "未获取到MainVersion的Opreate属性。";
                        break;
                    }
                    // Default value is overwritten by the parse; a non-numeric value or one
                    // outside 1..2 ends the check with an error.
                    int sRemoteOpreate = 2; //1 必须更新 2 可选更新
                    try
                    {
                        sRemoteOpreate = int.Parse(reattr.Value);
                    }
                    catch (Exception)
                    {
                        sErrorInfo = "在转换MainVersion的Opreate属性时出错（Opreate=" + reattr.Value + "）。";
                        break;
                    }
                    if (sRemoteOpreate < 1 || sRemoteOpreate > 2)
                    {
                        sErrorInfo = "在获取MainVersion的Opreate属性时出错（Opreate=" + reattr.Value + "）。";
                        break;
                    }

                    //更新提示信息
                    reattr = sRemoteMainVersion.Attributes["Msg"];

                    if (reattr == null || reattr.Value == string.Empty)
                    {
                        sErrorInfo = "未获取到MainVersion的Msg属性。";
                        break;
                    }
                    string sRemoteMsg = reattr.Value;

                    //获取基本版本号
                    reattr = sRemoteMainVersion.Attributes["BaseVersion"];
                    if (reattr == null || reattr.Value == string.Empty)
                    {
                        sErrorInfo = "未获取到MainVersion的BaseVersion属性。";
                        break;
                    }
                    string sRemoteBaseVersion = reattr.Value;

                    // BaseVersion is the oldest local version that can be updated incrementally.
                    // Example: local 1.2, base 1.0, remote 1.5 gives ComVersion("1.2","1.0") = 1,
                    // so the user is offered the update; with local 0.9 the else branch runs
                    // instead.
                    if (ComVersion(sLocalMainVersion.InnerText, sRemoteBaseVersion) >= 0)
                    {
                        // For a mandatory update the user's answer becomes the result, and control
                        // falls through to the final break.
                        if (sRemoteOpreate == 1 && m_ShowUpdateMessage != null)
                        {
                            ret = m_ShowUpdateMessage("有更新软件包，版本：" + sRemoteMainVersion.InnerText + "\n\r" + sRemoteMsg, "升级提示", AUTOUPDATE_MSG_INFOTYPE.MUST_UPDATE);
                        }
                        if (sRemoteOpreate == 2 && m_ShowUpdateMessage != null)
                        {
                            ret = m_ShowUpdateMessage("有更新软件包，版本：" + sRemoteMainVersion.InnerText + "\n\r" + sRemoteMsg, "升级提示", AUTOUPDATE_MSG_INFOTYPE.CAN_UPDATE);
                            break;
                        }
                    }
                    else
                    {
                        // The local version is too old for an incremental update, so the user is
                        // only told to install the full new version and the result stays false.
                        if (sRemoteOpreate == 1 && m_ShowUpdateMessage != null)
                        {
                            m_ShowUpdateMessage("软件已经发布了最新版，且必需使用最新版才可正常使用，请到相关网站下载最新软件使用。", "错误", AUTOUPDATE_MSG_INFOTYPE.MUST_EXIT);
                        }
                        if (sRemoteOpreate == 2 && m_ShowUpdateMessage != null)
                        {
                            m_ShowUpdateMessage("软件已经有最新版，请到相关网站下载最新软件使用。", "提示", AUTOUPDATE_MSG_INFOTYPE.MESSAGE);
                            break;
                        }
                    }
                    break;
                }
            }
            catch (Exception e)
            {
                sErrorInfo = "在获取更新信息时出错。错误原因：" + e.Message;
            }
            return ret;
        }

        /// <summary>
        /// Each failure in the try block becomes an exception whose message ends in sErrorInfo; the
        /// local XML is saved only after every file has been applied, so an interrupted run leaves
        /// the old versions recorded and the next run retries them.
        /// </summary>
        public bool UpdateFiles(ref string sErrorInfo)
        {
            bool ret = false;

            // Enables retry prompts in GetHttpLength and DownloadFile and resets the byte counters
            // used for progress.
            m_CanRedo = true; //reset
            m_AllDownloadBytesLen = 0;
            m_AlreadyDownLoadBytesLen = 0;

            m_CaptionStr = "更新 " + "" + APPLICATION_NAME;
            m_MessageStr = "正在获取升级信息...";
            if (m_SendDownloadMessage != null)
            {
                m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_INIT, m_CaptionStr, m_MessageStr, 0);
            }

            try
            {
                XmlDocument XmlRemoteDoc = GetServerControlVersionFile(ref sErrorInfo);
                if (XmlRemoteDoc == null)
                {
                    throw new Exception(sErrorInfo);
                }
                string localDoc = m_PathName + "\\" + MAIN_FILE;

                if (!File.Exists(localDoc))
                {
                    sErrorInfo = "无法获取本地版本文件。";
                    throw new Exception(sErrorInfo);
                }

                XmlDocument XmlLocalDoc = new XmlDocument();
                try
                {
                    XmlLocalDoc.Load(localDoc);
                }
                catch (Exception e)
                {
                    sErrorInfo = e.Message;
                    throw new Exception(sErrorInfo);
                }

                ArrayList UpdateFiles = null;
                UpdateFiles = GetUpdateFileInfo(XmlRemoteDoc, XmlLocalDoc);
                // GetUpdateFileInfo returns an empty list when the local main version is not
                // older, so nothing is downloaded or saved in that case.
                if (UpdateFiles.Count < 1)
                {
                    m_MessageStr = "没有需要升级的明细文件。";
                    if (m_SendDownloadMessage != null)
                    {
                        m_ShowUpdateMessage(m_MessageStr, m_CaptionStr, AUTOUPDATE_MSG_INFOTYPE.UPDATE_END);
                    }
                    return ret;
                }

                // Base URL plus the download folder; each file URL is this plus "/" plus the
                // file's URLOffFile value.
                string sURLBaseStr = GetURLBaseStr() + DOWNLOAD_OFFSET_PATH;
                foreach (UpdateFileInfo updateFileInfo in UpdateFiles)
                {
                    // All sizes are fetched before any download starts so the percentage has a
                    // fixed total. Example: files of 150000 and 50000 bytes give a total of
                    // 200000, and after 50000 bytes the progress is 25.
                    updateFileInfo.DownloadFileLength = GetHttpLength(sURLBaseStr + "/" + updateFileInfo.URLDownLoadFileName);
                    m_AllDownloadBytesLen += updateFileInfo.DownloadFileLength;
                }

                m_MessageStr = "正在下载更新文件...";
                if (m_SendDownloadMessage != null)
                {
                    m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING, m_CaptionStr, m_MessageStr, 0);
                }

                foreach (UpdateFileInfo updateFileInfo in UpdateFiles)
                {
                    DownloadFile(updateFileInfo.NewDownloadFileName, sURLBaseStr + "/" + updateFileInfo.URLDownLoadFileName);
                    if (m_SendDownloadMessage != null)
                    {
                        // Sends the percentage after each whole file, in addition to the
                        // chunk-level updates inside DownloadFile.
                        m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING, m_CaptionStr, m_MessageStr, 100 * m_AlreadyDownLoadBytesLen / m_AllDownloadBytesLen);
                    }
                }

                m_MessageStr = "正在更新本地文件，请稍后...";
                if (m_SendDownloadMessage != null)
                {
                    m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.UPDATE_ING, m_CaptionStr, m_MessageStr, 0);
                }
                int loopnum = 0;
                // Files are applied only after every download has finished, so a download failure
                // leaves the installed files untouched.
                foreach (UpdateFileInfo updateFileInfo in UpdateFiles)
                {

                    // The first file that fails to apply aborts the run; the files already applied
                    // stay applied, but the local XML is not saved.
                    if (!updateFileInfo.UpdateFileExec(ref sErrorInfo))
                    {
                        sErrorInfo = "软件更新失败(错误原因：" + sErrorInfo + ")。请重新下载最新完整安装程序安装后使用。";
                        throw new Exception(sErrorInfo);
                    }
                    loopnum++;
                    if (m_SendDownloadMessage != null)
                    {
                        // Apply progress counts files, not bytes. Example: the third of four files
                        // gives 100 * 3 / 4 = 75.
                        m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.UPDATE_ING, m_CaptionStr, m_MessageStr, 100 * loopnum / UpdateFiles.Count);
                    }
                }
                // Persists the new main version and file versions that GetUpdateFileInfo wrote
                // into the in-memory local document.
                XmlLocalDoc.Save(localDoc);
                ret = true;
            }
            catch (Exception e)
            {
                sErrorInfo = e.Message;
            }
            // The final message goes through the show-message callback but is sent only when a
            // progress callback was supplied.
            if (ret)
            {
                m_MessageStr = "升级成功。";
                if (m_SendDownloadMessage != null)
                {
                    m_ShowUpdateMessage(m_MessageStr, m_CaptionStr, AUTOUPDATE_MSG_INFOTYPE.UPDATE_END);
                }
            }
            else
            {
                m_MessageStr = "升级失败。" + " \r\n" + sErrorInfo;
                if (m_SendDownloadMessage != null)
                {
                    m_ShowUpdateMessage(m_MessageStr, m_CaptionStr, AUTOUPDATE_MSG_INFOTYPE.UPDATE_END);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the files to download and, as a side effect, edits XmlLocalDoc in memory so that
        /// it already records the remote versions; the caller saves it only on success.
        /// </summary>
        private ArrayList GetUpdateFileInfo(XmlDocument XmlRemoteDoc, XmlDocument XmlLocalDoc)
        {
            ArrayList UpdateFiles = new ArrayList();

            XmlNode RemoteMainVersion = XmlRemoteDoc.SelectSingleNode("UpdateInfo/MainVersion");
            XmlNode LocalMainVersion = XmlLocalDoc.SelectSingleNode("UpdateInfo/MainVersion");
            // Same gate as GetRunUpdateFlag: no newer main version means an empty list and no
            // change to the local document.
            if (ComVersion(LocalMainVersion.InnerText, RemoteMainVersion.InnerText) >= 0)
            {
                return UpdateFiles;
            }
            // The local main version is raised now, in memory, and reaches disk only when
            // UpdateFiles saves the document.
            LocalMainVersion.InnerText = RemoteMainVersion.InnerText;

            //列本地文件列表
            XmlNode LocalFileVersion = XmlLocalDoc.SelectSingleNode("UpdateInfo/FileVersion");
            XmlNodeList LocalFileNodes = LocalFileVersion.SelectNodes("File");
            //列远端文件列表
            XmlNode RemoteFileVersion = XmlRemoteDoc.SelectSingleNode("UpdateInfo/FileVersion");
            XmlNodeList RemoteFileNodes = RemoteFileVersion.SelectNodes("File");

            // Starts with every remote File node; nodes consumed by the matching loop below are
            // removed, and whatever remains is handled as a new file.
            ArrayList addFileNodes = new ArrayList();
            foreach (XmlNode RemoteFileNode in RemoteFileNodes)
            {
                addFileNodes.Add(RemoteFileNode);
            }

            foreach (XmlNode LocalFileNode in LocalFileNodes)
            {
                int opreate = 0;
                string lfilename = LocalFileNode.Attributes["LocalFileName"].Value;
                // The leading // makes this search cover the whole remote document, not just the
                // FileVersion node, and only the first match is returned.
                XmlNode RemoteUpdateFileNode = RemoteFileVersion.SelectSingleNode("//File[@LocalFileName='" + lfilename + "']");
                if (RemoteUpdateFileNode != null)
                {
                    // Only a strictly newer remote version is queued. Example: local 2.0.1 and
                    // remote 2.0.3 compare at -1, so the file is queued and its local version text
                    // becomes 2.0.3.
                    if (ComVersion(LocalFileNode.InnerText, RemoteUpdateFileNode.InnerText) < 0)
                    {
                        //增加更新列表
                        XmlAttribute attropreate = RemoteUpdateFileNode.Attributes["Opreate"];
                        if (attropreate != null)
                        {
                            try
                            {
                                opreate = int.Parse(attropreate.Value);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // An Opreate attribute that is missing or not an integer leaves opreate at
                        // 0 for a changed file.
                        UpdateFiles.Add(new UpdateFileInfo(opreate, lfilename, RemoteUpdateFileNode.Attributes["URLOffFile"].Value, RemoteUpdateFileNode.InnerText));
                        // Removing the queued node keeps it from being added a second time by the
                        // new-file loop.
                        addFileNodes.Remove(RemoteUpdateFileNode);
                        LocalFileNode.InnerText = RemoteUpdateFileNode.InnerText;
                    }
                }
            }

            //增加新文件
            foreach (XmlNode addFileNode in addFileNodes)
            {
                // Remaining remote nodes default to opreate 1, unlike matched files, which default
                // to 0; each one is queued and a matching File element with its version and
                // LocalFileName is appended to the local FileVersion.
                int opreate = 1;
                XmlAttribute attropreate = addFileNode.Attributes["Opreate"];
                if (attropreate != null)
                {
                    try
                    {
                        opreate = int.Parse(attropreate.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
                string lfilename = addFileNode.Attributes["LocalFileName"].Value;
                UpdateFiles.Add(new UpdateFileInfo(opreate, lfilename, addFileNode.Attributes["URLOffFile"].Value, addFileNode.InnerText));
                XmlNode newFileNode = XmlLocalDoc.CreateElement("File");
                newFileNode.InnerText = addFileNode.InnerText;
                XmlAttribute attrfilename = XmlLocalDoc.CreateAttribute("LocalFileName");
                attrfilename.Value = lfilename;
                newFileNode.Attributes.Append(attrfilename);
                LocalFileVersion.AppendChild(newFileNode);
            }
            return UpdateFiles;
        }

        /// <summary>
        /// 获取http网络文件长度
        /// </summary>
        /// <param name="UrlFile">文件URL</param>
        /// <returns></returns>
        private long GetHttpLength(string UrlFile)
        {
            // The result stays 0 when the server answers with a status other than 200, or when an
            // error occurs and retries are disabled.
            long fileLength = 0;
            bool hasError;
            do
            {
                hasError = false;
                try
                {
                    HttpWebRequest st_Request = (HttpWebRequest)WebRequest.CreateDefault(new Uri(UrlFile));
                    // A HEAD request returns only the headers, so the size is read without
                    // downloading the body; each attempt waits at most 5 seconds.
                    st_Request.Method = "HEAD";
                    st_Request.Timeout = 5000;
                    HttpWebResponse st_Response = (HttpWebResponse)st_Request.GetResponse();

                    if (st_Response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        // HttpWebResponse reports -1 here when the server sends no Content-Length
                        // header.
                        fileLength = st_Response.ContentLength;
                    }
                    st_Response.Close();
                }
                catch (WebException e)
                {
                    m_ErrorStr = e.Message;
                    hasError = true;
                }

                // With retries enabled, a user answer of yes repeats the loop, and a no throws the
                // last error message; with retries disabled the loop ends after one attempt.
                if (hasError && m_CanRedo && m_ShowUpdateMessage("在获得升级文件长度时出错(" + UrlFile + ")。错误原因：" + m_ErrorStr + "\r\n你需要继续尝试吗", "错误提示", AUTOUPDATE_MSG_INFOTYPE.CAN_REDO))
                {
                }
                else if (hasError && m_CanRedo)
                {
                    throw new Exception(m_ErrorStr);
                }

            } while (hasError && m_CanRedo);

            // Only WebException is retried; any other exception propagates to the caller.
            return fileLength;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="strFileName">目标路径</param>
        /// <param name="URLfile">源URL</param>
        /// <returns>下载文件是否成功</returns>
        private bool DownloadFile(string strFileName, string URLfile)
        {
            // Downloads with resume support: bytes already in strFileName are kept and only the
            // rest is requested with an HTTP Range header.
            bool ret = false;
            long startfilelij = 0;
            FileStream st_Stream = null;
            // The remote size is fetched first, and a size of 0 ends the call with false before
            // any file is opened or created.
            long httpFileLength = GetHttpLength(URLfile);
            if (httpFileLength == 0) return false;
            // An existing local file whose length equals the remote size is treated as already
            // complete and is not fetched again.
            if (System.IO.File.Exists(strFileName))
            {
                st_Stream = System.IO.File.OpenWrite(strFileName);
                startfilelij = st_Stream.Length;
                st_Stream.Seek(0, SeekOrigin.End);
                if (httpFileLength == startfilelij)
                {
                    ret = true;
                    st_Stream.Dispose();
                    return ret;
                }
            }
            else
            {
                // FileMode.Create starts a new empty file, so the request is made without a Range
                // header.
                st_Stream = new FileStream(strFileName, System.IO.FileMode.Create);
                startfilelij = 0;
            }
            try
            {
                Stream st_HttpStream = null;
                bool hasError;
                do
                {
                    HttpWebRequest st_Request = (HttpWebRequest)WebRequest.Create(URLfile);
                    // Requests bytes from the current local length onward; the offset is cast to
                    // int.
                    if (startfilelij > 0) st_Request.AddRange((int)startfilelij);
                    hasError = false;
                    try
                    {
                        System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)st_Request.GetResponse();

                        // A 200 response, rather than 206 Partial Content, means the server sent
                        // the whole file, so the local data is discarded and writing starts from
                        // zero.
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            st_Stream.SetLength(0);
                            startfilelij = 0;
                        }
                        st_HttpStream = response.GetResponseStream();
                    }
                    catch (WebException e)
                    {
                        m_ErrorStr = e.Message;
                        hasError = true;
                    }
                    if (!hasError)
                    {
                        // Each chunk is written and flushed before the next read, so the bytes
                        // already on disk are kept for a later resume if a read fails.
                        byte[] bt_Reader = new byte[BUF_LENGTH];
                        int i_Reader = 0;
                        try
                        {
                            i_Reader = st_HttpStream.Read(bt_Reader, 0, BUF_LENGTH);
                        }
                        catch (WebException e)
                        {
                            m_ErrorStr = e.Message;
                            hasError = true;
                        }
                        int showcount = 0;
                        while (!hasError && i_Reader > 0)
                        {
                            st_Stream.Write(bt_Reader, 0, i_Reader);
                            st_Stream.Flush();
                            m_AlreadyDownLoadBytesLen += i_Reader;                            
                            // Advancing the resume offset with each chunk means a retry asks only
                            // for the bytes still missing.
                            startfilelij += i_Reader;
                            showcount++;
                            // Progress is reported only after every sixth chunk written, which
                            // limits how often the callback runs.
                            if (showcount > MAX_SHOW_COUNT)
                            {
                                showcount = 0;
                                if (m_SendDownloadMessage != null)
                                {
                                    m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING, m_CaptionStr, m_MessageStr, 100 * m_AlreadyDownLoadBytesLen / m_AllDownloadBytesLen);
                                }
                            }
                            try
                            {
                                i_Reader = st_HttpStream.Read(bt_Reader, 0, BUF_LENGTH);
                            }
                            catch (WebException e)
                            {
                                m_ErrorStr = e.Message;
                                hasError = true;
                                break;
                            }
                        }
                    }

                    // A failed attempt is repeated only when retries are enabled, a message
                    // callback exists and the user answers yes; a no throws the last error, which
                    // the outer catch rethrows.
                    if (hasError && m_CanRedo && m_ShowUpdateMessage != null)
                    {
                        if (m_ShowUpdateMessage("在获得升级文件长度时出错(" + URLfile + ")。错误原因：" + m_ErrorStr + "\r\n你需要继续尝试吗", "错误提示", AUTOUPDATE_MSG_INFOTYPE.CAN_REDO))
                        {
                        }
                        else if (hasError)
                        {
                            throw new Exception(m_ErrorStr);
                        }
                    }

                } while (hasError && m_CanRedo && m_ShowUpdateMessage != null);

                st_Stream.Close();
                if (st_HttpStream != null)
                    st_HttpStream.Close();
                // The download itself has finished here; the returned value depends only on the
                // IsDoing flag.
                if (m_IsDoing)
                {
                    ret = true;
                }
            }
            catch (Exception e)
            {
                //写出错误
                m_ErrorStr = e.Message;
                st_Stream.Close();
                ret = false;
                // The file stream is closed before rethrowing, so the partial file stays on disk
                // and a later call can resume it.
                throw;
            }
            return ret;
        }


        /// <summary>
        /// With the default settings this gives the base URL, then "Download/", then the control
        /// file name; with DOWNLOAD_URL set it gives that URL, then "/", then the file name.
        /// </summary>
        private string GetControlVersionURL()
        {
            string httpStr = GetURLBaseStr() + DOWNLOAD_OFFSET_PATH + "/" + MAIN_FILE;
            return httpStr;
        }

        /// <summary>
        /// Returns 1, 0 or -1 as the local version is greater than, equal to or less than the
        /// remote one, comparing dot-separated parts as integers. Example: "1.10" against "1.9"
        /// compares 10 with 9 and gives 1, whereas a plain string comparison would put "1.10"
        /// first.
        /// </summary>
        public static int ComVersion(string sLocalVersion, string sRemoteVersion)
        {
            int ret = 0;
            string[] localVersion = sLocalVersion.Split('.');
            string[] remoteVersion = sRemoteVersion.Split('.');

            // A shorter local version is padded with ".0" parts. Example: "1.2" against "1.2.1"
            // becomes "1.2.0" and gives -1 at the third part.
            int locallen = localVersion.Length;
            if (locallen < remoteVersion.Length)
            {
                string addstr = sLocalVersion;
                for (int i = 0; i < remoteVersion.Length - locallen; i++) { addstr += ".0"; }
                localVersion = addstr.Split('.');
                locallen = remoteVersion.Length;
            }
            else if (locallen > remoteVersion.Length)
            {
                // When the remote version has fewer parts, indexing past the end of its array is
                // caught below and read as 0, so "1.2.0" against "1.2" gives 0.
                string addstr = sRemoteVersion;
                for (int i = 0; i < localVersion.Length - locallen; i++) { addstr += ".0"; }
                remoteVersion = addstr.Split('.');
            }
            for (int i = 0; i < locallen; i++)
            {
                int locali = 0;
                int remotei = 0;
                // Any part that is not an integer, and any index past the end of an array, counts
                // as 0; for example "1.a" compares like "1.0".
                try { locali = int.Parse(localVersion[i]); }
                catch { locali = 0; }
                try { remotei = int.Parse(remoteVersion[i]); }
                catch { remotei = 0; }
                if (locali > remotei) { ret = 1; }
                else if (locali < remotei) { ret = -1; }
                else { ret = 0; }

                // The first differing part decides the result, and later parts are never read.
                if (ret != 0) { break; }
            }
            return ret;
        }

        /// <summary>
        /// Without an explicit DOWNLOAD_URL, the base is taken from the client's .config file as
        /// the setting's URL cut after its last '/'; it is empty when the setting is missing or its
        /// value has no '/'.
        /// </summary>
        public static string GetURLBaseStr()
        {
            InitBaseInfo();
            string httpStr = string.Empty;
            // Loading the .config file is not wrapped in a try, so a missing or malformed file
            // throws to the caller.
            if (DOWNLOAD_URL == string.Empty)
            {
                XmlDocument configDoc = new XmlDocument();
                configDoc.Load(AppDomain.CurrentDomain.BaseDirectory + APPLICATION_CONFIGFILE);
                XmlNode configNode = configDoc.SelectSingleNode(APPLICATION_CONFIG_NODENAME);
                if (configNode != null)
                {
                    configNode = configNode.SelectSingleNode("value");
                    httpStr = configNode.InnerText;
                    // Example: a value ending in ".../svc/Service.svc" keeps ".../svc/", so the
                    // download folder is looked up beside the service.
                    int li = httpStr.LastIndexOf("/");
                    if (li >= 0)
                    {
                        httpStr = httpStr.Substring(0, li + 1);
                    }
                    else
                    {
                        httpStr = string.Empty;
                    }
                }
            }
            else
            {
                // An explicit URL is used as it is; InitBaseInfo has already removed its trailing
                // '/' and cleared the offset path.
                httpStr = DOWNLOAD_URL;
            }
            return httpStr;
        }

        /// <summary>
        /// Copies non-empty appSettings values over the static defaults on the first call only;
        /// later calls do nothing.
        /// </summary>
        public static void InitBaseInfo()
        {
            if (!IsInit)
            {
                try
                {
                    // A missing key gives null, which ?? turns into an empty string, so a missing
                    // key and an empty value are both ignored.
                    string sValue = System.Configuration.ConfigurationManager.AppSettings["APPLICATION_NAME"] ?? string.Empty;
                    if (sValue != string.Empty && sValue.Length >= 1)
                    {
                        AutoUpdate.APPLICATION_NAME = sValue;
                    }
                    sValue = System.Configuration.ConfigurationManager.AppSettings["APPLICATION_FILE"] ?? string.Empty;
                    if (sValue != string.Empty && sValue.Length >= 1)
                    {
                        AutoUpdate.APPLICATION_FILE = sValue;
                        AutoUpdate.APPLICATION_CONFIGFILE = AutoUpdate.APPLICATION_FILE + ".config";
                    }
                    sValue = System.Configuration.ConfigurationManager.AppSettings["APPLICATION_UPDATEFILE"] ?? string.Empty;
                    if (sValue != string.Empty && sValue.Length >= 1)
                    {
                        AutoUpdate.APPLICATION_UPDATEFILE = sValue;
                    }
                    sValue = System.Configuration.ConfigurationManager.AppSettings["MAIN_FILE"] ?? string.Empty;
                    if (sValue != string.Empty && sValue.Length >= 1)
                    {
                        AutoUpdate.MAIN_FILE = sValue;
                    }
                    sValue = System.Configuration.ConfigurationManager.AppSettings["DOWNLOAD_URL"] ?? string.Empty;
                    if (sValue != string.Empty && sValue.Length >= 1)
                    {
                        // The trailing '/' is stripped because GetControlVersionURL and
                        // UpdateFiles add their own '/' before the file name.
                        if (sValue.EndsWith("/"))
                        {
                            sValue = sValue.Substring(0, sValue.Length - 1);
                        }
                        AutoUpdate.DOWNLOAD_URL = sValue;
                        AutoUpdate.DOWNLOAD_OFFSET_PATH = "";
                    }
                }
                catch (Exception)
                {
                }
                // Set even when reading the configuration threw, so the settings are never read
                // again and the values assigned before the failure stay in use.
                IsInit = true;
            }
        }
    }
}
