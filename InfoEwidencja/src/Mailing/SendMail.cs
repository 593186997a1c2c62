/*
 * Sends mail to one recipient set in the constructor, over an SSL SMTP client whose host and port
 * come from application settings. SendMessage fills in the subject and body, then sends.
 */
using System;
using System.Net.Mail;
using System.Net;

namespace Info_Ewidencja.Mailing
{
    public class SendMail
    {
        private MailMessage email;
        private SmtpClient smtp;
        string mail_od = "sender@mailer.example";
        public SendMail(string mail_do)
        {
            email = new MailMessage(mail_od, mail_do);
            smtp = new SmtpClient();
            smtp.Port = Properties.Settings.Default.SmtpPort;
            smtp.Host = Properties.Settings.Default.SmtpHost;
            smtp.Credentials = new NetworkCredential("sender@mailer.example", "SMTP_PASSWORD");
            smtp.EnableSsl = true;
        }


        public bool SendMessage(string subject, string body)
        {
            email.Subject = subject;
            email.Body = body;

            // Any exception becomes false. The same message object is reused, so each call
            // overwrites the previous subject and body.
            try
            {
                smtp.Send(email);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
