using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Melvevio
{
    /// <summary>
    /// Reads the web sites of IIS 5 and 6 from MetaBase.xml.
    /// </summary>
    public class MetabaseUtl
    {
        /// <summary>
        /// One web site: name is its number, which also names its registry key under Sites,
        /// comment is its display name and path the folder of its root virtual directory.
        /// </summary>
        public class WebEntry
        {
            public string name;
            public string comment;
            public string path;
        }

        public ArrayList webInfo = new ArrayList();

        /// <summary>
        /// Refills webInfo with one entry per web site, with environment variables such as
        /// %SystemDrive% in paths expanded. Returns false when IIS is not installed.
        /// </summary>
        public bool GetWebFolderInfo()
        {
            webInfo.Clear();
            XmlDocument doc = Load("\\System32\\inetsrv\\MetaBase.xml");
            if (doc == null)
            {
                return false;
            }
            foreach (XmlElement server in doc.GetElementsByTagName("IIsWebServer"))
            {
                // The location of a site is /LM/W3SVC/<number>; its root is <location>/ROOT.
                string location = server.GetAttribute("Location");
                WebEntry web = new WebEntry();
                web.name = location.Substring(location.LastIndexOf('/') + 1);
                web.comment = server.GetAttribute("ServerComment");
                web.path = "";
                foreach (XmlElement dir in doc.GetElementsByTagName("IIsWebVirtualDir"))
                {
                    if (dir.GetAttribute("Location") == location + "/ROOT")
                    {
                        web.path = Environment.ExpandEnvironmentVariables(dir.GetAttribute("Path"));
                    }
                }
                webInfo.Add(web);
            }
            return true;
        }

        /// <summary>
        /// Loads one of IIS's files from the Windows folder, or returns null when it is not there.
        /// </summary>
        internal static XmlDocument Load(string file)
        {
            file = Environment.GetEnvironmentVariable("windir") + file;
            if (!File.Exists(file))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            using (Stream stream = File.OpenRead(file))
            {
                doc.Load(stream);
            }
            return doc;
        }
    }
}
