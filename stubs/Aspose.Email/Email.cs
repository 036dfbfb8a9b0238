// Stand-in for Aspose.Email (not the real library): licence call, save options, MailMessage
// (MimeKit) and the mboxrd writer.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
    /// <summary>The stand-in has no evaluation mode: the call is accepted and changes nothing.</summary>
    public class License
    {
        public void SetLicense(string licenseName)
        {
        }
    }

    public class SaveOptions
    {
        private SaveOptions()
        {
        }

        public static SaveOptions DefaultEml { get; } = new SaveOptions();

        public static SaveOptions DefaultMsg { get; } = new SaveOptions();
    }

    public class MailMessage : IDisposable
    {
        private MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        internal MimeMessage Mime { get; }

        public static MailMessage Load(string path)
        {
            return new MailMessage(MimeMessage.Load(path));
        }

        public void Dispose()
        {
            Mime.Dispose();
        }
    }
}

namespace Aspose.Email.Storage.Mbox
{
    /// <summary>Writes messages in mboxrd form: a "From " line before each, and lines of message text
    /// that start with any number of '>' followed by "From " get one more '>'.</summary>
    public class MboxrdStorageWriter : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;

        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        public void WriteMessage(MailMessage message)
        {
            MailboxAddress sender = message.Mime.From.Mailboxes.FirstOrDefault();
            string address = string.IsNullOrEmpty(sender?.Address) ? "MAILER-DAEMON" : sender.Address;
            DateTime date = message.Mime.Date.UtcDateTime;
            StringBuilder text = new StringBuilder("From " + address + " " + date.ToString("ddd MMM ", CultureInfo.InvariantCulture)
                + date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2) + date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n");
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Unix;
            using (MemoryStream raw = new MemoryStream())
            {
                message.Mime.WriteTo(options, raw);
                foreach (string line in Encoding.UTF8.GetString(raw.ToArray()).TrimEnd('\n').Split('\n'))
                    text.Append((line.TrimStart('>').StartsWith("From ") ? ">" : "") + line + "\n");
            }
            text.Append("\n");
            byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            stream.Flush();
            if (!leaveOpen)
                stream.Dispose();
        }
    }
}

namespace Aspose.Email.PersonalInfo
{
    /// <summary>A contact as the Exchange client takes it, converted from a MapiContact.</summary>
    public class Contact
    {
        internal Aspose.Email.Mapi.MapiContact Source { get; private set; }

        public static explicit operator Contact(Aspose.Email.Mapi.MapiContact contact)
        {
            return new Contact { Source = contact };
        }
    }
}
