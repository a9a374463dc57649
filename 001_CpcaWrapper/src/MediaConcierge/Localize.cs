/*
 * Loads one XML message table per process from a language folder under Resources, and answers
 * string lookups and help-file locations from it. All state is static, so every instance shares
 * the loaded document, the message list and the resolved path. InitLocalize must run before
 * localizedString, whose loop would otherwise read a null list.
 */
using System.IO;
using System.Xml;

namespace MediaConcierge
{
    public class Localize
    {
        private static XmlDocument document = new XmlDocument();

        /// <summary>
        /// InitLocalize replaces the xx placeholder in place. After the first call it is gone, so a
        /// later call with another code still loads the folder chosen first: en then fr still loads
        /// Resources\en.
        /// </summary>
        private static string filepath = "Resources\\xx\\Media Librarian.xml";
        private static XmlNodeList nodeList;
        private static string language;

        public void InitLocalize(string lang)
        {
            // Any code outside the nine listed, including null, falls back to the en folder; for
            // example "pt" loads Resources\en\Media Librarian.xml.
            switch (lang)
            {
                case "en":
                    filepath = filepath.Replace("xx", "en");
                    break;
                case "ja":
                    filepath = filepath.Replace("xx", "ja");
                    break;
                case "fr":
                    filepath = filepath.Replace("xx", "fr");
                    break;
                case "it":
                    filepath = filepath.Replace("xx", "it");
                    break;
                case "de":
                    filepath = filepath.Replace("xx", "de");
                    break;
                case "es":
                    filepath = filepath.Replace("xx", "es");
                    break;
                case "tw":
                    filepath = filepath.Replace("xx", "tw");
                    break;
                case "cn":
                    filepath = filepath.Replace("xx", "cn");
                    break;
                case "ko":
                    filepath = filepath.Replace("xx", "ko");
                    break;
                default:
                    filepath = filepath.Replace("xx", "en");
                    break;
            }

            // The path is relative, so it resolves against the process's current directory. A
            // missing file makes Load throw before language and nodeList are set.
            document.Load(filepath);

            // Stores the raw code, not the folder chosen, so a fallback code such as pt still
            // reads Target entries.
            language = lang;
            nodeList = document.SelectNodes("ROOT/BODY/Message");

        }

        /// <summary>
        /// Get the Localized string for the key.
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>Localized string</returns>
        public string localizedString(string key)
        {
            foreach (XmlNode node in nodeList)
            {
                // Linear scan in which the first Message whose ResourceID text equals the key
                // wins.
                if (node.SelectSingleNode("ResourceID").InnerText == key)
                {
                    // Japanese reads the Source element; every other code reads Target.
                    if (language == "ja")
                    {
                        return node.SelectSingleNode("Source").InnerText;
                    }
                    else
                    {
                        return node.SelectSingleNode("Target").InnerText;
                    }
                }
            }

            //When Localizing string has not been defined, result the key.
            return "#" + key;
        }

        /// <summary>
        /// Creates the current help URI
        /// </summary>
        /// <param name="helpFileName">help file name with extension</param>
        /// <returns>The absolute URI</returns>
        public System.Uri HelpURI(string helpFileName)
        {
            // Keeps the language folder and swaps only the file name, e.g. Resources\en\Media
            // Librarian.xml becomes Resources\en\index.htm.
            var path = filepath.Replace("Media Librarian.xml", helpFileName);
            var uri = new System.Uri(this.GetAbsoluteUri(path));
            return uri;
        }

        /// <summary>
        /// Creates the current help path string
        /// </summary>
        /// <param name="helpFileName">help file name with extension</param>
        /// <returns>The absolute path string</returns>
        public string HelpStrPath(string helpFileName)
        {
            var path = filepath.Replace("Media Librarian.xml", helpFileName);
            // FullName prefixes the current directory to the relative path without checking that
            // the file exists.
            var fi = new FileInfo(path);
            return fi.FullName;
        }

        /// <summary>
        /// Get an absolute URI
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <returns>Full URI</returns>
        public string GetAbsoluteUri(string filePath)
        {
            var fi = new System.Uri(new FileInfo(filePath).FullName);
            return fi.AbsoluteUri;
        }
    }
}
