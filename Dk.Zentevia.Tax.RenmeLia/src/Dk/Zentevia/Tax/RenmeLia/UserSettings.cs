/*
 * Keeps a CVR value and a certificate thumbprint in a small XML file. Factory creates an instance
 * and loads the file; Save writes the current values back into the loaded document, so its other
 * content is kept. Load must run before Save, because it sets the file name and the document, and
 * the private constructor makes Factory the only way to create an instance.
 */
namespace Dk.Zentevia.Tax.RenmeLia
{
    using System.IO;
    using System.Xml.Linq;

    public class UserSettings
    {
        #region Properties

        public string CVR { get; set; }

        public string CertificateThumbprint { get; set; }

        #endregion

        private string _fileName;
        private XDocument _doc;

        /// <summary>
        /// Private so that every instance goes through Factory and Load.
        /// </summary>
        private UserSettings()
        { }

        private void Load(string fileName)
        {
            _fileName = fileName;

            if (File.Exists(fileName))
            {
                _doc = XDocument.Load(fileName);
            }
            else
            {
                // A missing file gives an in-memory document with an empty root; nothing is
                // written to disk until Save.
                _doc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf8-1\"?><UserSettings />");
            }

            // Elements missing from the file leave the matching properties null.
            XElement root = _doc.Element("UserSettings");
            if (root != null)
            {
                if (root.Element("CVR") != null)
                {
                    CVR = root.Element("CVR").Value;
                }

                if (root.Element("CertificateThumbprint") != null)
                {
                    CertificateThumbprint = root.Element("CertificateThumbprint").Value;
                }
            }
        }

        public void Save()
        {
            XElement root = _doc.Element("UserSettings");
            // Adds a root element when the loaded document has no UserSettings element.
            if (root == null)
            {
                root = new XElement("UserSettings");
                _doc.Add(root);
            }

            // Each element is created only when missing, so repeated saves update one CVR element
            // instead of adding duplicates.
            XElement tag = root.Element("CVR");
            if (tag == null)
            {
                tag = new XElement("CVR");
                root.Add(tag);
            }
            tag.Value = this.CVR;

            tag = root.Element("CertificateThumbprint");
            if (tag == null)
            {
                tag = new XElement("CertificateThumbprint");
                root.Add(tag);
            }
            tag.Value = this.CertificateThumbprint;

            // Creates the parent folder first, so the first save to a new location works.
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            _doc.Save(_fileName);
        }

        public static UserSettings Factory(string fileName)
        {
            // A null or empty name returns null, not an instance, so callers must check the
            // result.
            if (string.IsNullOrEmpty(fileName))
                return null;

            UserSettings userSettings = new UserSettings();
            userSettings.Load(fileName);
            return userSettings;
        }
    }
}
