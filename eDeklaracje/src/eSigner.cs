/*
 * Signs an XML file through an EC2Xades object and keeps the Base64 result for callers to read.
 * Sign loads the file, asks the user to pick a certificate in a dialog, then signs; each failure
 * throws, and load or signing failures first try to delete the file at filePath.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace eDeklaracje
{
    public class eSigner
    {
        //PUBLIC
        public string Base64Signed
        {
            get
            {
                // Empty until the first successful Sign call.
                return m_Base64Signed;
            }
        }


        //PRIVATE
        private string m_Base64Signed = String.Empty;


        //METHODS
        //PUBLIC
        public void Sign(string relativeFilePath, string filePath)
        {
            eDeklaracje.Xades.EC2Xades ec2Xades = new eDeklaracje.Xades.EC2Xades();
            // On load failure, the numeric error code becomes the exception message.
            if (!ec2Xades.SetXMLToSign(0, "", relativeFilePath))
            {
                uint errorCode = ec2Xades.GetErrorCode();

                if (File.Exists(filePath))
                {
                    // Deletion errors are swallowed so the exception below still reports the load
                    // error code.
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch
                    {
                    }
                }
                throw new Exception(errorCode.ToString());
            }

            eDeklaracje.Forms.CertyfikatyDialog certyfikatyDialog = new eDeklaracje.Forms.CertyfikatyDialog();
            // The dialog is disposed on both branches before continuing or throwing.
            if (DialogResult.OK == certyfikatyDialog.ShowDialog())
            {
                ec2Xades.SetCertificateSHA1(certyfikatyDialog.SHA1);
                certyfikatyDialog.Dispose();
            }
            else
            {
                certyfikatyDialog.Dispose();
                throw new Exception("Wysyłka deklaracji została anulowana");
            }

            if (!ec2Xades.Sign(0))
            {
                if (File.Exists(filePath))
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch
                    {
                    }
                }
                throw new Exception("Wystąpił błąd podczas podpisywania deklaracji. Wysyłka deklaracji została anulowana");
            }

            // Assigned only after every step has succeeded, so each earlier throw leaves this
            // value unchanged.
            m_Base64Signed = ec2Xades.GetBase64Signed();
        }     
    }
}
