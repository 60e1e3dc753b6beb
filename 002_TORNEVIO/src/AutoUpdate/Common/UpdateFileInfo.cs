/*
 * Describes one file to update and applies it once it has been downloaded. The constructor derives
 * a temporary download name of LocalFileName + "_" + version; AutoUpdate downloads into that name
 * before calling UpdateFileExec. UpdateFileExec either copies the download over the local file or
 * merges XML. Operation 21 keeps local values inside the new file's structure, and operation 22
 * writes the new values into the local structure; both add elements missing on one side. XMLUpdate
 * and XmlNodeUpdate do that merge recursively by matching element names.
 */
using System;
using System.IO;
using System.Xml;

namespace AutoUpdate.Common
{
    class UpdateFileInfo
    {
        private int m_Opreate;
        private string m_LocalFileName = string.Empty;
        private string m_NewDownloadFileName = string.Empty;
        private string m_URLDownLoadFileName = string.Empty;
        private string m_NewVersion = string.Empty;
        private long m_NewDownloadFileLength;
        private bool m_IsDownloadOver = false;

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

        public long DownloadFileLength
        {
            get { return m_NewDownloadFileLength; }
            set { m_NewDownloadFileLength = value; }
        }
        
        public bool IsDownloadOvered
        {
            get { return m_IsDownloadOver; }
            set { m_IsDownloadOver = value; }
        }

        public string NewVersion
        {
            get { return m_NewVersion; }
        }

        /// <summary>
        /// Example: LocalFileName config.xml with version 1.3 downloads into config.xml_1.3, and
        /// AutoUpdate checks that both names stay inside the current directory.
        /// </summary>
        public UpdateFileInfo(int iOpreate, string sLocalFileName, string sURLDownLoadFileName, string sVersionStr)
        {
            m_Opreate = iOpreate;
            m_LocalFileName = sLocalFileName;
            m_URLDownLoadFileName = sURLDownLoadFileName;
            m_NewVersion = sVersionStr;

            m_NewDownloadFileName = m_LocalFileName + "_" + m_NewVersion;
        }

        /// <summary>
        /// Returns true when the operation finished. An unsupported operation or any exception
        /// returns false with the reason in sErrorInfo, and AutoUpdate then stops the whole update.
        /// </summary>
        public bool UpdateFileExec(ref string sErrorInfo)
        {
            bool bR = false;

            try
            {
                switch (m_Opreate)
                {
                    //1.直接覆盖
                    case 1:
                        // The updater's own running executable is locked, so its new copy is
                        // parked as name + ".Update" and swapped in later by GetRunUpdateFlag in
                        // another process. The comparison uses the name as given, upper-cased,
                        // against SELF_FILENAME.
                        if (m_LocalFileName.ToUpper().Equals(AutoUpdate.SELF_FILENAME))
                        {
                            //是自己
                            File.Copy(m_NewDownloadFileName, m_LocalFileName + ".Update", true);
                            File.Delete(m_NewDownloadFileName);
                        }
                        else
                        {
                            File.Copy(m_NewDownloadFileName, m_LocalFileName, true);
                            File.Delete(m_NewDownloadFileName);
                        }
                        bR = true;
                        break;
                    //21.XML结点不存在时添加而不需要覆盖的方式
                    case 21:
                        // Passes the local document as the source and the downloaded one as the
                        // target, then saves the target over the local file. The new structure
                        // wins, local values are kept, and local-only elements are added. Example:
                        // local a with b=1 and c=x, merged with new a holding b=2 and d=y, gives a
                        // with b=1, d=y, c=x.
                        if (File.Exists(m_LocalFileName))
                        {
                            XmlDocument XmlSrcDoc = new XmlDocument();
                            XmlSrcDoc.Load(m_NewDownloadFileName);
                            XmlDocument XmlDescDoc = new XmlDocument();
                            XmlDescDoc.Load(m_LocalFileName);
                            XMLUpdate(XmlDescDoc, XmlSrcDoc, true);
                            XmlSrcDoc.Save(m_LocalFileName);
                            File.Delete(m_NewDownloadFileName);
                        }
                        else
                        {
                            File.Copy(m_NewDownloadFileName, m_LocalFileName);
                        }
                        bR = true;
                        break;
                    //22.XML结点不存在时也添加的覆盖方式
                    case 22:
                        // Here the downloaded document is the source: its values are written into
                        // the local structure and new elements are added. The result is saved into
                        // the download file and copied over the local one. With the same example,
                        // the result is b=2, c=x, d=y.
                        if (File.Exists(m_LocalFileName))
                        {
                            XmlDocument XmlSrcDoc = new XmlDocument();
                            XmlSrcDoc.Load(m_NewDownloadFileName);
                            XmlDocument XmlDescDoc = new XmlDocument();
                            XmlDescDoc.Load(m_LocalFileName);
                            XMLUpdate(XmlSrcDoc, XmlDescDoc, true);
                            XmlDescDoc.Save(m_NewDownloadFileName);
                            File.Copy(m_NewDownloadFileName, m_LocalFileName, true);
                            File.Delete(m_NewDownloadFileName);
                        }
                        else
                        {
                            File.Copy(m_NewDownloadFileName, m_LocalFileName);
                        }
                        bR = true;
                        break;
                    default:
                        sErrorInfo = "升级程序无法支持文件的 " + m_Opreate.ToString() + " 的操作。";
                        break;
                }
            }
            catch (Exception eErr)
            {
                sErrorInfo = eErr.Message;
            }

            return bR;
        }

        /// <summary>
        /// Merges srcXmlDoc into descXmlDoc at the document level, matching the source root element
        /// by name and handing it to XmlNodeUpdate. With bAdd true, a missing element is created
        /// with only the source's text, without attributes or child elements. More than one
        /// same-named node on either side throws.
        /// </summary>
        private void XMLUpdate(XmlDocument srcXmlDoc, XmlDocument descXmlDoc, bool bAdd)
        {
            if (descXmlDoc.HasChildNodes)
            {
                foreach (XmlNode srcXmlNode in srcXmlDoc.ChildNodes)
                {
                    if (srcXmlNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    XmlNodeList descXmlNodes = descXmlDoc.SelectNodes(srcXmlNode.Name);
                    XmlNodeList srcXmlNodes = srcXmlDoc.SelectNodes(srcXmlNode.Name);

                    if (descXmlNodes.Count > 1 || srcXmlNodes.Count > 1)
                    {
                        throw new Exception("不支持XML同结点下有相同名的多个节点自动更新。");
                    }

                    if (descXmlNodes.Count < 1)
                    {
                        if (bAdd != true)
                        {
                            continue;
                        }
                        XmlNode node = descXmlDoc.CreateElement(srcXmlNode.Name);
                        node.InnerText = srcXmlNodes[0].InnerText;
                        descXmlDoc.AppendChild(node);
                    }
                    else
                    {
                        XmlNodeUpdate(srcXmlNodes[0], descXmlNodes[0], descXmlDoc, bAdd);
                    }
                }
            }

            else if (srcXmlDoc.HasChildNodes)
            {
                // An empty target receives a text-only copy of each source child.
                if (bAdd == true)
                {
                    foreach (XmlNode srcXmlNode in srcXmlDoc.ChildNodes)
                    {
                        XmlNode node = descXmlDoc.CreateElement(srcXmlNode.Name);
                        node.InnerText = srcXmlNode.InnerText;
                        descXmlDoc.AppendChild(node);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a leaf's text when the source node has no element children. It then walks the
        /// source's element children: it recurses into the same-named child of the target or, with
        /// bAdd, appends a text-only copy when the target lacks one. Target children absent from
        /// the source are kept.
        /// </summary>
        private void XmlNodeUpdate(XmlNode srcXmlNode, XmlNode descXmlNode, XmlDocument descXmlDoc, bool bAdd)
        {
            if (srcXmlNode.SelectSingleNode("*") == null)
            {
                // Setting InnerText replaces whatever the target held with a single text node.
                descXmlNode.InnerText = srcXmlNode.InnerText;
            }

            if (descXmlNode.HasChildNodes)
            {
                //有子结点
                foreach (XmlNode srcChildXmlNode in srcXmlNode.ChildNodes)
                {
                    if (srcChildXmlNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    XmlNodeList descXmlNodes = descXmlNode.SelectNodes(srcChildXmlNode.Name);
                    XmlNodeList srcXmlNodes = srcXmlNode.SelectNodes(srcChildXmlNode.Name);

                    // Children are matched by name alone, so repeated siblings such as two item
                    // elements cannot be paired and stop the merge.
                    if (descXmlNodes.Count > 1 || srcXmlNodes.Count > 1)
                    {
                        throw new Exception("不支持XML同结点下有相同名的多个节点自动更新。");
                    }

                    if (descXmlNodes.Count < 1)
                    {
                        if (bAdd != true)
                        {
                            continue;
                        }
                        XmlNode node = descXmlDoc.CreateElement(srcChildXmlNode.Name);
                        node.InnerText = srcXmlNodes[0].InnerText;
                        descXmlNode.AppendChild(node);
                    }
                    else
                    {
                        XmlNodeUpdate(srcXmlNodes[0], descXmlNodes[0], descXmlDoc, bAdd);
                    }
                }
            }

            else if (srcXmlNode.HasChildNodes)
            {
                // A target with no children receives text-only copies of all source children.
                if (bAdd == true)
                {
                    foreach (XmlNode srcChildXmlNode in srcXmlNode.ChildNodes)
                    {
                        XmlNode node = descXmlDoc.CreateElement(srcChildXmlNode.Name);
                        node.InnerText = srcChildXmlNode.InnerText;
                        descXmlNode.AppendChild(node);
                    }
                }
            }
        }
    }
}
