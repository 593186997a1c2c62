namespace Info_Ewidencja.eDek2014
{
    using System.Xml.Serialization;

    [XmlType(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/Podpis/", IncludeInSchema=false)]
    public enum ItemChoiceType {
        NIP,
        PESEL,
    }
}
