namespace R75Viewer.DataViewer
{
    using System.Windows;
    using System.Windows.Controls;

    using R75Viewer.Model;

    /// <summary>
    /// Interaction logic for StamdataViewer.xaml.
    /// </summary>
    public partial class StamdataViewer : UserControl
    {
        /// <summary>
        /// Reference to the stamdata to be viewed
        /// </summary>
        private StamdataIndholdElement element;

        /// <summary>
        /// Initializes a new instance of the <see cref="StamdataViewer"/> class.
        /// </summary>
        public StamdataViewer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Populates this Stamdataviewer with all the elements of the stamdata. 
        /// </summary>
        /// <param name="stamdataElement">stamdata to populate the StamdataViewer with</param>
        public void Populate(StamdataIndholdElement stamdataElement)
        {
            this.element = stamdataElement;

            // Year
            this.Year.Text = "Skatteåret " + this.element.AarIdentifikator;

            this.PersonName.Text = this.element.PersonNavn;
            // Assumes the Cpr is at least 10 characters long; a shorter value makes Substring
            // throw. Example: "0101001234" is shown as "010100-1234".
            this.Cpr.Text = this.element.Cpr.Substring(0, 6) + "-" + this.element.Cpr.Substring(6, 4);

            string addres = string.Empty;
            foreach (var line in this.element.Adresse.AdresseLinjer)
            {
                // Every line, including the last, is followed by CR LF.
                addres += line + "\r\n";
            }

            this.Address.Text = addres;
        }
    }
}
