using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dk.Zentevia.Tax.RenmeLia;
using R75Viewer.Model.Felter;

namespace R75Viewer.Model.Eksport
{
    /// <summary>
    /// Writes the chosen elements to the -out file for the calling program, in the FORM/FIELD form
    /// that RenmeLia's Const documents: &lt;Data&gt;&lt;FORM name="screen"&gt;&lt;FIELD name="field"
    /// value="value after factor" spec="spec" /&gt;&lt;/FORM&gt;&lt;/Data&gt;, one FIELD per element.
    /// </summary>
    public class EksporterHandler
    {
        private readonly List<DataElement> elementer = new List<DataElement>();

        public void AddRange(IEnumerable<DataElement> dataElementer)
        {
            elementer.AddRange(dataElementer);
        }

        public void Eksporter(string outPath)
        {
            XElement data = new XElement("Data");

            foreach (DataElement element in elementer)
            {
                string form = FeltManager.Current.GetFeltScreen(element.Felt);
                XElement formElement = data.Elements(Const.NovaTagForm).FirstOrDefault(f => (string)f.Attribute(Const.XmlAttributName) == form);
                if (formElement == null)
                {
                    formElement = new XElement(Const.NovaTagForm, new XAttribute(Const.XmlAttributName, form));
                    data.Add(formElement);
                }

                formElement.Add(new XElement(Const.NovaTagField,
                    new XAttribute(Const.XmlAttributName, element.Felt),
                    new XAttribute(Const.XmlAttributValue, element.Value),
                    new XAttribute(Const.XmlAttributSpec, element.Spec)));
            }

            new XDocument(data).Save(outPath);
        }
    }
}
