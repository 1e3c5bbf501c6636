using System;
using System.IO;
using System.Xml;
using Cyvevia.Utils.Licence.LicenceManagerLauncher;
using Xunit;

namespace Tests.LicenceManager
{
    public class ProductLicensDataGeneratorTests
    {
        // The information job (-getLicenseInformation) in the new and the old argument form: the stand-in reader
        // finds no licence, so the file says not activated and lists no application or module.
        [Theory]
        [InlineData("-productNumbers:9902-TA,9902-YA|-moduleNumbers:SOSFS,AML")]
        [InlineData("9902-YA,SOSFS,AML")]
        public void InformationJobWritesNotActivated(string rest)
        {
            string file = Path.GetTempFileName();
            File.Delete(file);
            try
            {
                string[] args = ("-getLicenseInformation:" + file + "|" + rest).Split('|');
                Assert.True(new ProductLicensDataGenerator(args).GenerateLicenseData());

                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                Assert.Equal("productLicenseData", doc.DocumentElement.Name);
                Assert.Equal("False", doc.DocumentElement.GetAttribute("activated"));
                Assert.False(doc.DocumentElement.HasChildNodes);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TooFewArgumentsFail()
        {
            Assert.Throws<IndexOutOfRangeException>(() => new ProductLicensDataGenerator(new[] { "-getLicenseInformation:x.xml" }));
        }
    }
}
