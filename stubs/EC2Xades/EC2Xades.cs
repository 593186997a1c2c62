// Stands in for the EC2Xades signing component: signs an XML file with an enveloped XML signature
// (System.Security.Cryptography.Xml) and the CurrentUser\My certificate whose SHA-1 it is given.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace eDeklaracje.Xades
{
    public class EC2Xades
    {
        private XmlDocument m_xml;
        private string m_sha1;
        private uint m_errorCode;

        public bool SetXMLToSign(int typ, string opcje, string path)
        {
            try
            {
                m_xml = new XmlDocument();
                m_xml.PreserveWhitespace = true;
                m_xml.Load(path);
                m_errorCode = 0;
                return true;
            }
            catch (FileNotFoundException)
            {
                m_errorCode = 2;
            }
            catch (Exception)
            {
                m_errorCode = 13;
            }
            m_xml = null;
            return false;
        }

        public uint GetErrorCode()
        {
            return m_errorCode;
        }

        public void SetCertificateSHA1(string sha1)
        {
            m_sha1 = sha1;
        }

        public bool Sign(int typ)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, m_sha1 ?? "", false);
            store.Close();
            if (m_xml == null || found.Count == 0 || !found[0].HasPrivateKey)
            {
                m_errorCode = 1;
                return false;
            }

            SignedXml signedXml = new SignedXml(m_xml);
            signedXml.SigningKey = found[0].GetRSAPrivateKey();
            Reference reference = new Reference("");
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(found[0]));
            signedXml.ComputeSignature();
            m_xml.DocumentElement.AppendChild(m_xml.ImportNode(signedXml.GetXml(), true));
            m_errorCode = 0;
            return true;
        }

        public string GetBase64Signed()
        {
            MemoryStream mem = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(mem, settings))
                m_xml.Save(writer);
            return Convert.ToBase64String(mem.ToArray());
        }
    }
}
