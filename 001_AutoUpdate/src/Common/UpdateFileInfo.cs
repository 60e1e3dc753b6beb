/*
 * Describes one file the updater must install and then applies it. The constructor records the
 * operation code, the local path, the URL path and the new version, and from these derives the
 * name the download is kept under locally. UpdateFileExec first checks that both local names
 * resolve inside the current working directory. Then, by operation code, it either copies the
 * download over the local file or merges the two as XML through XMLUpdate and XmlNodeUpdate, and
 * finally deletes the download. Any exception or unknown code ends in a false result, with text
 * placed in the caller's error string.
 */
using System;
using System.IO;
using System.Xml;

namespace AutoUpdate.Common
{
    class UpdateFileInfo
    {
        /// <summary>
        /// 本地文件名
        /// </summary>
        private string m_LocalFileName = string.Empty;
        /// <summary>
        /// 下载文件的文件名
        /// </summary>
        private string m_NewDownloadFileName = string.Empty;
        /// <summary>
        /// URL中路径和文件名(XML解析后会发生变化)
        /// </summary>
        private string m_URLDownLoadFileName = string.Empty;
        /// <summary>
        /// 文件的处理方式
        /// </summary>
        private int m_Opreate;
        /// <summary>
        /// 文件新的版本号
        /// </summary>
        private string m_NewVersion = string.Empty;

        /// <summary>
        /// 下载的文件容度大小
        /// </summary>
        private long m_NewDownloadFileLength;

        /// <summary>
        /// 是否下载完成
        /// </summary>
        private bool m_IsDownloadOver;

        #region 属性区
        public string LocalFileName
        {
            get { return m_LocalFileName; }
        }

        public string NewDownloadFileName
        {
            get { return m_NewDownloadFileName; }
        }

        public string URLDownLoadFileName
        {
            get { return m_URLDownLoadFileName; }
        }

        /// <summary>
        /// Length and completion flag are only stored here; nothing in this class reads or sets
        /// them.
        /// </summary>
        public long DownloadFileLength
        {
            get { return m_NewDownloadFileLength; }
            set { m_NewDownloadFileLength = value; }
        }

        public bool IsDownloadOvered
        {
            get { return m_IsDownloadOver; }
            set
            {
                m_IsDownloadOver = value;
            }
        }

        public string NewVersion
        {
            get { return m_NewVersion; }
        }
        #endregion

        public UpdateFileInfo(int iOpreate, string sLocalFileName, string sURLDownLoadFileName, string sVersionStr)
        {
            m_Opreate = iOpreate;
            m_LocalFileName = sLocalFileName;
            m_URLDownLoadFileName = sURLDownLoadFileName;
            m_NewVersion = sVersionStr;
            // The download sits beside the target under the local name plus an underscore and the
            // version, e.g. local "Config.xml" with version "1.2" gives "Config.xml_1.2", so the
            // old file stays untouched until an operation runs.
            m_NewDownloadFileName = m_LocalFileName + "_" + m_NewVersion;
        }

        /// <summary>
        /// 更新文件操作
        /// </summary>
        /// <returns></returns>
        public bool UpdateFileExec(ref string sErrorInfo)
        {
            // Stays false unless a known operation finishes without an exception; sErrorInfo is
            // written only on the failure paths, so success leaves it as the caller passed it.
            bool isSucceed = false;
            try
            {
                // Both names are checked before any copy or delete, so a name resolving outside
                // the working directory stops the operation with nothing changed on disk.
                CheckInBaseFolder(m_LocalFileName);
                CheckInBaseFolder(m_NewDownloadFileName);
                //获取处理方式
                switch (m_Opreate)
                {
                    ///如果值为1 则表示下载文件替换原来的文件 。
                    case 1:
                        // The local name is upper-cased before the comparison with SELF_FILENAME;
                        // on a match the new copy goes to the local name plus ".Update", e.g.
                        // "X.exe.Update", instead of over the file itself.
                        if (m_LocalFileName.ToUpper().Equals(AutoUpdate.SELF_FILENAME))
                        {
                            File.Copy(m_NewDownloadFileName, m_LocalFileName + ".Update", true);
                            //删除该下载文件。
                            File.Delete(m_NewDownloadFileName);
                        }
                        else
                        {
                            // Overwrites any existing local file (third argument true), then
                            // removes the downloaded copy.
                            File.Copy(m_NewDownloadFileName, m_LocalFileName, true);
                            //删除该下载文件。
                            File.Delete(m_NewDownloadFileName);
                        }
                        isSucceed = true;
                        break;
                    ///值为21  则表示如果该文件没有 则将下载文件更名到本地目录中，
                    ///如果有则要通过XML解析将新文件比本地端的文件多出的则要追加到本地端的文件中去。
                    case 21:
                        if (File.Exists(m_LocalFileName))
                        {
                            //将文件读进去进行解析
                            XmlDocument updateSource = new XmlDocument();
                            updateSource.Load(m_NewDownloadFileName);
                            XmlDocument updateDest = new XmlDocument();
                            updateDest.Load(m_LocalFileName);
                            // Here the local document is the merge source and the downloaded one
                            // the destination: local leaf values overwrite the downloaded ones and
                            // local-only nodes are appended to it, and that merged downloaded
                            // document is then written over the local file.
                            XMLUpdate(updateDest, updateSource, true);
                            updateSource.Save(m_LocalFileName);
                            File.Delete(m_NewDownloadFileName);
                        }
                        else
                        {
                            // Copy without overwrite, because the local file was just found
                            // missing.
                            File.Copy(m_NewDownloadFileName, m_LocalFileName);
                            File.Delete(m_NewDownloadFileName);
                        }
                        isSucceed = true;
                        break;
                    ///值为22  则表示如果该文件没有 则将下载文件更名到本地目录中，如果有则要通过XML解析将新文件比本地端的文件多出的则要追加到本地端的文件，
                    ///并且同时修改原有的值为本次下载文件的值。
                    case 22:
                        //如果该文件存在则。
                        if (File.Exists(m_LocalFileName))
                        {
                            //将文件读进去进行解析
                            XmlDocument updateSource = new XmlDocument();
                            updateSource.Load(m_NewDownloadFileName);
                            XmlDocument updateDest = new XmlDocument();
                            updateDest.Load(m_LocalFileName);
                            // Roles are reversed from code 21: the downloaded document is the
                            // source, so its leaf values replace the local ones and its extra
                            // nodes are appended; the merged local document is saved into the
                            // download file, which is then copied over the local file.
                            XMLUpdate(updateSource, updateDest, true);
                            updateDest.Save(m_NewDownloadFileName);
                            File.Copy(m_NewDownloadFileName, m_LocalFileName, true);
                            File.Delete(m_NewDownloadFileName);
                        }
                        else
                        {
                            File.Copy(m_NewDownloadFileName, m_LocalFileName);
                            File.Delete(m_NewDownloadFileName);
                        }
                        isSucceed = true;
                        break;
                    default:
                        {
                            // Unknown codes touch no files and leave the result false.
                            sErrorInfo = "升级程序无法支持文件的 " + m_Opreate.ToString() + " 的操作。";
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Path checks, XML parse errors, duplicate-name merges and IO errors all end here,
                // reported only through the message text; steps already done before the exception
                // are not undone.
                sErrorInfo = ex.Message;
            }
            return isSucceed;
        }

        /// <summary>
        /// 确认文件位于程序目录之内。
        /// </summary>
        /// <param name="fileName"></param>
        private static void CheckInBaseFolder(string fileName)
        {
            // Relative names resolve against the current working directory, not the executable's
            // folder, so the check depends on where the process was started.
            string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
            // The trailing separator stops a sibling folder that shares the prefix: with base
            // "C:\app\" the path "C:\app2\a.dll" fails, whereas a bare "C:\app" would have matched
            // it.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(fileName);
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("文件路径不在程序目录之内：" + fileName);
            }
        }

        /// <summary>
        /// XML文档合并。
        /// </summary>
        /// <param name="srcXmlDoc"></param>
        /// <param name="descXmlDoc"></param>
        private void XMLUpdate(XmlDocument srcXmlDoc, XmlDocument descXmlDoc, bool bAdd)
        {
            //如果有子节点
            if (descXmlDoc.HasChildNodes)
            {
                // On an XmlDocument, "*" selects only the root element, so this loop runs at most
                // once and compares the two roots by name.
                foreach (XmlNode curSrcNode in srcXmlDoc.SelectNodes("*"))
                {
                    XmlNodeList curDescNodeList = descXmlDoc.SelectNodes(curSrcNode.Name);
                    XmlNodeList curSrcNodeList = srcXmlDoc.SelectNodes(curSrcNode.Name);
                    // The source count always includes curSrcNode itself, so it is at least 1 and
                    // curSrcNodeList[0] below exists; more than one match on either side aborts
                    // the merge.
                    if (curDescNodeList.Count > 1 || curSrcNodeList.Count > 1)
                    {
                        throw new Exception("不支持XML同结点下有相同名的多个节点自动更新。");
                    }
                    if (curDescNodeList.Count < 1)
                    {
                        // A node missing from the destination is added, with its attributes and
                        // children, only when bAdd is true.
                        if (bAdd)
                        {
                            // ImportNode with deep true copies the node, its attributes and
                            // descendants into descXmlDoc, since a node from another document
                            // cannot be appended directly; if the roots' names differ, appending a
                            // second root element to the document throws and UpdateFileExec
                            // reports it.
                            XmlNode curNewNode = descXmlDoc.ImportNode(curSrcNodeList[0], true);
                            descXmlDoc.AppendChild(curNewNode);
                        }
                    }
                    else
                    {
                        // Roots with the same name are merged recursively.
                        XmlNodeUpdate(curSrcNodeList[0], curDescNodeList[0], descXmlDoc, bAdd);
                    }
                }
            }
            else
            {
                if (srcXmlDoc.HasChildNodes)
                {
                    // With an empty destination, every source child is appended whole, again
                    // only when bAdd is true.
                    if (bAdd)
                    {
                        foreach (XmlNode curSrcNode in srcXmlDoc.SelectNodes("*"))
                        {
                            XmlNode curNewNode = descXmlDoc.ImportNode(curSrcNode, true);
                            descXmlDoc.AppendChild(curNewNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 节点解析。
        /// </summary>
        /// <param name="srcXmlNode"></param>
        /// <param name="descXmlNode"></param>
        /// <param name="descXmlDoc"></param>
        private void XmlNodeUpdate(XmlNode srcXmlNode, XmlNode descXmlNode, XmlDocument descXmlDoc, bool bAdd)
        {
            //将本节点的值赋与进去（只赋与没有子元素的节点）
            if (descXmlNode.SelectSingleNode("*") == null)
                descXmlNode.InnerText = srcXmlNode.InnerText;

            //如果有子节点
            if (descXmlNode.HasChildNodes)
            {
                // Same rules as XMLUpdate, one level down. Each side may hold only one node per
                // name, missing nodes are added whole only when bAdd is true, and matched pairs
                // recurse.
                foreach (XmlNode curSrcNode in srcXmlNode.SelectNodes("*"))
                {
                    // Only element children are matched, by name; attributes are never merged, so
                    // a matched element keeps the destination's attributes.
                    XmlNodeList curDescNodeList = descXmlNode.SelectNodes(curSrcNode.Name);
                    XmlNodeList curSrcNodeList = srcXmlNode.SelectNodes(curSrcNode.Name);
                    if (curDescNodeList.Count > 1 || curSrcNodeList.Count > 1)
                    {
                        throw new Exception("不支持XML同结点下有相同名的多个节点自动更新。");
                    }
                    if (curDescNodeList.Count < 1)
                    {
                        if (bAdd)
                        {
                            XmlNode curNewNode = descXmlDoc.ImportNode(curSrcNodeList[0], true);
                            descXmlNode.AppendChild(curNewNode);
                        }
                    }
                    else
                    {
                        // One level per call, e.g. merging <a><b>1</b></a> into <a><b>0</b></a>
                        // replaces 0 with 1 at the second XmlNodeUpdate call.
                        XmlNodeUpdate(curSrcNodeList[0], curDescNodeList[0], descXmlDoc, bAdd);
                    }
                }
            }
            else
            {
                // Reached when the destination node has no children of any kind.
                if (srcXmlNode.HasChildNodes)
                {
                    if (bAdd)
                    {
                        foreach (XmlNode curSrcNode in srcXmlNode.SelectNodes("*"))
                        {
                            XmlNode curNewNode = descXmlDoc.ImportNode(curSrcNode, true);
                            descXmlNode.AppendChild(curNewNode);
                        }
                    }
                }
            }
        }
    }
}
