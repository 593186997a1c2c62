namespace Info_Ewidencja.eDek2014.VAT26
{
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/", IsNullable=false)]
    public partial class Deklaracja {
        
        private TNaglowek naglowekField;
        
        private DeklaracjaPodmiot1 podmiot1Field;
        
        private PozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private DeklaracjaPouczenie pouczenieField;
        
        private DaneAutoryzujace daneAutoryzujaceField;
        
        public TNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        public DeklaracjaPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }
        
        public PozycjeSzczegolowe PozycjeSzczegolowe {
            get {
                return this.pozycjeSzczegoloweField;
            }
            set {
                this.pozycjeSzczegoloweField = value;
            }
        }
        
        public DeklaracjaPouczenie Pouczenie {
            get {
                return this.pouczenieField;
            }
            set {
                this.pouczenieField = value;
            }
        }
        
        public DaneAutoryzujace DaneAutoryzujace {
            get {
                return this.daneAutoryzujaceField;
            }
            set {
                this.daneAutoryzujaceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/1-1/")]
    public enum DeklaracjaPouczenie {
        
        [System.Xml.Serialization.XmlEnumAttribute("Za podanie danych niezgodnych z stanem rzeczywistym dokonującod liczenia podatkuniezgodniezprzepisami o podatku od towarów i usługgrozi odpowiedzialność przewidziana w Kodeksie karnym skarbowym.")]
        ZapodaniedanychniezgodnychzestanemrzeczywistymdokonującodliczeniapodatkuniezgodniezprzepisamiopodatkuodtowarówiusługgroziodpowiedzialnośćprzewidzianawKodeksiekarnymskarbowym,
    }
}
