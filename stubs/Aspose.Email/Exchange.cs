// Stand-in for Aspose.Email's Exchange client (not the real library or a server): the mailbox
// is a local directory named by the mailbox URI, its folders are directories, mail is kept as
// .eml files, contacts as .vcf files in the mailbox's Contacts folder, appointments as .ics
// files and tasks as .ics files holding a VTODO with the task's subject and dates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using Aspose.Email.Mapi;
using Aspose.Email.PersonalInfo;

namespace Aspose.Email.Clients.Exchange
{
    public enum ExchangeFolderType { Mail, Appointment, Contact, Task }

    public class ExchangeMailboxInfo
    {
        public string RootUri { get; internal set; }
    }

    public class ExchangeFolderInfo
    {
        public string DisplayName { get; internal set; }

        public string Uri { get; internal set; }
    }

    public class ExchangeFolderInfoCollection : ItemCollection<ExchangeFolderInfo>
    {
        internal ExchangeFolderInfoCollection(List<ExchangeFolderInfo> items) : base(items)
        {
        }
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient : IDisposable
    {
        ExchangeMailboxInfo MailboxInfo { get; }
        ExchangeFolderInfo CreateFolder(string parentUri, string folderName);
        ExchangeFolderInfo CreateFolder(string parentUri, string folderName, ExchangeFolderType folderType);
        ExchangeFolderInfoCollection ListSubFolders(string folderUri);
        string AppendMessage(string folderUri, MapiMessage message, bool markAsSent);
        string CreateContact(Contact contact);
        string CreateAppointment(MapiCalendar appointment, string folderUri);
        string CreateTask(string folderUri, MapiTask task);
    }

    public static class EWSClient
    {
        /// <summary>Opens the mailbox directory; an empty user name fails to sign in.</summary>
        public static IEWSClient GetEWSClient(string mailboxUri, string username, string password)
        {
            if (string.IsNullOrEmpty(username))
                throw new AuthenticationException("Sign-in failed: no user name.");
            string root = System.Uri.TryCreate(mailboxUri, UriKind.Absolute, out Uri uri) && uri.IsFile ? uri.LocalPath : mailboxUri;
            Directory.CreateDirectory(root);
            return new DirectoryMailboxClient(Path.GetFullPath(root));
        }
    }

    internal class DirectoryMailboxClient : IEWSClient
    {
        internal DirectoryMailboxClient(string root)
        {
            MailboxInfo = new ExchangeMailboxInfo { RootUri = root };
        }

        public ExchangeMailboxInfo MailboxInfo { get; }

        public ExchangeFolderInfo CreateFolder(string parentUri, string folderName)
        {
            return CreateFolder(parentUri, folderName, ExchangeFolderType.Mail);
        }

        /// <summary>
        /// The folderType argument is ignored here, so every folder is a plain directory.
        /// Aspose.Email instead creates a folder of the given type, such as a calendar, contacts or
        /// tasks folder, on the server.
        /// </summary>
        public ExchangeFolderInfo CreateFolder(string parentUri, string folderName, ExchangeFolderType folderType)
        {
            string path = Path.Combine(parentUri, folderName);
            Directory.CreateDirectory(path);
            return new ExchangeFolderInfo { DisplayName = folderName, Uri = path };
        }

        public ExchangeFolderInfoCollection ListSubFolders(string folderUri)
        {
            return new ExchangeFolderInfoCollection(Directory.GetDirectories(folderUri).OrderBy(d => d)
                .Select(d => new ExchangeFolderInfo { DisplayName = Path.GetFileName(d), Uri = d }).ToList());
        }

        /// <summary>
        /// The markAsSent argument is ignored here, so the message is written the same either way.
        /// Aspose.Email uses it to mark the appended message as sent rather than as a draft.
        /// </summary>
        public string AppendMessage(string folderUri, MapiMessage message, bool markAsSent)
        {
            string path = newFile(folderUri, message.Subject, ".eml");
            message.Save(path, SaveOptions.DefaultEml);
            return path;
        }

        public string CreateContact(Contact contact)
        {
            string path = newFile(Path.Combine(MailboxInfo.RootUri, "Contacts"), contact.Source.NameInfo.DisplayName, ".vcf");
            contact.Source.Save(path, ContactSaveFormat.VCard);
            return path;
        }

        public string CreateAppointment(MapiCalendar appointment, string folderUri)
        {
            string path = newFile(folderUri, appointment.Subject, ".ics");
            appointment.Save(path, Calendar.AppointmentSaveFormat.Ics);
            return path;
        }

        public string CreateTask(string folderUri, MapiTask task)
        {
            string path = newFile(folderUri, task.Subject, ".ics");
            Calendar.AppointmentWriter.Write(path, "VTODO", task.Element, task.Subject, task.StartDate, "DUE", task.DueDate, "", task.Categories, task.Body);
            return path;
        }

        private static string newFile(string folder, string name, string extension)
        {
            Directory.CreateDirectory(folder);
            string safe = new string((name ?? "").Where(c => char.IsLetterOrDigit(c) || c == ' ' || c == '-' || c == '_').ToArray()).Trim();
            if (safe == "")
                safe = "item";
            string path = Path.Combine(folder, safe + extension);
            for (int number = 1; File.Exists(path); number++)
                path = Path.Combine(folder, safe + "(" + number + ")" + extension);
            return path;
        }

        public void Dispose()
        {
        }
    }
}
