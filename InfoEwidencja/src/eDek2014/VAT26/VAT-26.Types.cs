namespace Info_Ewidencja.eDek2014.VAT26
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class TNaglowek {
        public TNaglowekKodFormularza KodFormularza { get; set; }
        public byte WariantFormularza { get; set; }
        public byte CelZlozenia { get; set; }
        public TNaglowekData Data { get; set; }
        public TKodUS KodUrzedu { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class TNaglowekKodFormularza {
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "VAT-26 (2)";
        [XmlAttribute]
        public string wersjaSchemy { get; set; } = "1-0E";
        [XmlText]
        public TKodFormularza Value { get; set; } = TKodFormularza.VAT26;
    }

    [XmlType(AnonymousType=true, Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class TNaglowekData {
        [XmlText(DataType="date")]
        public DateTime Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class DeklaracjaPodmiot1 {
        [XmlElement("OsobaFizyczna", typeof(TIdentyfikatorOsobyFizycznej2))]
        [XmlElement("OsobaNiefizyczna", typeof(TIdentyfikatorOsobyNiefizycznej))]
        public object Item { get; set; }
    }

    [XmlType(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class TIdentyfikatorOsobyFizycznej2 {
        public string NIP { get; set; }
        public string ImiePierwsze { get; set; }
        public string Nazwisko { get; set; }
        [XmlElement(DataType="date")]
        public DateTime DataUrodzenia { get; set; }
    }

    [XmlType(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class TIdentyfikatorOsobyNiefizycznej {
        public string NIP { get; set; }
        public string PelnaNazwa { get; set; }
        public string REGON { get; set; }
    }

    [XmlType(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class PozycjeSzczegolowe {
        public byte P_6 { get; set; }
        [XmlIgnore]
        public bool P_6Specified { get; set; }
        public byte P_7 { get; set; }
        [XmlIgnore]
        public bool P_7Specified { get; set; }
        [XmlElement("P_C")]
        public PozycjeSzczegoloweP_C[] P_C { get; set; }
        public string P_13 { get; set; }
        [XmlIgnore]
        public bool P_13Specified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public partial class PozycjeSzczegoloweP_C {
        public string P_CB { get; set; }
        public string P_CC { get; set; }
        public string P_CD { get; set; }
        public string P_CE { get; set; }
        [XmlElement(DataType="date")]
        public DateTime P_CF { get; set; }
        [XmlElement(DataType="date")]
        public DateTime P_CG { get; set; }
        [XmlIgnore]
        public bool P_CGSpecified { get; set; }
        [XmlElement(DataType="date")]
        public DateTime P_CH { get; set; }
        [XmlIgnore]
        public bool P_CHSpecified { get; set; }
    }

    [XmlType(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public enum TKodUS {
        [XmlEnum("0202")] Item0202,
        [XmlEnum("0271")] Item0271,
        [XmlEnum("0471")] Item0471,
        [XmlEnum("0671")] Item0671,
        [XmlEnum("1071")] Item1071,
        [XmlEnum("1271")] Item1271,
        [XmlEnum("1471")] Item1471,
        [XmlEnum("2271")] Item2271,
        [XmlEnum("2471")] Item2471,
        [XmlEnum("3071")] Item3071,
        [XmlEnum("3271")] Item3271,
    }
}
