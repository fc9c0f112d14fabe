using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web.Configuration;
using System.Web.Hosting;

public class bgemailsender
{
    /// <summary>
    /// Sends the template of App_Data with each [name] replaced by its value, as web.config's
    /// mailSettings say: Mono's SmtpClient reads neither their delivery method nor their pickup folder.
    /// </summary>
    public void sendEmail(string to, string subject, namevaluecollist values, string template)
    {
        string body = File.ReadAllText(HostingEnvironment.MapPath("~/App_Data/" + template));
        foreach (namevaluecol namevalue in values.Namevalue)
        {
            body = body.Replace("[" + namevalue.name + "]", namevalue.value);
        }
        SmtpSection smtp = (SmtpSection)WebConfigurationManager.GetSection("system.net/mailSettings/smtp");
        using (SmtpClient client = new SmtpClient())
        {
            client.DeliveryMethod = smtp.DeliveryMethod;
            client.PickupDirectoryLocation = HostingEnvironment.MapPath(smtp.SpecifiedPickupDirectory.PickupDirectoryLocation);
            Directory.CreateDirectory(client.PickupDirectoryLocation);
            client.Send(new MailMessage(smtp.From, to, subject, body));
        }
    }
}
