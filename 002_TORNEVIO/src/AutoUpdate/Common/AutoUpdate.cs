/*
 * Checks a remote version-control XML file against the local copy and, when the remote main
 * version is newer, downloads and applies the changed files. GetRunUpdateFlag compares the two
 * documents and asks the ShowUpdateMessage callback whether to update. UpdateFiles then builds the
 * file list with GetUpdateFileInfo, sizes every file with HTTP HEAD requests, downloads each one
 * through DownloadFile (which resumes partial files), applies them through UpdateFileInfo, and
 * only then saves the edited local control file. Settings live in static fields filled once by
 * InitBaseInfo from AppSettings, and GetURLBaseStr builds every server address from them. The
 * instance fields carry the retry flag, phase texts and byte counters that DownloadFile reads
 * while UpdateFiles runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Net;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;

namespace AutoUpdate.Common
{
    class AutoUpdate
    {
        /// <summary>
        /// Set once InitBaseInfo has run, even when reading AppSettings failed, so the settings are
        /// read at most once per process.
        /// </summary>
        public static bool IsInit = false;
        public static string APPLICATION_NAME = "LEDGG2013";                    //本应用程序名称（业务系统名）
        public static string APPLICATION_FILE = "client.exe";                //本应用程序的执行文件名
        public static string APPLICATION_UPDATEFILE = "AutoUpdate.exe";          //本应用程序A自动更新组件的文件名（与应用程序处于同一目录）
        /// <summary>
        /// Computed from the default APPLICATION_FILE during static initialization, which relies on
        /// APPLICATION_FILE being declared above it; InitBaseInfo recomputes it when
        /// APPLICATION_FILE is overridden.
        /// </summary>
        public static string APPLICATION_CONFIGFILE = APPLICATION_FILE + ".config";  //本应用程序的执行文件配置文件名

        public static string MAIN_FILE = "ControlVersion.xml";                  //本应用程序的版本控制文件名
        /// <summary>
        /// Empty means GetURLBaseStr derives the base address from the client config file. When
        /// AppSettings supplies a value, InitBaseInfo strips one trailing slash and empties
        /// DOWNLOAD_OFFSET_PATH.
        /// </summary>
        public static string DOWNLOAD_URL = string.Empty;
        public static string DOWNLOAD_OFFSET_PATH = "Download";  //当前应用程序下载文件的相对地址，默认为"Download"目录

        //升级程序自已所处的目录
        public static string SELF_FILENAME = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName).ToUpper();
        public static string SELF_PATHNAME = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName).ToUpper(); 

        private const int BUF_LENGTH = 8192;  //下载时缓冲区大小
        /// <summary>
        /// DownloadFile sends a progress message only after more than this many chunks, that is
        /// every sixth 8192-byte read, about 48 KB.
        /// </summary>
        private const int MAX_SHOW_COUNT = 5;
        /// <summary>
        /// XPath into the client's config file; GetURLBaseStr reads the value child of this setting
        /// to find the server base address.
        /// </summary>
        private const string APPLICATION_CONFIG_NODENAME = "//setting[@name='Client_ConfigService_ConfigService']";
        /// <summary>
        /// DownloadFile reports success only while this is true; clearing it does not stop a
        /// download that is running.
        /// </summary>
        private bool m_IsDoing = false;
        /// <summary>
        /// When true, network errors in GetHttpLength and DownloadFile ask the user through
        /// CAN_REDO whether to retry. GetRunUpdateFlag clears it and UpdateFiles sets it.
        /// </summary>
        private bool m_CanRedo = false;
        private string m_ErrorStr = string.Empty;
        /// <summary>
        /// Base directory of the AppDomain; the local control file and the temporary copy of the
        /// remote one are placed here.
        /// </summary>
        private string m_PathName = AppDomain.CurrentDomain.BaseDirectory;                //本地起执行路径
        /// <summary>
        /// Set on each fetch of the remote control file; the temp file is deleted once it has
        /// loaded.
        /// </summary>
        private string m_TempMainFile = string.Empty;  //远程服务器上版本文件在本地下载为临时文件名
        private ShowUpdateMessage m_ShowUpdateMessage;
        private SendDownloadMessage m_SendDownloadMessage;

        /// <summary>
        /// Caption and current phase text reused by every progress call during UpdateFiles, so
        /// DownloadFile's reports show the text UpdateFiles set last.
        /// </summary>
        private string m_CaptionStr = string.Empty;
        private string m_MessageStr = string.Empty;
        /// <summary>
        /// Sum of the HEAD lengths of all files to download, and the bytes received so far.
        /// Together they give the download percentage: 2500 of 10000 bytes reports 25.
        /// </summary>
        private long m_AllDownloadBytesLen;
        private long m_AlreadyDownLoadBytesLen;


        /// <summary>
        /// Without a SendDownloadMessage callback, no progress is reported and UpdateFiles shows
        /// none of its end messages.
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


        public bool IsDoing
        {
            set { m_IsDoing = value; }
            get { return m_IsDoing; }
        }

        /** <summary>
         * 获得远程服务器上版本管理文件中相应的更新信息
         * <param name="sErrorInfo">错误信息（返回参数）</param>
         * <returns>XML文档（成功时为XML文件，失败时为null）</returns>
         * </summary>
         */
        private XmlDocument GetServerControlVersionFile(ref string sErrorInfo)
        {
            // Fetches the remote control file into a temporary local file, parses it and deletes
            // the temp copy. Any exception from downloading, loading or deleting is caught and
            // only its message comes back through sErrorInfo. The document stays null unless Load
            // succeeded.
            XmlDocument XmlDoc = null;
            string URL = GetControlVersionURL();
            m_TempMainFile = m_PathName + MAIN_FILE + ".temp";   //本地临时文件名

            try
            {
                // DownloadFile's return value is not used here; success is judged by whether the
                // temp file then loads.
                DownloadFile(m_TempMainFile, URL);
                XmlDoc = new XmlDocument();
                XmlDoc.Load(m_TempMainFile);
                File.Delete(m_TempMainFile);
            }
            catch(Exception eErr)
            {
                sErrorInfo = eErr.Message;
            }
            
            return XmlDoc;
        }


        /** <summary>
         * 检查是否需要升级
         * <param name="UpdateExecFile">自动升级组件的可执行文件</param>
         * <param name="sErrorInfo">错误信息（返回参数）</param>
         * <returns>true需要升级，false不需要升级，通过sErrorInfo中的信息判断是否出现异常</returns>
         * </summary>
         */
        public bool GetRunUpdateFlag(string UpdateExecFile, ref string sErrorInfo)
        {
            // Returns true only when the remote main version is newer, the local version is at
            // least the remote BaseVersion, and the callback accepts the prompt. Every failure
            // returns false with a reason in sErrorInfo, so callers must check sErrorInfo to tell
            // "no update" from an error.
            bool bFlag = false;
            // Network errors during this check fail at once instead of asking the user to retry.
            m_CanRedo = false;

            // Completes a pending self-update. UpdateFileExec writes the updater's own new
            // executable to name + ".Update", since a running executable is locked on Windows. Any
            // process whose executable name differs from UpdateExecFile copies that file over the
            // real one here. The comparison uses the file name only, upper-cased to match
            // SELF_FILENAME.
            if (File.Exists(UpdateExecFile + ".Update")
                && !Path.GetFileName(UpdateExecFile).ToUpper().Equals(AutoUpdate.SELF_FILENAME))
            {
                File.Copy(UpdateExecFile + ".Update", UpdateExecFile, true);
                File.Delete(UpdateExecFile + ".Update");
            }
                        
            try
            {
                XmlDocument XmlRemoteDoc = GetServerControlVersionFile(ref sErrorInfo);
                if (XmlRemoteDoc == null)
                {
                    return bFlag;
                }

                // Both documents must have an UpdateInfo root with matching name attributes and a
                // MainVersion child before versions are compared; each missing piece returns false
                // with its own message.
                string localControlVersionFile = m_PathName + "\\" + MAIN_FILE;//"ControlVersion.xml";
                if (!File.Exists(localControlVersionFile))
                {
                    sErrorInfo = "无法获取本地版本文件。";
                    return bFlag;
                }

                XmlDocument XmlLocalDoc = new XmlDocument();
                try
                {
                    XmlLocalDoc.Load(localControlVersionFile);
                }
                catch (Exception eErr)
                {
                    sErrorInfo = eErr.Message;
                    return bFlag;
                }

                XmlNode rUpdateInfoNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo");
                XmlNode lUpdateInfoNode = XmlLocalDoc.SelectSingleNode("UpdateInfo");
                if (rUpdateInfoNode == null)
                {
                    sErrorInfo = "远程版本控制文件中无法找到UpdateInfo结点。";
                    return bFlag;
                }
                if (lUpdateInfoNode == null)
                {
                    sErrorInfo = "本地版本控制文件中无法找到UpdateInfo结点。";
                    return bFlag;
                }

                XmlAttribute rAAttr = rUpdateInfoNode.Attributes["name"];
                XmlAttribute lAAttr = lUpdateInfoNode.Attributes["name"];
                if (rAAttr == null)
                {
                    sErrorInfo = "远程版本控制文件中无法找到UpdateInfo的name属性(应用名ID)。";
                    return bFlag;
                }
                if (lAAttr == null)
                {
                    sErrorInfo = "本地版本控制文件中无法找到UpdateInfo的name属性(应用名ID)。";
                    return bFlag;
                }

                if (!rAAttr.Value.Equals(lAAttr.Value))
                {
                    sErrorInfo = "远程版本控制文件中的应用名ID(" + rAAttr.Value + ")与本地版本控制文件中的应用名ID(" + lAAttr.Value + ")不一致。";
                    return bFlag;
                }

                XmlNode rMainVersionNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo/MainVersion");
                XmlNode lMainVersionNode = XmlLocalDoc.SelectSingleNode("UpdateInfo/MainVersion");
                if (rMainVersionNode == null)
                {
                    sErrorInfo = "远程版本控制文件中无法找到MainVersion结点。";
                    return bFlag;
                }
                if (lMainVersionNode == null)
                {
                    sErrorInfo = "本地版本控制文件中无法找到MainVersion结点。";
                    return bFlag;
                }

                //判断是否是最新版本
                if (ComVersion(lMainVersionNode.InnerText, rMainVersionNode.InnerText) >= 0)
                {
                    // Reached when the local version equals or exceeds the remote one, so no
                    // update runs. A non-empty remote Message that differs from the local one is
                    // shown; if the user confirms, it is stored locally so the same text is not
                    // shown again. The local file is saved whenever a remote message was
                    // considered.
                    XmlNode rMessageNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo/Message");
                    XmlNode lMessageNode = XmlLocalDoc.SelectSingleNode("UpdateInfo/Message");
                    
                    if (rMessageNode != null && rMessageNode.InnerText != string.Empty && m_ShowUpdateMessage != null)
                    {
                        if (lMessageNode != null)
                        {
                            if (!lMessageNode.InnerText.Equals(rMessageNode.InnerText))
                            {
                                if (m_ShowUpdateMessage.Invoke(rMessageNode.InnerText,
                                    "提示",
                                    AUTOUPDATE_MSG_INFOTYPE.MESSAGECHK))
                                {
                                    lMessageNode.InnerText = rMessageNode.InnerText;
                                }
                            }
                        }
                        else if (m_ShowUpdateMessage.Invoke(rMessageNode.InnerText,
                                "提示",
                                AUTOUPDATE_MSG_INFOTYPE.MESSAGECHK))
                        {
                            lMessageNode = XmlLocalDoc.CreateElement("Message");
                            lMessageNode.InnerText = rMessageNode.InnerText;
                            XmlLocalDoc.SelectSingleNode("UpdateInfo").AppendChild(lMessageNode);
                        }
                        XmlLocalDoc.Save(localControlVersionFile);
                    }

                    return bFlag;
                }

                //远程主版本管理节点属性
                XmlAttribute opAttr = rMainVersionNode.Attributes["Opreate"];
                // Opreate on the remote MainVersion must parse to 1 or 2: 1 prompts as a mandatory
                // update (MUST_UPDATE) and 2 as an optional one (CAN_UPDATE). Other values return
                // false.
                if (opAttr == null)
                {
                    sErrorInfo = "未获取到MainVersion的Opreate属性。";
                    return bFlag;
                }
                int iOpreate = 2;
                try
                {
                    iOpreate = int.Parse(opAttr.Value);
                }
                catch (Exception)
                {
                    sErrorInfo = "在转换MainVersion的Opreate属性时出错（Opreate=" + opAttr.Value + "）。";
                    return bFlag;                    
                }
                if (iOpreate < 1 || iOpreate > 2)
                {
                    sErrorInfo = "在获取MainVersion的Opreate属性时出错（Opreate=" + opAttr.Value + "）。";
                    return bFlag;
                }

                opAttr = rMainVersionNode.Attributes["Msg"];
                if (opAttr == null || opAttr.Value == string.Empty)
                {
                    sErrorInfo = "未获取到MainVersion的Msg属性。";
                    return bFlag;
                }
                string sMsg = opAttr.Value;

                // BaseVersion is the oldest local version that may still update in place.
                opAttr = rMainVersionNode.Attributes["BaseVersion"];
                if (opAttr == null || opAttr.Value == string.Empty)
                {
                    sErrorInfo = "未获取到MainVersion的BaseVersion属性。";
                    return bFlag;
                }
                string sBaseVersion = opAttr.Value;

                //判断本地版本是否在最低允许使用的版本之上
                if (ComVersion(lMainVersionNode.InnerText, sBaseVersion) >= 0)
                {
                    // At or above BaseVersion, the callback's answer becomes the result. Example:
                    // local 1.2, remote 1.5 and BaseVersion 1.0 give a prompt; local 0.9 with the
                    // same remote falls to the else branch.
                    if (iOpreate == 1 && m_ShowUpdateMessage != null)
                    {
                        bFlag = m_ShowUpdateMessage.Invoke("有更新软件包，版本：" + rMainVersionNode.InnerText + "\n\r" + sMsg,
                        "升级提示",
                        AUTOUPDATE_MSG_INFOTYPE.MUST_UPDATE);
                    }

                    if (iOpreate == 2 && m_ShowUpdateMessage != null)
                    {
                        bFlag = m_ShowUpdateMessage.Invoke("有更新软件包，版本：" + rMainVersionNode.InnerText + "\n\r" + sMsg,
                        "升级提示",
                        AUTOUPDATE_MSG_INFOTYPE.CAN_UPDATE);
                    }
                }
                else
                {
                    // Too old to update in place: the user is told to fetch the new release, with
                    // MUST_EXIT for a mandatory one, and the method returns false.
                    if (iOpreate == 1 && m_ShowUpdateMessage != null)
                    {
                        m_ShowUpdateMessage.Invoke( "软件已经发布了最新版，且必需使用最新版才可正常使用，请到相关网站下载最新软件使用。",
                            "错误",
                            AUTOUPDATE_MSG_INFOTYPE.MUST_EXIT);
                    }

                    if (iOpreate == 2 && m_ShowUpdateMessage != null)
                    {
                        m_ShowUpdateMessage.Invoke("软件已经有最新版，请到相关网站下载最新软件使用。",
                            "提示",
                            AUTOUPDATE_MSG_INFOTYPE.MESSAGE);
                    }
                }
            }
            catch (Exception eErr)
            {
                sErrorInfo = "在获取更新信息时出错。错误原因：" + eErr.Message;
            }         

            return bFlag;
        }


        /** <summary>
         * 更新本应用程序
         * <param name="sErrorInfo">错误信息</param>
         * <returns>true更新操作成功，false更新操作失败，通过sErrorInfo中的信息判断是否出现异常</returns>
         * </summary>
         */
        public bool UpdateFiles(ref string sErrorInfo)
        {
            // Fetches both control files, works out the changed files, downloads them with
            // progress, applies each one and finally saves the edited local control file. Returns
            // true only when every step succeeded. Any exception ends in the shared failure
            // message, and its text is left in sErrorInfo.
            bool bFlag = false;

            // From here on, network errors ask the user whether to retry instead of failing at
            // once.
            m_CanRedo = true;
            m_AllDownloadBytesLen = 0;
            m_AlreadyDownLoadBytesLen = 0;
            m_CaptionStr = "更新 " + APPLICATION_NAME;
            m_MessageStr = "正在获取升级信息...";

            if (m_SendDownloadMessage != null)
            {
                // DOWNLOAD_INIT, DOWNLOAD_ING and UPDATE_ING mark the phases reported through the
                // progress callback; the last argument is a percentage.
                m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_INIT, m_CaptionStr, m_MessageStr, 0);
            }
            
            try
            {
                XmlDocument XmlRemoteDoc = GetServerControlVersionFile(ref sErrorInfo);
                if (XmlRemoteDoc == null)
                {
                    // Failures are thrown so that the single catch below sets sErrorInfo and the
                    // common failure path reports them.
                    throw new Exception(sErrorInfo);
                }

                string localControlVersionFile = m_PathName + "\\" + MAIN_FILE;//"ControlVersion.xml";
                if (!File.Exists(localControlVersionFile))
                {
                    sErrorInfo = "无法获取本地版本文件。";
                    throw new Exception(sErrorInfo);
                }

                XmlDocument XmlLocalDoc = new XmlDocument();
                try
                {
                    XmlLocalDoc.Load(localControlVersionFile);
                }
                catch (Exception eErr)
                {
                    sErrorInfo = eErr.Message;
                    throw new Exception(sErrorInfo);
                }

                // GetUpdateFileInfo already edits XmlLocalDoc in memory: new main and file
                // versions, plus added File nodes. Nothing is written to disk until every file has
                // been applied, so a failed run leaves the old versions recorded and the next run
                // tries again.
                ArrayList lstUpdateFileInfo = null; //升级文件信息队列

                //若不是最新版本，则获取升级信息文件(队列)
                lstUpdateFileInfo = GetUpdateFileInfo(XmlRemoteDoc, XmlLocalDoc);
                // An empty list means the remote main version is not newer. The method returns
                // false, and the end message goes through m_ShowUpdateMessage only when a progress
                // callback was supplied.
                if (lstUpdateFileInfo.Count < 1)
                {
                    m_MessageStr = "没有需要升级的明细文件。";
                    if (m_SendDownloadMessage != null)
                    {
                        m_ShowUpdateMessage(m_MessageStr, m_CaptionStr, AUTOUPDATE_MSG_INFOTYPE.UPDATE_END);
                    }
                    return bFlag;
                }

                // Base for every file URL: base + "Download" + "/" + URLOffFile, or an empty
                // offset when DOWNLOAD_URL is configured.
                string urlOffPath = GetURLBaseStr() + DOWNLOAD_OFFSET_PATH;

                //序列中个文件相加获取总文件大小
                foreach (UpdateFileInfo updateFileInfo in lstUpdateFileInfo)
                {
                    // Every file is sized with a HEAD request before any download, so the
                    // percentage covers all files. For example, files of 1000, 3000 and 6000 bytes
                    // give a total of 10000.
                    updateFileInfo.DownloadFileLength = GetHttpLength(urlOffPath + "/" + updateFileInfo.URLDownLoadFileName);
                    m_AllDownloadBytesLen += updateFileInfo.DownloadFileLength;
                }

                //循环下载升级信息文件列表（版本控制文件本身不计入进度）
                m_AlreadyDownLoadBytesLen = 0;
                m_MessageStr = "正在下载更新文件...";
                if (m_SendDownloadMessage != null)
                {
                    m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING, m_CaptionStr, m_MessageStr, 0);
                }

                foreach (UpdateFileInfo updateFileInfo in lstUpdateFileInfo)
                {
                    // Each file goes to LocalFileName_version first. DownloadFile skips a file
                    // whose local length already matches the HEAD length and resumes a shorter
                    // one, so a rerun continues where it stopped. After the 1000-byte file of the
                    // example above, this reports 100*1000/10000 = 10.
                    DownloadFile(updateFileInfo.NewDownloadFileName, urlOffPath + "/" + updateFileInfo.URLDownLoadFileName);
                    if (m_SendDownloadMessage != null)
                    {
                        m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING, m_CaptionStr, m_MessageStr, 100 * m_AlreadyDownLoadBytesLen / m_AllDownloadBytesLen);
                    }
                }

                //替换、新增(对已下载的明细升级文件执行升级操作)
                m_MessageStr = "正在更新本地文件，请稍后...";
                if (m_SendDownloadMessage != null)
                {
                    m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.UPDATE_ING, m_CaptionStr, m_MessageStr, 0f);
                }

                // Files are applied in list order, and the first failure throws and stops the
                // rest. Files earlier in the list are then already replaced, while the local
                // control file keeps the old versions. Progress here counts files: 2 of 4 done
                // reports 50.
                int i=0;
                foreach (UpdateFileInfo updateFileInfo in lstUpdateFileInfo)
                {
                    if (!updateFileInfo.UpdateFileExec(ref sErrorInfo))
                    {
                        sErrorInfo = "软件更新失败(错误原因：" + sErrorInfo + ")。请重新下载最新完整安装程序安装后使用。";
                        throw new Exception(sErrorInfo);
                    }
                    i++;

                    if (m_SendDownloadMessage != null)
                    {
                        m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.UPDATE_ING, m_CaptionStr, m_MessageStr, 100 * i / lstUpdateFileInfo.Count);
                    }
                }

                // Saved only after all files were applied, recording the new main and file
                // versions.
                XmlLocalDoc.Save(localControlVersionFile);

                bFlag = true;
            }
            catch (Exception eErr)
            {
                sErrorInfo = eErr.Message;
            }

            if (bFlag)
            {
                m_MessageStr = "升级成功。";
                if (m_SendDownloadMessage != null)
                {
                    m_ShowUpdateMessage(m_MessageStr, m_CaptionStr, AUTOUPDATE_MSG_INFOTYPE.UPDATE_END);
                }
            }
            else
            {
                m_MessageStr = "升级失败。 \r\n" + sErrorInfo;
                if (m_SendDownloadMessage != null)
                {
                    m_ShowUpdateMessage(m_MessageStr, m_CaptionStr, AUTOUPDATE_MSG_INFOTYPE.UPDATE_END);
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Builds the list of files to fetch and, as a side effect, brings XmlLocalDoc up to the
        /// remote versions in memory. Returns an empty list when the local main version is not
        /// older. A local File node whose version is older than its remote match by LocalFileName
        /// is queued. A remote File with no local match is queued as new and appended to the local
        /// FileVersion node. Local files absent remotely are left alone.
        /// </summary>
        private ArrayList GetUpdateFileInfo(XmlDocument XmlRemoteDoc, XmlDocument XmlLocalDoc)
        {
            ArrayList array = new ArrayList();

            XmlNode rMainVersionNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo/MainVersion");
            XmlNode lMainVersionNode = XmlLocalDoc.SelectSingleNode("UpdateInfo/MainVersion");
            //判断是否是最新版本
            if (ComVersion(lMainVersionNode.InnerText, rMainVersionNode.InnerText) >= 0)
            {
                //直接返回空队列
                return array;
            }

            //记录主版本最新值
            lMainVersionNode.InnerText = rMainVersionNode.InnerText;

            // Both documents are expected to have UpdateInfo/FileVersion; a missing node throws
            // and ends UpdateFiles through its catch.
            XmlNode lFileVersionNode = XmlLocalDoc.SelectSingleNode("UpdateInfo/FileVersion");
            XmlNodeList lFileNodeList = lFileVersionNode.SelectNodes("File");

            XmlNode rFileVersionNode = XmlRemoteDoc.SelectSingleNode("UpdateInfo/FileVersion");
            XmlNodeList rFileNodeList = rFileVersionNode.SelectNodes("File");

            ArrayList arrRestFileNodeList = new ArrayList();
            // Starts with every remote file; each one matched by a local entry is removed below,
            // so what remains are files new to this machine.
            foreach (XmlNode cNode in rFileNodeList)
            {
                arrRestFileNodeList.Add(cNode);
            }

            //获取有更新的内容
            foreach (XmlNode cLocalFileNode in lFileNodeList)
            {
                // A changed file without a parsable Opreate keeps 0, which UpdateFileExec rejects
                // as an unsupported operation.
                int iOpreate = 0;

                string sLocalName = cLocalFileNode.Attributes["LocalFileName"].Value;
                // The XPath starts with //, so it searches the whole remote document for a File
                // with this LocalFileName. When nothing matches, Remove(null) finds nothing to
                // remove.
                XmlNode cRemoteFileNode = rFileVersionNode.SelectSingleNode("//File[@LocalFileName='" + sLocalName + "']");
                //本地已有的文件不是新增文件
                arrRestFileNodeList.Remove(cRemoteFileNode);

                //检查有没有版本不同的文件
                if (cRemoteFileNode != null &&
                    ComVersion(cLocalFileNode.InnerText, cRemoteFileNode.InnerText) < 0)
                {
                    // Example: local 2.0.1 against remote 2.0.3 compares as -1, so the file is
                    // queued and its local version text becomes 2.0.3.
                    XmlAttribute opAttr = cRemoteFileNode.Attributes["Opreate"];
                    if (opAttr != null)
                    {
                        try
                        {
                            iOpreate = int.Parse(opAttr.Value);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    array.Add(CreateUpdateFileInfo(iOpreate,
                        sLocalName,
                        cRemoteFileNode.Attributes["URLOffFile"].Value, 
                        cRemoteFileNode.InnerText));

                    //更新本地版本属性
                    cLocalFileNode.InnerText = cRemoteFileNode.InnerText;
                }
            }

            //检查要新增的文件
            foreach (XmlNode cRemoteFileNode in arrRestFileNodeList)
            {
                //默认为全覆盖操作1
                int iOpreate = 1;
                // New files default to operation 1, a plain copy, when Opreate is missing or not a
                // number.
                XmlAttribute opAttr = cRemoteFileNode.Attributes["Opreate"];
                if (opAttr != null)
                {
                    try
                    {
                        iOpreate = int.Parse(opAttr.Value);
                    }
                    catch (Exception)
                    {
                    }
                }

                string sLocalFileName = cRemoteFileNode.Attributes["LocalFileName"].Value;
                array.Add(CreateUpdateFileInfo(iOpreate,
                    sLocalFileName,
                    cRemoteFileNode.Attributes["URLOffFile"].Value,
                    cRemoteFileNode.InnerText));

                //补充本地版本文件中不包含的项
                XmlNode lLocalFileNode = XmlLocalDoc.CreateElement("File");
                // The added local entry carries only the version text and LocalFileName, not
                // Opreate or URLOffFile.
                lLocalFileNode.InnerText = cRemoteFileNode.InnerText;
                XmlAttribute attr = XmlLocalDoc.CreateAttribute("LocalFileName");
                attr.Value = sLocalFileName;
                lLocalFileNode.Attributes.Append(attr);
                lFileVersionNode.AppendChild(lLocalFileNode);
            }

            return array;
        }

        /// <summary>
        /// Rejects any entry whose target path or temporary download path resolves outside the
        /// process's current directory. It throws, so the whole update stops before any update file
        /// is downloaded.
        /// </summary>
        private UpdateFileInfo CreateUpdateFileInfo(int iOpreate, string sLocalFileName, string sURLOffFile, string sVersion)
        {
            UpdateFileInfo info = new UpdateFileInfo(iOpreate, sLocalFileName, sURLOffFile, sVersion);
            string sBasePath = Directory.GetCurrentDirectory();
            if (!IsInsideFolder(info.LocalFileName, sBasePath) || !IsInsideFolder(info.NewDownloadFileName, sBasePath))
            {
                throw new Exception("升级文件路径不在程序目录内：" + sLocalFileName);
            }
            return info;
        }

        /// <summary>
        /// Resolves both paths to absolute form and compares them ignoring case. The separator
        /// appended to the base stops a sibling folder from matching: with base C:\App,
        /// C:\AppData\x fails while C:\App\x passes. A relative name such as ..\x resolves outside
        /// and fails.
        /// </summary>
        private static bool IsInsideFolder(string sFileName, string sBasePath)
        {
            string sFullBase = Path.GetFullPath(sBasePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sFullName = Path.GetFullPath(sFileName);
            return sFullName.StartsWith(sFullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Asks the server for a file's size with a HEAD request and a 5-second timeout. Returns 0
        /// when the status is not 200, or after a WebException while m_CanRedo is false. While
        /// m_CanRedo is true, each failure asks the user through CAN_REDO: yes loops for another
        /// try, because continue jumps to a loop test that is still true; no throws with the last
        /// error.
        /// </summary>
        private long GetHttpLength(string UrlFile)
        {
            Uri u = new Uri(UrlFile);
            HttpWebRequest webrequest;
            HttpWebResponse webreponse;

            long length = 0;
            bool bFlag;
            do
            {
                bFlag = false;
                try
                {
                    webrequest = (HttpWebRequest)WebRequest.CreateDefault(u);
                    webrequest.Method = "HEAD";
                    webrequest.Timeout = 5000;
                    webreponse = (HttpWebResponse)webrequest.GetResponse();
                    if (webreponse.StatusCode == HttpStatusCode.OK)
                    {
                        length = webreponse.ContentLength;
                    }
                    webreponse.Close();
                }
                catch (WebException eErr)
                {
                    m_ErrorStr = eErr.Message;
                    bFlag = true;
                }

                if (bFlag && m_CanRedo)
                {
                    if (m_ShowUpdateMessage.Invoke("在获得升级文件长度时出错(" + UrlFile + ")。错误原因：" + m_ErrorStr +
                                        "\r\n你需要继续尝试吗",
                                        "错误提示",
                                        AUTOUPDATE_MSG_INFOTYPE.CAN_REDO))
                    {
                        continue;
                    }
                    throw new Exception(m_ErrorStr);
            	}
            }while(bFlag && m_CanRedo);
            
            return length;
        }

        /// <summary>
        /// Downloads URLfile into strFileName, resuming from the end of an existing partial file.
        /// It sizes the file with GetHttpLength first and returns false without touching disk when
        /// that gives 0. A local file already as long as the remote one counts as done. After a
        /// download it returns true only while IsDoing is set, and errors that are not retried
        /// close the file and are rethrown.
        /// </summary>
        private bool DownloadFile(string strFileName, string URLfile)
        {
            bool bFlag = false;
            long HttpFilelength = 0;
            FileStream myFile = null;

            //获取下载的文件总长度
            long totalLength = GetHttpLength(URLfile);
            if (totalLength == 0)
            {
                return false;
            }

            //在本地是否存在文件
            if (File.Exists(strFileName))
            {
                // OpenWrite keeps the existing content, and the seek to the end makes new bytes
                // append to it.
                myFile = File.OpenWrite(strFileName);
                HttpFilelength = myFile.Length;
                if (totalLength == HttpFilelength)
                {
                    bFlag = true;
                    myFile.Dispose();
                    return bFlag;
                }
                myFile.Seek(0, SeekOrigin.End);
            }
            else
            {
                myFile = new FileStream(strFileName, FileMode.Create);
                HttpFilelength = 0;
            }

            try
            {
                bool bFlag2;
                Stream StreamObj = null;
                byte[] bBuffer;
                int iByteSize;
                
                do
                {
                    HttpWebRequest WebReq = (HttpWebRequest)WebRequest.Create(URLfile); // 创建请求
                    // Asks for the bytes from the current local length onward. HttpFilelength also
                    // grows with each chunk, so a retry after a broken transfer resumes from the
                    // last written byte. Example: 8192 of 20000 bytes on disk requests the range
                    // starting at 8192.
                    if (HttpFilelength > 0)
                    {
                        // 按文件大小，定位开始下载字节
                        WebReq.AddRange((int)HttpFilelength);
                    }

                    bFlag2 = false;
                    try
                    {
                        HttpWebResponse WebRes = (HttpWebResponse)WebReq.GetResponse();     // 获取响应内容
                        // Any status other than 200, such as 206 for a ranged reply, keeps the
                        // bytes already on disk.
                        if (WebRes.StatusCode == HttpStatusCode.OK)
                        {
                            //服务器返回完整文件时从头写入
                            myFile.SetLength(0);//修改文件长度为0
                            HttpFilelength = 0;
                        }
                        StreamObj = WebRes.GetResponseStream();  // 将响应内容转化为数据流
                    }
                    catch (WebException eErr)
                    {
                        m_ErrorStr = eErr.Message;
                        bFlag2 = true;
                    }
                    if (bFlag2 == false)
                    {
                        bBuffer = new byte[BUF_LENGTH];
                        //开始下载
                        iByteSize = 0;
                        try
                        {
                            iByteSize = StreamObj.Read(bBuffer, 0, BUF_LENGTH);
                        }
                        catch (WebException eErr)
                        {
                            m_ErrorStr = eErr.Message;
                            bFlag2 = true;
                        }

                        int i = 0;
                        // Each chunk is written and flushed before the next read, so a broken
                        // connection loses at most the current read. Only a WebException from Read
                        // leads to a retry; other I/O errors go to the outer catch.
                        while (iByteSize > 0)
                        {
                            i++;
                            myFile.Write(bBuffer, 0, iByteSize);   // 将数据块写到本地文件
                            myFile.Flush();
                            m_AlreadyDownLoadBytesLen += iByteSize;
                            HttpFilelength += iByteSize;
                            if (i > MAX_SHOW_COUNT)
                            {
                                i = 0;
                                if (m_SendDownloadMessage != null)
                                {
                                    m_SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING, m_CaptionStr, m_MessageStr,
                                        100 * m_AlreadyDownLoadBytesLen / m_AllDownloadBytesLen);
                                }
                            }
                            try
                            {
                                iByteSize = StreamObj.Read(bBuffer, 0, BUF_LENGTH);
                            }
                            catch (WebException eErr)
                            {
                                m_ErrorStr = eErr.Message;
                                bFlag2 = true;
                                break;
                            }
                        }
                    }

                    // While m_CanRedo is true, the user chooses between retrying, where continue
                    // reaches a loop test that is still true and a new ranged request is made, and
                    // stopping, which throws. Otherwise the loop ends and the partial file is kept
                    // for a later run.
                    if (bFlag2 && m_CanRedo && m_ShowUpdateMessage != null)
                    {
                        if (m_ShowUpdateMessage.Invoke("在获得升级文件长度时出错(" + URLfile + ")。错误原因：" + m_ErrorStr +
                                            "\r\n你需要继续尝试吗",
                                            "错误提示",
                                            AUTOUPDATE_MSG_INFOTYPE.CAN_REDO))
                        {
                            continue;
                        }
                        throw new Exception(m_ErrorStr);
                    }
                } while (bFlag2 && m_CanRedo && m_ShowUpdateMessage != null);

                myFile.Close();
                if (StreamObj != null)
                {
                    StreamObj.Close();     // 关闭数据流
                }

                if (m_IsDoing == true)
                {
                    bFlag = true;                    
                }
            }
            catch (Exception eErr)
            {
                // The local file is closed before rethrowing; its partial content stays on disk.
                m_ErrorStr = eErr.Message;
                myFile.Close();
                bFlag = false;
                throw;
            }
            return bFlag;
        }

        /** <summary>
         * 获得服务器端升级服务器信息的URL
         * <returns>URL调用字符串</returns>
         * </summary>
         */
        private string GetControlVersionURL()
        {
            // Example: base "p/q/" with the default offset gives p/q/Download/ControlVersion.xml.
            // With DOWNLOAD_URL set, the offset is empty and the path is
            // DOWNLOAD_URL/ControlVersion.xml.
            string sURL = GetURLBaseStr() + DOWNLOAD_OFFSET_PATH + "/" + MAIN_FILE;
            return sURL;
        }

        /** <summary>
         * 判断两个版本字符串
         * 
         * 比较的版本字符串中版本之间用"."号隔开，版本需要的数值
         *
         * <param name = "sLocalVersion">本地版本串</param>
         * <param name = "sRemoteVersion">要比较的版本串（一般为服务器端的版本）</param>
         * <returns>
         *  1：本地版本串大于要比较得版本串      
         *  0：两者相等
         * -1：本地版本串小于要比较得版本串      
         * </returns>
         * </summary>
         */
        public static int ComVersion(string sLocalVersion, string sRemoteVersion)
        {
            //取得版本号组
            int iRetValue = 0;
            // Compares dot-separated versions part by part as integers and returns at the first
            // difference. A local string with fewer parts is padded with ".0" parts, so 1.2
            // against 1.2.1 becomes 1.2.0 and returns -1. A part that is not a number counts as 0,
            // so 1.a equals 1.0.
            string[] localver = sLocalVersion.Split(new char[] { '.' });
            string[] remotever = sRemoteVersion.Split(new char[] { '.' });
            int verMax = localver.Length;

            //检查长度是否一致
            if (verMax < remotever.Length)
            {
                string tmps = sLocalVersion;
                for (int i = 0; i < remotever.Length - verMax; i++)
                {
                    tmps += ".0";
                }
                localver = tmps.Split(new char[] { '.' });
                verMax = remotever.Length;
            }
            else if (verMax > remotever.Length)
            {
                string tmps = sRemoteVersion;
                for (int i = 0; i < localver.Length - verMax; i++)
                {
                    tmps += ".0";
                }
                remotever = tmps.Split(new char[] { '.' });
            }

            //比较版本
            for(int i=0 ; i < verMax; i++)
            {
                // When the local string has more parts, reading past the end of remotever throws
                // inside the try and the catch turns it into 0, so 1.2.1 against 1.2 returns 1.
                int iFlag1 = 0;
                int iFlag2 = 0;
                try
                {
                    iFlag1 = int.Parse(localver[i]);
                }
                catch
                {
                    iFlag1 = 0;
                }

                try
                {
                    iFlag2 = int.Parse(remotever[i]);
                }
                catch
                {
                    iFlag2 = 0;
                }

                if ( iFlag1 > iFlag2 )
                {
                    iRetValue = 1;
                }
                else if ( iFlag1 < iFlag2 )
                {
                    iRetValue = -1;
                }
                else
                {
                    iRetValue = 0;
                }

                if (iRetValue != 0)
                {
                    break;
                }
            }

            return iRetValue;
        }


        /// <summary>
        /// 取得相关URL目录中的地址（如：http://host:8080/...Service.asmx 中的 http://host:8080/）
        /// 系统会先从配置文件中读取时，然后没有的，则取当前应用的配置文件中web.service的配置信息读取
        /// </summary>
        /// <returns></returns>
        public static string GetURLBaseStr()
        {
            // InitBaseInfo runs first so that a DOWNLOAD_URL from AppSettings takes precedence.
            // Otherwise the client executable's .config is loaded from the base directory and the
            // setting's value is kept up to and including its last '/': "p/q/Service.asmx" becomes
            // "p/q/". Returns empty when the setting is absent or has no '/'; a missing config
            // file throws from Load.
            InitBaseInfo();

            string strBaseURL = string.Empty;
            //配置文件中的DOWNLOAD_URL没有时，则动行从当前应用的配置文件中读取
            if (AutoUpdate.DOWNLOAD_URL == string.Empty)
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + AutoUpdate.APPLICATION_CONFIGFILE);

                XmlNode configNode = XmlDoc.SelectSingleNode(AutoUpdate.APPLICATION_CONFIG_NODENAME);
                if (configNode != null)
                {
                    configNode = configNode.SelectSingleNode("value");

                    strBaseURL = configNode.InnerText;
                    int iPos = strBaseURL.LastIndexOf(@"/");
                    if (iPos >= 0)
                    {
                        strBaseURL = strBaseURL.Substring(0, iPos + 1);
                    }
                    else
                    {
                        strBaseURL = string.Empty;
                    }
                }
            }
            else
            {
                strBaseURL = AutoUpdate.DOWNLOAD_URL;
            }

            return strBaseURL;
        }

        //初始化文件及其路径信息
        public static void InitBaseInfo()
        {
            // Overrides the static defaults with AppSettings keys of the same names; empty or
            // missing keys keep the default. A configured DOWNLOAD_URL loses one trailing slash
            // and empties DOWNLOAD_OFFSET_PATH, so download URLs become DOWNLOAD_URL + "/" + file.
            // Any exception is swallowed and IsInit is still set, so the defaults stay for the
            // rest of the process.
            if (!AutoUpdate.IsInit)
            {
                try
                {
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
                IsInit = true;
            }
        }
    }
}
