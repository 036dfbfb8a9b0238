// Stand-in for Aspose.Email (not the real library): items read from the XML storage format
// (README), written out as EML (MimeKit), MSG (MsgKit), vCard 3.0 and iCalendar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using MimeKit;
using static Aspose.Email.Calendar.AppointmentWriter;

namespace Aspose.Email.Mapi
{
    public interface IMapiMessageItem
    {
        string Subject { get; }
    }

    public enum ContactSaveFormat { VCard }

    /// <summary>Common part of every item: one XML element per property, attachments as base64.</summary>
    public abstract class MapiMessageItemBase : IMapiMessageItem, IDisposable
    {
        internal MapiMessageItemBase(XElement element)
        {
            Element = element;
        }

        internal XElement Element { get; }

        internal string Text(string name) => (string)Element.Element(name) ?? "";

        internal DateTime Date(string name)
        {
            string text = (string)Element.Element(name);
            return string.IsNullOrEmpty(text) ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        public string Subject => Text("Subject");

        public string Body => Text("Body");

        public string BodyHtml => Element.Element("BodyHtml") != null ? Text("BodyHtml")
            : "<html><body><pre>" + System.Net.WebUtility.HtmlEncode(Body) + "</pre></body></html>";

        public string Categories => Text("Categories");

        public MapiAttachmentCollection Attachments =>
            new MapiAttachmentCollection(Element.Elements("attachment").Select(a => new MapiAttachment((string)a.Attribute("name"), Convert.FromBase64String(a.Value))).ToList());

        public void Dispose()
        {
        }
    }

    public class MapiMessage : MapiMessageItemBase
    {
        internal MapiMessage(XElement element) : base(element)
        {
        }

        public string MessageClass => (string)Element.Attribute("class") ?? "IPM.Note";

        public string SenderName => Text("SenderName");

        public string SenderEmailAddress => Text("SenderEmailAddress");

        public string DisplayTo => Text("DisplayTo");

        public string DisplayCc => Text("DisplayCc");

        public string DisplayBcc => Text("DisplayBcc");

        public string DisplayName => Text("DisplayName");

        public DateTime DeliveryTime => Date("DeliveryTime");

        public IMapiMessageItem ToMapiMessageItem()
        {
            if (MessageClass.StartsWith("IPM.Contact"))
                return new MapiContact(Element);
            if (MessageClass.StartsWith("IPM.Appointment"))
                return new MapiCalendar(Element);
            if (MessageClass.StartsWith("IPM.Task"))
                return new MapiTask(Element);
            if (MessageClass.StartsWith("IPM.StickyNote"))
                return new MapiNote(Element);
            if (MessageClass.StartsWith("IPM.Activity"))
                return new MapiJournal(Element);
            return this;
        }

        /// <summary>
        /// Every option other than DefaultMsg gives an EML file here. Aspose.Email instead writes
        /// the format that the options name.
        /// </summary>
        public void Save(string path, SaveOptions options)
        {
            if (options == SaveOptions.DefaultMsg)
                saveMsg(path);
            else
                ToMime().WriteTo(path);
        }

        internal MimeMessage ToMime()
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(SenderName, SenderEmailAddress));
            addAddresses(message.To, DisplayTo);
            addAddresses(message.Cc, DisplayCc);
            addAddresses(message.Bcc, DisplayBcc);
            message.Subject = Subject;
            if (DeliveryTime != DateTime.MinValue)
                message.Date = DeliveryTime;
            BodyBuilder builder = new BodyBuilder { TextBody = Body };
            if (Element.Element("BodyHtml") != null)
                builder.HtmlBody = BodyHtml;
            foreach (MapiAttachment attachment in Attachments)
                builder.Attachments.Add(attachment.LongFileName, attachment.Data);
            message.Body = builder.ToMessageBody();
            return message;
        }

        private static void addAddresses(InternetAddressList list, string text)
        {
            if (InternetAddressList.TryParse(text.Replace(';', ','), out InternetAddressList parsed))
                list.AddRange(parsed);
        }

        private void saveMsg(string path)
        {
            MimeMessage mime = ToMime();
            using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(SenderEmailAddress, SenderName), Subject))
            {
                foreach (MailboxAddress address in mime.To.Mailboxes)
                    email.Recipients.AddTo(address.Address, address.Name);
                foreach (MailboxAddress address in mime.Cc.Mailboxes)
                    email.Recipients.AddCc(address.Address, address.Name);
                foreach (MailboxAddress address in mime.Bcc.Mailboxes)
                    email.Recipients.AddBcc(address.Address, address.Name);
                email.BodyText = Body;
                if (Element.Element("BodyHtml") != null)
                    email.BodyHtml = BodyHtml;
                if (DeliveryTime != DateTime.MinValue)
                    email.SentOn = DeliveryTime.ToUniversalTime();
                foreach (MapiAttachment attachment in Attachments)
                    email.Attachments.Add(new MemoryStream(attachment.Data), attachment.LongFileName);
                email.Save(path);
            }
        }
    }

    public class MapiAttachment
    {
        internal MapiAttachment(string longFileName, byte[] data)
        {
            LongFileName = longFileName;
            Data = data;
        }

        public string LongFileName { get; }

        internal byte[] Data { get; }

        public void Save(string path)
        {
            File.WriteAllBytes(path, Data);
        }
    }

    public class MapiAttachmentCollection : ItemCollection<MapiAttachment>
    {
        internal MapiAttachmentCollection(List<MapiAttachment> items) : base(items)
        {
        }
    }

    public class MapiContact : MapiMessageItemBase
    {
        internal MapiContact(XElement element) : base(element)
        {
            NameInfo = new ContactName { DisplayName = Text("DisplayName") };
            ProfessionalInfo = new ContactProfessional
            {
                CompanyName = Text("CompanyName"), DepartmentName = Text("DepartmentName"),
                OfficeLocation = Text("OfficeLocation"), Title = Text("Title")
            };
            PhysicalAddresses = new ContactAddresses { HomeAddress = address("Home"), WorkAddress = address("Work"), OtherAddress = address("Other") };
            ElectronicAddresses = new ContactElectronicAddresses
            {
                Email1 = new ContactEmail { DisplayName = Text("Email1DisplayName"), EmailAddress = Text("Email1EmailAddress") },
                BusinessFax = new ContactFax { FaxNumber = Text("BusinessFax") }
            };
            Telephones = new ContactTelephones { BusinessTelephoneNumber = Text("BusinessTelephoneNumber"), MobileTelephoneNumber = Text("MobileTelephoneNumber") };
            Events = new ContactEvents { Birthday = Date("Birthday"), WeddingAnniversary = Date("WeddingAnniversary") };
        }

        private ContactAddress address(string kind)
        {
            return new ContactAddress
            {
                Address = Text(kind + "Address"), City = Text(kind + "City"), PostalCode = Text(kind + "PostalCode"),
                StateOrProvince = Text(kind + "StateOrProvince"), Street = Text(kind + "Street")
            };
        }

        public ContactName NameInfo { get; }
        public ContactProfessional ProfessionalInfo { get; }
        public ContactAddresses PhysicalAddresses { get; }
        public ContactElectronicAddresses ElectronicAddresses { get; }
        public ContactTelephones Telephones { get; }
        public ContactEvents Events { get; }

        /// <summary>Writes a vCard 3.0.</summary>
        public void Save(string path, ContactSaveFormat format)
        {
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            Line(card, "FN", NameInfo.DisplayName, true);
            Line(card, "N", Escape(NameInfo.DisplayName) + ";;;;", false);
            if (ProfessionalInfo.CompanyName != "" || ProfessionalInfo.DepartmentName != "")
                Line(card, "ORG", Escape(ProfessionalInfo.CompanyName) + ";" + Escape(ProfessionalInfo.DepartmentName), false);
            Line(card, "TITLE", ProfessionalInfo.Title, true);
            Line(card, "EMAIL;TYPE=INTERNET", ElectronicAddresses.Email1.EmailAddress, true);
            Line(card, "TEL;TYPE=WORK,VOICE", Telephones.BusinessTelephoneNumber, true);
            Line(card, "TEL;TYPE=CELL", Telephones.MobileTelephoneNumber, true);
            Line(card, "TEL;TYPE=WORK,FAX", ElectronicAddresses.BusinessFax.FaxNumber, true);
            ContactAddress work = PhysicalAddresses.WorkAddress;
            if (work.Street != "" || work.City != "" || work.Address != "")
                Line(card, "ADR;TYPE=WORK", ";;" + string.Join(";", new[] { work.Street == "" ? work.Address : work.Street, work.City, work.StateOrProvince, work.PostalCode }.Select(Escape)) + ";", false);
            if (PhysicalAddresses.HomeAddress.Address != "")
                Line(card, "ADR;TYPE=HOME", ";;" + Escape(PhysicalAddresses.HomeAddress.Address) + ";;;;", false);
            if (Events.Birthday != DateTime.MinValue)
                Line(card, "BDAY", Events.Birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), false);
            Line(card, "NOTE", Body, true);
            card.Append("END:VCARD\r\n");
            File.WriteAllText(path, card.ToString(), new UTF8Encoding(false));
        }
    }

    public class ContactName { public string DisplayName { get; internal set; } }

    public class ContactProfessional
    {
        public string CompanyName { get; internal set; }
        public string DepartmentName { get; internal set; }
        public string OfficeLocation { get; internal set; }
        public string Title { get; internal set; }
    }

    public class ContactAddresses
    {
        public ContactAddress HomeAddress { get; internal set; }
        public ContactAddress WorkAddress { get; internal set; }
        public ContactAddress OtherAddress { get; internal set; }
    }

    public class ContactAddress
    {
        public string Address { get; internal set; }
        public string City { get; internal set; }
        public string PostalCode { get; internal set; }
        public string StateOrProvince { get; internal set; }
        public string Street { get; internal set; }
    }

    public class ContactElectronicAddresses
    {
        public ContactEmail Email1 { get; internal set; }
        public ContactFax BusinessFax { get; internal set; }
    }

    public class ContactEmail
    {
        public string DisplayName { get; internal set; }
        public string EmailAddress { get; internal set; }
    }

    public class ContactFax { public string FaxNumber { get; internal set; } }

    public class ContactTelephones
    {
        public string BusinessTelephoneNumber { get; internal set; }
        public string MobileTelephoneNumber { get; internal set; }
    }

    public class ContactEvents
    {
        public DateTime Birthday { get; internal set; }
        public DateTime WeddingAnniversary { get; internal set; }
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        internal MapiCalendar(XElement element) : base(element)
        {
        }

        public string Location => Text("Location");

        public DateTime StartDate => Date("StartDate");

        public DateTime EndDate => Date("EndDate");

        /// <summary>Null for an item without a recurrence (no RecurrenceStart).</summary>
        public CalendarRecurrence Recurrence => Element.Element("RecurrenceStart") == null ? null : new CalendarRecurrence { ClipStart = Date("RecurrenceStart") };

        /// <summary>
        /// The format argument and the recurrence are both ignored here, so a recurring appointment
        /// is written as a single event. Aspose.Email writes the recurrence rule into the iCalendar
        /// output.
        /// </summary>
        public void Save(string path, Calendar.AppointmentSaveFormat format)
        {
            Calendar.AppointmentWriter.Write(path, "VEVENT", Element, Subject, StartDate, "DTEND", EndDate, Location, Categories, Body);
        }
    }

    public class CalendarRecurrence { public DateTime ClipStart { get; internal set; } }

    public class MapiTask : MapiMessageItemBase
    {
        internal MapiTask(XElement element) : base(element)
        {
        }

        public DateTime StartDate => Date("StartDate");
        public DateTime DueDate => Date("DueDate");
        public string Status => Text("Status");
        public string State => Text("State");
        public int PercentComplete => Element.Element("PercentComplete") == null ? 0 : (int)Element.Element("PercentComplete");
        public DateTime ReminderTime => Date("ReminderTime");
        public TaskUsers Users => new TaskUsers { Owner = Text("Owner") };
        public string Recurrence => Text("Recurrence");
        public string History => Text("History");
    }

    public class TaskUsers { public string Owner { get; internal set; } }

    public class MapiNote : MapiMessageItemBase
    {
        internal MapiNote(XElement element) : base(element)
        {
        }

        public DateTime CreationDate => Date("CreationDate");
    }

    public class MapiJournal : MapiMessageItemBase
    {
        internal MapiJournal(XElement element) : base(element)
        {
        }

        public DateTime StartTime => Date("StartTime");
        public DateTime EndTime => Date("EndTime");
        public TimeSpan Duration => EndTime - StartTime;
        public string Companies => Text("Companies");
    }
}

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Ics }

    /// <summary>The small iCalendar (and vCard line) writer of the stand-in.</summary>
    internal static class AppointmentWriter
    {
        internal static void Write(string path, string component, XElement item, string summary, DateTime start, string endName, DateTime end, string location, string categories, string description)
        {
            StringBuilder ics = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//SelneVio//Aspose.Email stand-in//EN\r\nBEGIN:" + component + "\r\n");
            Line(ics, "UID", (string)item.Attribute("id") + "-" + Guid.NewGuid().ToString("N") + "@selnevio", false);
            Line(ics, "DTSTAMP", DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture), false);
            if (start != DateTime.MinValue)
                Line(ics, "DTSTART", start.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), false);
            if (end != DateTime.MinValue)
                Line(ics, endName, end.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), false);
            Line(ics, "SUMMARY", summary, true);
            Line(ics, "LOCATION", location, true);
            Line(ics, "CATEGORIES", categories, false);
            Line(ics, "DESCRIPTION", description, true);
            ics.Append("END:" + component + "\r\nEND:VCALENDAR\r\n");
            File.WriteAllText(path, ics.ToString(), new UTF8Encoding(false));
        }

        internal static void Line(StringBuilder text, string name, string value, bool escape)
        {
            if (!string.IsNullOrEmpty(value))
                text.Append(name + ":" + (escape ? Escape(value) : value) + "\r\n");
        }

        internal static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }
    }
}
