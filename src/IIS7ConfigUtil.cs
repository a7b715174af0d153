using System;
using System.Collections;
using System.Xml;

namespace Melvevio
{
    /// <summary>
    /// Reads the web sites of IIS 7 and later from applicationHost.config.
    /// </summary>
    public class IIS7ConfigUtil
    {
        public ArrayList webInfo = new ArrayList();

        /// <summary>
        /// Refills webInfo with one entry per web site: its id, its name and the physical path of
        /// its root virtual directory, with environment variables such as %SystemDrive% expanded
        /// when expand is true. Returns false when IIS is not installed.
        /// </summary>
        public bool GetWebFolderInfo(bool expand)
        {
            webInfo.Clear();
            XmlDocument doc = MetabaseUtl.Load("\\System32\\inetsrv\\config\\applicationHost.config");
            if (doc == null)
            {
                return false;
            }
            foreach (XmlElement site in doc.SelectNodes("/configuration/system.applicationHost/sites/site"))
            {
                MetabaseUtl.WebEntry web = new MetabaseUtl.WebEntry();
                web.name = site.GetAttribute("id");
                web.comment = site.GetAttribute("name");
                XmlElement dir = (XmlElement)site.SelectSingleNode("application[@path='/']/virtualDirectory[@path='/']");
                web.path = dir.GetAttribute("physicalPath");
                if (expand)
                {
                    web.path = Environment.ExpandEnvironmentVariables(web.path);
                }
                webInfo.Add(web);
            }
            return true;
        }
    }
}
