namespace PersonSelvangivelseOpret {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonligIndkomstStrukturType
    {
        private decimal personligIndkomstAndenPersonligIndkomstBeloebField;

        private bool personligIndkomstAndenPersonligIndkomstBeloebFieldSpecified;

        private decimal personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebField;

        private bool personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebFieldSpecified;

        private decimal personligIndkomstFradragGaestestuderendeEfterBeloebField;

        private bool personligIndkomstFradragGaestestuderendeEfterBeloebFieldSpecified;

        private decimal personligIndkomstFradragGaestestuderendeFoerBeloebField;

        private bool personligIndkomstFradragGaestestuderendeFoerBeloebFieldSpecified;

        private decimal personligIndkomstFradragIndbetalingFoerPensionsordningBeloebField;

        private bool personligIndkomstFradragIndbetalingFoerPensionsordningBeloebFieldSpecified;

        private decimal personligIndkomstFradragIndskudIvaerksaetterkontoBeloebField;

        private bool personligIndkomstFradragIndskudIvaerksaetterkontoBeloebFieldSpecified;

        private decimal personligIndkomstFradragMedarbejdendeAegtefaelleBeloebField;

        private bool personligIndkomstFradragMedarbejdendeAegtefaelleBeloebFieldSpecified;

        private decimal personligIndkomstHonorarBeloebField;

        private bool personligIndkomstHonorarBeloebFieldSpecified;

        private decimal personligIndkomstHonorarEfterAMBidragBeloebField;

        private bool personligIndkomstHonorarEfterAMBidragBeloebFieldSpecified;

        private decimal personligIndkomstHaedersgaverBeloebField;

        private bool personligIndkomstHaedersgaverBeloebFieldSpecified;

        private decimal personligIndkomstHaevningEtableringskontoBeloebField;

        private bool personligIndkomstHaevningEtableringskontoBeloebFieldSpecified;

        private decimal personligIndkomstHaevningIvaerksaetterkontoBeloebField;

        private bool personligIndkomstHaevningIvaerksaetterkontoBeloebFieldSpecified;

        private decimal personligIndkomstIndkomstVirksomhedsbeskatningBeloebField;

        private bool personligIndkomstIndkomstVirksomhedsbeskatningBeloebFieldSpecified;

        private decimal personligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebField;

        private bool personligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebFieldSpecified;

        private decimal personligIndkomstGratialeFratraedelsesgodtgoerelseBeloebField;

        private bool personligIndkomstGratialeFratraedelsesgodtgoerelseBeloebFieldSpecified;

        private decimal personligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebField;

        private bool personligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebFieldSpecified;

        private decimal personligIndkomstKapitalafkastAktierAnparterBeloebField;

        private bool personligIndkomstKapitalafkastAktierAnparterBeloebFieldSpecified;

        private decimal personligIndkomstLoenindkomstBeloebField;

        private bool personligIndkomstLoenindkomstBeloebFieldSpecified;

        private decimal personligIndkomstLoenindkomstEfterAMBidragBeloebField;

        private bool personligIndkomstLoenindkomstEfterAMBidragBeloebFieldSpecified;

        private decimal personligIndkomstPensionDagpengeStipendieBeloebField;

        private bool personligIndkomstPensionDagpengeStipendieBeloebFieldSpecified;

        private decimal personligIndkomstPrivatDagplejeHushjaelpBeloebField;

        private bool personligIndkomstPrivatDagplejeHushjaelpBeloebFieldSpecified;

        private decimal personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebField;

        private bool personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebFieldSpecified;

        private decimal personligIndkomstPrivatLivsvarigPensionsordningBeloebField;

        private bool personligIndkomstPrivatLivsvarigPensionsordningBeloebFieldSpecified;

        private decimal personligIndkomstRenteIndtaegtVirksomhedBeloebField;

        private bool personligIndkomstRenteIndtaegtVirksomhedBeloebFieldSpecified;

        private decimal personligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebField;

        private bool personligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebFieldSpecified;

        private decimal personligIndkomstUnderholdsbidragBeloebField;

        private bool personligIndkomstUnderholdsbidragBeloebFieldSpecified;

        private decimal personligIndkomstUnderskudVirksomhedBeloebField;

        private bool personligIndkomstUnderskudVirksomhedBeloebFieldSpecified;

        private decimal personligIndkomstOevrigeFradragPersonligIndkomstBeloebField;

        private bool personligIndkomstOevrigeFradragPersonligIndkomstBeloebFieldSpecified;

        private decimal personligIndkomstVirksomhedsbeskatningKonjunkturBeloebField;

        private bool personligIndkomstVirksomhedsbeskatningKonjunkturBeloebFieldSpecified;

        private PersonligIndkomstStrukturTypeKonjunkturUdligningListe konjunkturUdligningListeField;

        private decimal personligIndkomstOverfoertKonjunkturUdligningSumBeloebField;

        private bool personligIndkomstOverfoertKonjunkturUdligningSumBeloebFieldSpecified;

        private PersonligIndkomstStrukturTypeOpsparetOverskudListe opsparetOverskudListeField;

        private decimal personligIndkomstOverfoertOpsparetOverskudSumBeloebField;

        private bool personligIndkomstOverfoertOpsparetOverskudSumBeloebFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstAndenPersonligIndkomstBeloeb
        {
            get
            {
                return this.personligIndkomstAndenPersonligIndkomstBeloebField;
            }
            set
            {
                this.personligIndkomstAndenPersonligIndkomstBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstAndenPersonligIndkomstBeloebSpecified
        {
            get
            {
                return this.personligIndkomstAndenPersonligIndkomstBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstAndenPersonligIndkomstBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstAndenPersonligIndkomstEfterAMBidragBeloeb
        {
            get
            {
                return this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebField;
            }
            set
            {
                this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstFradragGaestestuderendeEfterBeloeb
        {
            get
            {
                return this.personligIndkomstFradragGaestestuderendeEfterBeloebField;
            }
            set
            {
                this.personligIndkomstFradragGaestestuderendeEfterBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragGaestestuderendeEfterBeloebSpecified
        {
            get
            {
                return this.personligIndkomstFradragGaestestuderendeEfterBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstFradragGaestestuderendeEfterBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstFradragGaestestuderendeFoerBeloeb
        {
            get
            {
                return this.personligIndkomstFradragGaestestuderendeFoerBeloebField;
            }
            set
            {
                this.personligIndkomstFradragGaestestuderendeFoerBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragGaestestuderendeFoerBeloebSpecified
        {
            get
            {
                return this.personligIndkomstFradragGaestestuderendeFoerBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstFradragGaestestuderendeFoerBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstFradragIndbetalingFoerPensionsordningBeloeb
        {
            get
            {
                return this.personligIndkomstFradragIndbetalingFoerPensionsordningBeloebField;
            }
            set
            {
                this.personligIndkomstFradragIndbetalingFoerPensionsordningBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragIndbetalingFoerPensionsordningBeloebSpecified
        {
            get
            {
                return this.personligIndkomstFradragIndbetalingFoerPensionsordningBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstFradragIndbetalingFoerPensionsordningBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstFradragIndskudIvaerksaetterkontoBeloeb
        {
            get
            {
                return this.personligIndkomstFradragIndskudIvaerksaetterkontoBeloebField;
            }
            set
            {
                this.personligIndkomstFradragIndskudIvaerksaetterkontoBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragIndskudIvaerksaetterkontoBeloebSpecified
        {
            get
            {
                return this.personligIndkomstFradragIndskudIvaerksaetterkontoBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstFradragIndskudIvaerksaetterkontoBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstFradragMedarbejdendeAegtefaelleBeloeb
        {
            get
            {
                return this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebField;
            }
            set
            {
                this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragMedarbejdendeAegtefaelleBeloebSpecified
        {
            get
            {
                return this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstHonorarBeloeb
        {
            get
            {
                return this.personligIndkomstHonorarBeloebField;
            }
            set
            {
                this.personligIndkomstHonorarBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHonorarBeloebSpecified
        {
            get
            {
                return this.personligIndkomstHonorarBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstHonorarBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstHonorarEfterAMBidragBeloeb
        {
            get
            {
                return this.personligIndkomstHonorarEfterAMBidragBeloebField;
            }
            set
            {
                this.personligIndkomstHonorarEfterAMBidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHonorarEfterAMBidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstHonorarEfterAMBidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstHonorarEfterAMBidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstHaedersgaverBeloeb
        {
            get
            {
                return this.personligIndkomstHaedersgaverBeloebField;
            }
            set
            {
                this.personligIndkomstHaedersgaverBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHaedersgaverBeloebSpecified
        {
            get
            {
                return this.personligIndkomstHaedersgaverBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstHaedersgaverBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstHaevningEtableringskontoBeloeb
        {
            get
            {
                return this.personligIndkomstHaevningEtableringskontoBeloebField;
            }
            set
            {
                this.personligIndkomstHaevningEtableringskontoBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHaevningEtableringskontoBeloebSpecified
        {
            get
            {
                return this.personligIndkomstHaevningEtableringskontoBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstHaevningEtableringskontoBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstHaevningIvaerksaetterkontoBeloeb
        {
            get
            {
                return this.personligIndkomstHaevningIvaerksaetterkontoBeloebField;
            }
            set
            {
                this.personligIndkomstHaevningIvaerksaetterkontoBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHaevningIvaerksaetterkontoBeloebSpecified
        {
            get
            {
                return this.personligIndkomstHaevningIvaerksaetterkontoBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstHaevningIvaerksaetterkontoBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstIndkomstVirksomhedsbeskatningBeloeb
        {
            get
            {
                return this.personligIndkomstIndkomstVirksomhedsbeskatningBeloebField;
            }
            set
            {
                this.personligIndkomstIndkomstVirksomhedsbeskatningBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstIndkomstVirksomhedsbeskatningBeloebSpecified
        {
            get
            {
                return this.personligIndkomstIndkomstVirksomhedsbeskatningBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstIndkomstVirksomhedsbeskatningBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloeb
        {
            get
            {
                return this.personligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebField;
            }
            set
            {
                this.personligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstIndkomstVirksomhedsbeskatningEfterAMBidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstGratialeFratraedelsesgodtgoerelseBeloeb
        {
            get
            {
                return this.personligIndkomstGratialeFratraedelsesgodtgoerelseBeloebField;
            }
            set
            {
                this.personligIndkomstGratialeFratraedelsesgodtgoerelseBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstGratialeFratraedelsesgodtgoerelseBeloebSpecified
        {
            get
            {
                return this.personligIndkomstGratialeFratraedelsesgodtgoerelseBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstGratialeFratraedelsesgodtgoerelseBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloeb
        {
            get
            {
                return this.personligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebField;
            }
            set
            {
                this.personligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstGratialeFratraedelsesgodtgoerelseEfterAMBidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstKapitalafkastAktierAnparterBeloeb
        {
            get
            {
                return this.personligIndkomstKapitalafkastAktierAnparterBeloebField;
            }
            set
            {
                this.personligIndkomstKapitalafkastAktierAnparterBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstKapitalafkastAktierAnparterBeloebSpecified
        {
            get
            {
                return this.personligIndkomstKapitalafkastAktierAnparterBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstKapitalafkastAktierAnparterBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 17, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstLoenindkomstBeloeb
        {
            get
            {
                return this.personligIndkomstLoenindkomstBeloebField;
            }
            set
            {
                this.personligIndkomstLoenindkomstBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstLoenindkomstBeloebSpecified
        {
            get
            {
                return this.personligIndkomstLoenindkomstBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstLoenindkomstBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 18, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstLoenindkomstEfterAMBidragBeloeb
        {
            get
            {
                return this.personligIndkomstLoenindkomstEfterAMBidragBeloebField;
            }
            set
            {
                this.personligIndkomstLoenindkomstEfterAMBidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstLoenindkomstEfterAMBidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstLoenindkomstEfterAMBidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstLoenindkomstEfterAMBidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 19, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstPensionDagpengeStipendieBeloeb
        {
            get
            {
                return this.personligIndkomstPensionDagpengeStipendieBeloebField;
            }
            set
            {
                this.personligIndkomstPensionDagpengeStipendieBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPensionDagpengeStipendieBeloebSpecified
        {
            get
            {
                return this.personligIndkomstPensionDagpengeStipendieBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstPensionDagpengeStipendieBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 20, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstPrivatDagplejeHushjaelpBeloeb
        {
            get
            {
                return this.personligIndkomstPrivatDagplejeHushjaelpBeloebField;
            }
            set
            {
                this.personligIndkomstPrivatDagplejeHushjaelpBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPrivatDagplejeHushjaelpBeloebSpecified
        {
            get
            {
                return this.personligIndkomstPrivatDagplejeHushjaelpBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstPrivatDagplejeHushjaelpBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 21, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloeb
        {
            get
            {
                return this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebField;
            }
            set
            {
                this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 22, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstPrivatLivsvarigPensionsordningBeloeb
        {
            get
            {
                return this.personligIndkomstPrivatLivsvarigPensionsordningBeloebField;
            }
            set
            {
                this.personligIndkomstPrivatLivsvarigPensionsordningBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPrivatLivsvarigPensionsordningBeloebSpecified
        {
            get
            {
                return this.personligIndkomstPrivatLivsvarigPensionsordningBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstPrivatLivsvarigPensionsordningBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 23, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstRenteIndtaegtVirksomhedBeloeb
        {
            get
            {
                return this.personligIndkomstRenteIndtaegtVirksomhedBeloebField;
            }
            set
            {
                this.personligIndkomstRenteIndtaegtVirksomhedBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstRenteIndtaegtVirksomhedBeloebSpecified
        {
            get
            {
                return this.personligIndkomstRenteIndtaegtVirksomhedBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstRenteIndtaegtVirksomhedBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 24, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloeb
        {
            get
            {
                return this.personligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebField;
            }
            set
            {
                this.personligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebSpecified
        {
            get
            {
                return this.personligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstTilbagebetalingKontanthjaelpIntroydelseBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 25, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstUnderholdsbidragBeloeb
        {
            get
            {
                return this.personligIndkomstUnderholdsbidragBeloebField;
            }
            set
            {
                this.personligIndkomstUnderholdsbidragBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstUnderholdsbidragBeloebSpecified
        {
            get
            {
                return this.personligIndkomstUnderholdsbidragBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstUnderholdsbidragBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 26, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstUnderskudVirksomhedBeloeb
        {
            get
            {
                return this.personligIndkomstUnderskudVirksomhedBeloebField;
            }
            set
            {
                this.personligIndkomstUnderskudVirksomhedBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstUnderskudVirksomhedBeloebSpecified
        {
            get
            {
                return this.personligIndkomstUnderskudVirksomhedBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstUnderskudVirksomhedBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 27, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstOevrigeFradragPersonligIndkomstBeloeb
        {
            get
            {
                return this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebField;
            }
            set
            {
                this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOevrigeFradragPersonligIndkomstBeloebSpecified
        {
            get
            {
                return this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 28, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstVirksomhedsbeskatningKonjunkturBeloeb
        {
            get
            {
                return this.personligIndkomstVirksomhedsbeskatningKonjunkturBeloebField;
            }
            set
            {
                this.personligIndkomstVirksomhedsbeskatningKonjunkturBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstVirksomhedsbeskatningKonjunkturBeloebSpecified
        {
            get
            {
                return this.personligIndkomstVirksomhedsbeskatningKonjunkturBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstVirksomhedsbeskatningKonjunkturBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public PersonligIndkomstStrukturTypeKonjunkturUdligningListe KonjunkturUdligningListe
        {
            get
            {
                return this.konjunkturUdligningListeField;
            }
            set
            {
                this.konjunkturUdligningListeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 30, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstOverfoertKonjunkturUdligningSumBeloeb
        {
            get
            {
                return this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebField;
            }
            set
            {
                this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOverfoertKonjunkturUdligningSumBeloebSpecified
        {
            get
            {
                return this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public PersonligIndkomstStrukturTypeOpsparetOverskudListe OpsparetOverskudListe
        {
            get
            {
                return this.opsparetOverskudListeField;
            }
            set
            {
                this.opsparetOverskudListeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 32, Namespace = "urn:oio:skat:selvangivelse:1.0.0")]
        public decimal PersonligIndkomstOverfoertOpsparetOverskudSumBeloeb
        {
            get
            {
                return this.personligIndkomstOverfoertOpsparetOverskudSumBeloebField;
            }
            set
            {
                this.personligIndkomstOverfoertOpsparetOverskudSumBeloebField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOverfoertOpsparetOverskudSumBeloebSpecified
        {
            get
            {
                return this.personligIndkomstOverfoertOpsparetOverskudSumBeloebFieldSpecified;
            }
            set
            {
                this.personligIndkomstOverfoertOpsparetOverskudSumBeloebFieldSpecified = value;
            }
        }
    }
}
