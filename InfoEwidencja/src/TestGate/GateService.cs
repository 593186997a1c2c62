namespace Info_Ewidencja.TestGate
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP client of the e-Deklaracje gateway (only the called operations); its address is the TestGate_URL setting.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="GateServiceSoapBinding", Namespace="https://bramka.e-deklaracje.mf.gov.pl/")]
    public partial class GateService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each instance points at TestGate_URL. Set Url afterwards to reach another endpoint.
        /// </summary>
        public GateService()
        {
            this.Url = global::Info_Ewidencja.Properties.Settings.Default.TestGate_URL;
        }

        /// <summary>
        /// Document/literal with bare parameters: the argument object itself is the SOAP body
        /// element. Its element name and namespace must match the gateway schema exactly.
        /// </summary>
        [SoapDocumentMethod("https://bramka.e-deklaracje.mf.gov.pl/sendDocument", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("sendDocumentResponse", Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
        public sendDocumentResponse sendDocument([XmlElement("sendDocument", Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")] sendDocument sendDocument1)
        {
            // Invoke returns the deserialised results; index 0 is the single response element.
            return (sendDocumentResponse)this.Invoke("sendDocument", new object[] { sendDocument1 })[0];
        }

        /// <summary>
        /// Same call shape as sendDocument; only the action and element names differ.
        /// </summary>
        [SoapDocumentMethod("https://bramka.e-deklaracje.mf.gov.pl/sendUnsignDocument", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("sendUnsignDocumentResponse", Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
        public sendUnsignDocumentResponse sendUnsignDocument([XmlElement("sendUnsignDocument", Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")] sendUnsignDocument sendUnsignDocument1)
        {
            return (sendUnsignDocumentResponse)this.Invoke("sendUnsignDocument", new object[] { sendUnsignDocument1 })[0];
        }

        [SoapDocumentMethod("https://bramka.e-deklaracje.mf.gov.pl/requestUPO", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("requestUPOResponse", Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
        public requestUPOResponse requestUPO([XmlElement("requestUPO", Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")] requestUPO requestUPO1)
        {
            return (requestUPOResponse)this.Invoke("requestUPO", new object[] { requestUPO1 })[0];
        }
    }

    [XmlType(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendDocument
    {
        /// <summary>
        /// Declared as base64Binary, so the serializer encodes the raw bytes. Callers pass the
        /// document bytes, not Base64 text.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] document;
    }

    [XmlType(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendDocumentResponse
    {
        /// <summary>
        /// Field names map one-to-one to XML element names. Renaming a field breaks deserialisation
        /// of the response.
        /// </summary>
        public string refId;
        public int status;
        public string statusOpis;
    }

    [XmlType(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendUnsignDocument
    {
        [XmlElement(DataType="base64Binary")]
        public byte[] document;
    }

    [XmlType(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendUnsignDocumentResponse
    {
        public string refId;
        public int status;
        public string statusOpis;
    }

    [XmlType(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class requestUPO
    {
        public string refId;
    }

    [XmlType(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class requestUPOResponse
    {
        public string upo;
        public int status;
        public string statusOpis;
    }
}
