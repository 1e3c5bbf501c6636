using System.IO;
using System.Xml.Linq;

namespace dk.rallara.renmelia
{
    /// <summary>
    /// Per-user CVR and certificate thumbprint stored in a small XML file. Instances are created
    /// only through Factory.
    /// </summary>
    internal class UserSettings
    {
        private string _fileName;
        private XDocument _doc;

    
        private UserSettings()
        { }

        /// <summary>
        /// Returns null for a null or empty path. A missing file gives empty settings, and the file
        /// is created on Save.
        /// </summary>
        public static UserSettings Factory(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            
            var userSettings = new UserSettings();
            userSettings.Load(fileName);
            return userSettings;
        }

        public string CVR { get; set; }
        public string CertificateThumbprint { get; set; }

        private void Load(string fileName)
        {
            _fileName = fileName;
            if(File.Exists(fileName))
            {
                _doc = XDocument.Load(fileName);
            }else{
                // In-memory default when no file exists, so Save can still write a document.
                _doc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf8-1\"?><UserSettings />");
            }

            // Any other root element name is ignored, and both values stay null.
            var userSettingsRootElement = _doc.Element("UserSettings");
            if(userSettingsRootElement != null){
                if(userSettingsRootElement.Element("CVR") != null){
                    CVR = userSettingsRootElement.Element("CVR").Value;
                }

                if (userSettingsRootElement.Element("CertificateThumbprint") != null)
                {
                    CertificateThumbprint = userSettingsRootElement.Element("CertificateThumbprint").Value;
                }
            }
        }

        /// <summary>
        /// Adds the root and child elements when missing and keeps any other content already in the
        /// file.
        /// </summary>
        public void Save()
        {
            var userSettingsRootElement = _doc.Element("UserSettings");
            if (userSettingsRootElement == null)
            {
                userSettingsRootElement = new XElement("UserSettings");
                _doc.Add(userSettingsRootElement);
            }

            var cvrElement = userSettingsRootElement.Element("CVR");
            if(cvrElement == null){
                cvrElement = new XElement("CVR");
                userSettingsRootElement.Add(cvrElement);
            }

            cvrElement.Value = CVR ?? string.Empty;

            var certThumbprint = userSettingsRootElement.Element("CertificateThumbprint");
            if (certThumbprint == null)
            {
                certThumbprint = new XElement("CertificateThumbprint");
                userSettingsRootElement.Add(certThumbprint);
            }

            certThumbprint.Value = CertificateThumbprint ?? string.Empty;

            // Creates the folder first, because Save fails if the directory does not exist.
            // Path.GetDirectoryName returns null for a bare root path.
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            _doc.Save(_fileName);           
        }
    }
}
