/*
 * Produces an XML summary of which requested products and modules are licensed and writes it to a
 * file named on the command line. The constructor parses the arguments and prepares a certificate
 * reader for the listed products. GenerateLicenseData then asks that reader about each product,
 * takes customer and user details from the first activated one, and adds application and module
 * entries. The constructor must finish before GenerateLicenseData is called, because the reader
 * and number arrays it fills are used there.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using Cyvevia.Utils.Mithrandir;
using Cyvevia.Utils.Licence.MithrandirCertificateReader;


namespace Cyvevia.Utils.Licence.LicenceManagerLauncher {
    public class ProductLicensDataGenerator {
        
        /// <summary>
        /// Filled by GenerateLicenseData in command-line order; its first entry supplies the
        /// customer and user attributes.
        /// </summary>
        private List<string> activatedProductNumbers = new List<string>();
        private string resultFileName;
        private string[] productNumbers;
        private string[] moduleNumbers;
        private IMithrandirCertificateReader mcr;

        public ProductLicensDataGenerator(string[] args) {
            parseCommandLine(args);

            // Default culture for the reader. An argument like "-cien-US" overrides it, with the
            // text left after removing "-ci" trimmed, and the last such argument wins.
            string locale = "sv-SE";

            foreach ( string arg in args ) {
                if ( arg.StartsWith("-ci") ) {
                    locale = arg.Replace("-ci", string.Empty).Trim();
                }
            }

            {
                CultureInfo info = new CultureInfo( locale );
                mcr = new MithrandirCertificateReader.MithrandirCertificateReader( info, DeployEnvironment.Production );
                mcr.Init(productNumbers);
            }
        }


        private void parseCommandLine(string[] args) {
            Trace.TraceInformation("parseCommandLine: Parsing the command line arguments...");
            
            /*
                License_Manager_V2.exe -getLicenseInformation:fdfsdfsdfsdfsdf.txt
                    -productNumbers:9902-TA,9902-YA
                    -moduleNumbers:SOSFS,AML,HSS,KMRCM,DO_Biblioteken,Lagforskriften,SAMS_MCM,Amsjukvard
                 */

            resultFileName = args[0].Replace("-getLicenseInformation:", string.Empty);
            Trace.TraceInformation("parseCommandLine: Resulting file name: {0}", resultFileName);

            // More than two arguments means args[1] holds "-productNumbers:" and args[2] holds
            // "-moduleNumbers:", each a comma-separated list split as it stands.
            if ( args.Length > 2 ) {
                Trace.TraceInformation("parseCommandLine: New cmd arg format detected.");
                this.productNumbers = args[1].Replace("-productNumbers:", string.Empty).Split(',');
                this.moduleNumbers  = args[2].Replace("-moduleNumbers:",  string.Empty).Split(',');

            } else {
                Trace.TraceInformation("parseCommandLine: Old cmd arg format detected.");

                // 1;9902-YA,SOSFS,AML,HSS,KMRCM,DO_Biblioteken,Lagforskriften,SAMS_MCM,Amsjukvard
                string[] moduleList = args[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // The old format packs everything into args[1]: the first comma-separated entry is
                // the product and the rest are modules. For example, "9902-YA,SOSFS,AML" gives
                // product 9902-YA and modules SOSFS and AML. args[1] must exist and yield at least
                // one entry, or the indexing throws.
                this.productNumbers = new string[] { moduleList[0] };
                // With a single entry this array has length zero, so GenerateLicenseData writes no
                // modules element.
                moduleNumbers = new string[ moduleList.Length-1 ];

                if ( moduleList.Length > 1 ) {
                    Array.Copy( moduleList, 1, moduleNumbers, 0, moduleList.Length-1 );
                }
            }

           Trace.TraceInformation("parseCommandLine: Product numbers: {0}", string.Join(",", productNumbers) );
           Trace.TraceInformation("parseCommandLine: Module numbers: {0}",  string.Join(",", moduleNumbers ) );



            Trace.TraceInformation("parseCommandLine: Parsing the command line arguments done.");
        }

        public bool GenerateLicenseData() {
            Trace.TraceInformation("Start generating license data...");

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootXmlElement = xmlDoc.AppendChild(xmlDoc.CreateElement("productLicenseData")) as XmlElement;

            bool activated = false;

            foreach( string productNumber in productNumbers) {
                Trace.TraceInformation("Checking product number: {0}", productNumber); 
                // Activation is checked for every product number, and activated becomes true if
                // any one of them passes.
                if (mcr.IsApplicationActivated(productNumber)) {
                    activated = true;
                    activatedProductNumbers.Add(productNumber);
                    Trace.TraceInformation("Product number {0} is activated.", productNumber);
                } else {
                    Trace.TraceInformation("Product number {0} NOT activated.", productNumber);
                }
            }

            // bool.ToString writes "True" or "False"; when it is false, this is the only attribute
            // saved on the root.
            rootXmlElement.SetAttribute("activated", activated.ToString());

            Trace.TraceInformation("Activated: {0}", activated);

            if (activated){
                rootXmlElement.SetAttribute("customerNumber", mcr.GetCustomerNumber(activatedProductNumbers[0]));
                rootXmlElement.SetAttribute("userEmail", mcr.GetUserEmail(activatedProductNumbers[0]));
                rootXmlElement.SetAttribute("userFirstName", mcr.GetUserFirstName(activatedProductNumbers[0]));
                rootXmlElement.SetAttribute("userLastName", mcr.GetUserLastName(activatedProductNumbers[0]));

                XmlElement appXmlElement = rootXmlElement.AppendChild( xmlDoc.CreateElement("application") ) as XmlElement;
                Trace.TraceInformation("Number of active products: {0}", this.activatedProductNumbers.Count);
                // A single activated product reports its own name, expiry and limits straight from
                // the reader.
                if ( this.activatedProductNumbers.Count == 1 ) {
                    appXmlElement.SetAttribute("applicationName", mcr.GetLicenceEntryName(activatedProductNumbers[0]));
                    appXmlElement.SetAttribute("experiationDate", mcr.GetLicenceEntryExpiryDate(activatedProductNumbers[0]));
                    appXmlElement.SetAttribute("maxUserCount", mcr.GetLicenceEntryMaxUserCount(activatedProductNumbers[0]).ToString() );
                    appXmlElement.SetAttribute("maxCasesCount", mcr.GetLicenceEntryMaxCasesCount(activatedProductNumbers[0]).ToString() );

                } else {
                    // With several activated products, the name is left empty and the user and
                    // case counts are written as "1"; only the expiry is combined across them.
                    appXmlElement.SetAttribute("applicationName", "");

                    // Find the last date the application is valid for:
                    DateTime lastDate = DateTime.MinValue;
                    foreach ( string productNumber in activatedProductNumbers ) {
                        // Expiry strings must match yyyy-MM-dd exactly or ParseExact throws.
                        // Starting from DateTime.MinValue, the loop keeps the latest date, so a
                        // product expiring a year after another one wins.
                        DateTime tmp = DateTime.ParseExact( mcr.GetLicenceEntryExpiryDate(productNumber), "yyyy-MM-dd", null );

                        Trace.TraceInformation("Product {0} expires {1}", productNumber, tmp.ToString());

                        if ( tmp > lastDate ) {
                            Trace.TraceInformation("Selecting experation date: {0}.", tmp);
                            lastDate = tmp;
                        }
                    }

                    appXmlElement.SetAttribute("experiationDate", lastDate.ToString( "yyyy-MM-dd") );
                    appXmlElement.SetAttribute("maxUserCount", "1" );
                    appXmlElement.SetAttribute("maxCasesCount", "1" );
                }


                // Modules are reported only when some product is activated. The modules element is
                // added whenever module numbers were given, even if none of them passes HasModule.
                if ( moduleNumbers.Length > 0 ) {
                    XmlElement modXmlElement = appXmlElement.AppendChild( xmlDoc.CreateElement("modules") ) as XmlElement;
                    foreach ( string moduleNumber in moduleNumbers ) {
                        if ( mcr.HasModule( moduleNumber ) ) {
                            Trace.TraceInformation("Active module: {0}", moduleNumber);
                            XmlElement moduleXmlElement = modXmlElement.AppendChild( xmlDoc.CreateElement("module") ) as XmlElement;
                            moduleXmlElement.SetAttribute("moduleCode", moduleNumber);
                            moduleXmlElement.SetAttribute("moduleName", mcr.GetLicenceEntryName(moduleNumber));
                            moduleXmlElement.SetAttribute("experiationDate", mcr.GetLicenceEntryExpiryDate(moduleNumber));
                            moduleXmlElement.SetAttribute("maxUserCount", mcr.GetLicenceEntryMaxUserCount(moduleNumber).ToString() );
                            moduleXmlElement.SetAttribute("maxCasesCount", mcr.GetLicenceEntryMaxCasesCount(moduleNumber).ToString() );
                        }
                    }
                }
            }

            // The file is written on every run that reaches this point, including when nothing is
            // activated. Errors before this throw out of the method, so the returned value is
            // always true.
            xmlDoc.Save(resultFileName);

            Trace.TraceInformation("Done generating license data.");

            return true;
        }
    }
}
