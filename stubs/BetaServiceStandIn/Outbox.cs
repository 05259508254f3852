// Stand-in for the remote service behind IBetaService: outgoing mail, one XML message file per message in the outbox folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BetaServiceStandIn
{
    public class Outbox
    {
        private readonly string folder;

        public Outbox(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// Writes the message as &lt;message&gt; with from, to, cc, bcc, subject, body and one attachment element
        /// (name attribute, Base64 content) per attachment; returns the file written.
        /// </summary>
        public string Write(string from, IEnumerable<string> to, IEnumerable<string> cc, IEnumerable<string> bcc, string subject, string body,
                            IEnumerable<KeyValuePair<string, byte[]>> attachments)
        {
            var message = new XElement("message", new XAttribute("date", DateTime.Now.ToString("o")),
                new XElement("from", from),
                Addresses("to", to), Addresses("cc", cc), Addresses("bcc", bcc),
                new XElement("subject", subject),
                new XElement("body", body),
                (attachments ?? Enumerable.Empty<KeyValuePair<string, byte[]>>()).Select(item =>
                    new XElement("attachment", new XAttribute("name", item.Key ?? string.Empty), Convert.ToBase64String(item.Value ?? new byte[0]))));
            var file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N") + ".xml");
            message.Save(file);
            return file;
        }

        private static IEnumerable<XElement> Addresses(string kind, IEnumerable<string> addresses)
        {
            return (addresses ?? Enumerable.Empty<string>()).Where(item => !string.IsNullOrWhiteSpace(item)).Select(item => new XElement(kind, item));
        }
    }
}
