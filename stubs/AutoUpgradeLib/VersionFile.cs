// Part of the stand-in for the maker's update library (see AutoUpdater.cs): reading the version
// file and comparing versions. It loads no WPF type.
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpgradeLib
{
    /// <summary>
    /// What the update server's version file says. The file is XML; the newest version is the
    /// first element or attribute named "version" (any case) in it, and the download link the
    /// first one named "url" or "download", if any.
    /// </summary>
    internal class VersionFile
    {
        public Version Version { get; private set; }
        public string DownloadLink { get; private set; }
        /// <summary>
        /// Why the file could not be read; null when it was.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Fetches and reads the file (http, https or file URL). Failures are returned, not thrown.
        /// </summary>
        public static VersionFile Download(string url)
        {
            string text;
            try
            {
                using (WebClient client = new WebClient())
                {
                    text = client.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                return Failed(ex.Message);
            }
            return Parse(text);
        }

        public static VersionFile Parse(string text)
        {
            try
            {
                XElement root = XDocument.Parse(text).Root;
                string version = FindValue(root, "version");
                if (version == null)
                {
                    return Failed("The version file names no version.");
                }
                VersionFile file = new VersionFile();
                file.Version = new Version(version.Trim());
                file.DownloadLink = FindValue(root, "url") ?? FindValue(root, "download");
                if (file.DownloadLink != null)
                {
                    file.DownloadLink = file.DownloadLink.Trim();
                }
                return file;
            }
            catch (Exception ex)
            {
                return Failed(ex.Message);
            }
        }

        public static VersionFile Failed(string error)
        {
            return new VersionFile { Error = error };
        }

        /// <summary>
        /// The version of the program that runs (the entry assembly, else this one).
        /// </summary>
        public static Version ProgramVersion()
        {
            Assembly program = Assembly.GetEntryAssembly() ?? typeof(VersionFile).Assembly;
            return program.GetName().Version;
        }

        public bool IsNewerThan(Version current)
        {
            return Error == null && Version > current;
        }

        private static string FindValue(XElement root, string name)
        {
            foreach (XElement element in root.DescendantsAndSelf())
            {
                XAttribute attribute = element.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
                if (attribute != null)
                {
                    return attribute.Value;
                }
                if (element != root && string.Equals(element.Name.LocalName, name, StringComparison.OrdinalIgnoreCase) && !element.HasElements)
                {
                    return element.Value;
                }
            }
            return null;
        }
    }
}
