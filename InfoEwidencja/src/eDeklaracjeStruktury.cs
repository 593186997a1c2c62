namespace Info_Ewidencja
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2014/03/24/1561/")]
    public enum DeklaracjaPouczenie
    {
        [System.Xml.Serialization.XmlEnumAttribute("Za podanie danych niezgodnych ze stanem rzeczywistym, dokonując odliczenia podatku niezg" +
            "odnie z przepisami o podatku od towarów i usług, grozi odpowiedzialność przewidz" +
            "iana w Kodeksie karnym skarbowym.")]
        ZapodaniedanychniezgodnychzestanemrzeczywistymdokonującodliczeniapodatkuniezgodniezprzepisamiopodatkuodtowarówiusługgroziodpowiedzialnośćprzewidzianawKodeksiekarnymskarbowym,
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2014/03/24/1561/")]
    public enum TKodFormularza
    {
        [System.Xml.Serialization.XmlEnumAttribute("VAT-26")]
        VAT26,
    }
}
