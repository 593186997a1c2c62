/*
 * Sends serialized declarations to the e-Deklaracje gateway web services and asks for their
 * receipts (UPO). The constructor creates only the test or only the main GateService, so only the
 * matching set of methods can be used: the Test* methods call test_gate and the others call
 * main_gate. A send returns a Deklaracje record with the document text and the gateway's refId.
 * Passing that record to the matching receipt method fills in the status, its description and, on
 * status 200, the UPO.
 */
using System;
using System.Text;
using System.Web.Services;
using Info_Ewidencja.MainGate;
using Info_Ewidencja.TestGate;


namespace Info_Ewidencja.eDeklaracjeClass
{
    public class BramkaEdek
    {
        /// <summary>
        /// Exactly one of these two is non-null, depending on the constructor's test flag.
        /// </summary>
        MainGate.GateService main_gate;
        TestGate.GateService test_gate;

        public BramkaEdek(bool test)
        {
            if (test)
                test_gate = new TestGate.GateService();
            else
                main_gate = new MainGate.GateService();

        }

        public Belvator.DataBase.Deklaracje TestWyslijNiepodpisany(byte[] dok)
        {
            Belvator.DataBase.Deklaracje dek = new Belvator.DataBase.Deklaracje();

            TestGate.sendUnsignDocument req = new TestGate.sendUnsignDocument();

            req.document = dok;

            TestGate.sendUnsignDocumentResponse res;

            res = test_gate.sendUnsignDocument(req);

            // Stores the sent bytes decoded as UTF-8, the encoding GetBuffer writes with.
            dek.Edek = new UTF8Encoding().GetString(dok);
            dek.RefId = res.refId;
            return dek;
        }

        public Belvator.DataBase.Deklaracje TestWyslijPodpisany(byte[] dok)
        {
            Belvator.DataBase.Deklaracje dek = new Belvator.DataBase.Deklaracje();

            TestGate.sendDocument req = new TestGate.sendDocument();

            req.document = dok;

            TestGate.sendDocumentResponse res;

            res = test_gate.sendDocument(req);

            dek.Edek = new UTF8Encoding().GetString(dok);
            dek.RefId = res.refId;
            return dek;
        }

        public void TestPobierzUpo(ref Belvator.DataBase.Deklaracje dek)
        {
            TestGate.requestUPO req = new TestGate.requestUPO();
            req.refId = dek.RefId;

            TestGate.requestUPOResponse res;

            res = test_gate.requestUPO(req);


            // Only status 200 counts as a received UPO. Any other status leaves Upo untouched and
            // still records the code and its description.
            if (res.status == 200)
            {
                dek.IsUpo = true;
                dek.Upo = res.upo;
            }
            else
                dek.IsUpo = false;

            dek.ResultCode = res.status.ToString();
            // Apostrophes are stripped from the description; for example, "can't" becomes "cant".
            dek.ResultDesc = res.statusOpis.Replace("'", "");
        }


        /// <summary>
        /// Production counterpart of TestWyslijNiepodpisany; needs an instance built with test set
        /// to false.
        /// </summary>
        public Belvator.DataBase.Deklaracje WyslijNiepodpisany(byte[] dok)
        {
            Belvator.DataBase.Deklaracje dek = new Belvator.DataBase.Deklaracje();

            MainGate.sendUnsignDocument req = new MainGate.sendUnsignDocument();

            req.document = dok;

            MainGate.sendUnsignDocumentResponse res;

            res = main_gate.sendUnsignDocument(req);

            dek.Edek = new UTF8Encoding().GetString(dok);
            dek.RefId = res.refId;
            return dek;
        }

        /// <summary>
        /// Calls sendDocument rather than sendUnsignDocument, for a document that is already
        /// signed.
        /// </summary>
        public Belvator.DataBase.Deklaracje WyslijPodpisany(byte[] dok)
        {
            Belvator.DataBase.Deklaracje dek = new Belvator.DataBase.Deklaracje();
            MainGate.sendDocument req = new MainGate.sendDocument();

            req.document = dok;

            MainGate.sendDocumentResponse res;

            res = main_gate.sendDocument(req);

            dek.Edek = new UTF8Encoding().GetString(dok);
            dek.RefId = res.refId;
            return dek;
        }

        /// <summary>
        /// Uses the same status handling as TestPobierzUpo, against the main gate.
        /// </summary>
        public void PobierzUpo(ref Belvator.DataBase.Deklaracje dek)
        {
            MainGate.requestUPO req = new MainGate.requestUPO();
            req.refId = dek.RefId;
            MainGate.requestUPOResponse res;
            res = main_gate.requestUPO(req);
            if (res.status == 200)
            {
                dek.IsUpo = true;
                dek.Upo = res.upo;
            }
            else dek.IsUpo = false;
            dek.ResultCode = res.status.ToString();
            dek.ResultDesc = res.statusOpis.Replace("'", "");
        }


    }

    
}
