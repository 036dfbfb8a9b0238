/*
 * Builds sample data files as XML, storage elements holding nested folder and message elements,
 * that the tests pass to the program as .pst and .ost files, and supplies small helpers. Write
 * assembles one fixed layout from Folder, Message and Mails and saves it, replacing any file of
 * that name, and NewDirectory gives each test its own temporary directory. Raise, Node and All let
 * form tests call private handlers and find tree nodes. Parallel test runs are turned off for the
 * assembly because the tests share the static globalVarRM settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelneVio.Tests
{
    /// <summary>Writes Outlook data files in the stand-in's XML format, and test helpers.</summary>
    static class Sample
    {
        public static XElement Message(string messageClass, params object[] properties)
        {
            // Properties come as name, value pairs. A byte array value becomes an attachment
            // element named by the pair's name, with Base64 content: ("Subject", "x", "a.txt", new
            // byte[3]) gives <Subject>x</Subject> and <attachment name="a.txt">AAAA</attachment>.
            XElement message = new XElement("message", new XAttribute("class", messageClass));
            // An odd number of arguments throws at properties[i + 1] on the last pass.
            for (int i = 0; i < properties.Length; i += 2)
                message.Add(properties[i + 1] is byte[] data
                    ? new XElement("attachment", new XAttribute("name", properties[i]), Convert.ToBase64String(data))
                    : new XElement((string)properties[i], properties[i + 1]));
            return message;
        }

        public static XElement Folder(string name, string containerClass, params object[] content)
        {
            // Content may mix messages, nested folders and sequences of them, which XElement
            // flattens.
            return new XElement("folder", new XAttribute("name", name), new XAttribute("class", containerClass), content);
        }

        public static IEnumerable<XElement> Mails(string tag, int count, int attachmentSize = 100)
        {
            // The day wraps with i % 28 to stay a valid March date, so mail 28 is dated 1 March
            // again.
            for (int i = 0; i < count; i++)
            {
                // Subjects are tag + " mail " + i, which tests match on, and the body's second
                // line starts with "From" for the MBOX escaping test; each mail gets a zero-filled
                // attachment named notes{i}.txt.
                yield return Message("IPM.Note", "Subject", tag + " mail " + i, "SenderName", "Ann Lee", "SenderEmailAddress", "ann@example.com",
                    "DisplayTo", "Bob <bob@example.com>", "DeliveryTime", new DateTime(2024, 3, 1 + i % 28, 9, 30, 0).ToString("s"),
                    "Body", "Hello " + i + "\nFrom the start of a line", "notes" + i + ".txt", new byte[attachmentSize]);
            }
        }

        /// <summary>A file with every folder kind, a nested folder, an empty one, a system folder and a distribution list before the contacts.</summary>
        public static string Write(string directory, string name, int mailCount = 3, int attachmentSize = 100)
        {
            // Inbox holds mailCount mails and a nested Projects folder, Contacts starts with a
            // distribution list, and NON_IPM_SUBTREE has an empty class and holds one Sync Issues
            // mail.
            XElement storage = new XElement("storage", new XAttribute("name", name),
                Folder("Inbox", "IPF.Note", Mails(name, mailCount, attachmentSize),
                    Folder("Projects", "IPF.Note", Message("IPM.Note", "Subject", "Project plan", "SenderName", "Eve",
                        "SenderEmailAddress", "eve@example.com", "DeliveryTime", "2024-05-02T14:00:00", "Body", "Plan"))),
                Folder("Empty", "IPF.Note"),
                Folder("Contacts", "IPF.Contact", Message("IPM.DistList", "DisplayName", "Team"),
                    Message("IPM.Contact", "DisplayName", "Bob Smith", "CompanyName", "Acme", "Email1EmailAddress", "bob@example.com",
                        "BusinessTelephoneNumber", "+1 555 0100", "Birthday", "1980-04-01"),
                    Message("IPM.Contact", "DisplayName", "Carol Jones", "CompanyName", "Initech")),
                Folder("Calendar", "IPF.Appointment",
                    Message("IPM.Appointment", "Subject", "Team meeting", "Location", "Room 1", "StartDate", "2024-03-11T10:00:00",
                        "EndDate", "2024-03-11T11:00:00", "Categories", "Work")),
                Folder("Tasks", "IPF.Task",
                    Message("IPM.Task", "Subject", "Write report", "DueDate", "2024-03-15T17:00:00", "Status", "InProgress", "PercentComplete", "50")),
                Folder("Notes", "IPF.StickyNote", Message("IPM.StickyNote", "Subject", "Remember milk", "CreationDate", "2024-03-02T08:00:00", "Body", "Milk")),
                Folder("Journal", "IPF.Journal",
                    Message("IPM.Activity", "Subject", "Call with Bob", "StartTime", "2024-03-05T10:00:00", "EndTime", "2024-03-05T11:30:00")),
                Folder("NON_IPM_SUBTREE", "", Folder("Sync Issues", "IPF.Note", Mails("System", 1))));
            string path = Path.Combine(directory, name);
            // Save replaces any file already there, which lets tests rewrite alpha.pst with more
            // or larger mails.
            storage.Save(path);
            return path;
        }

        public static string NewDirectory()
        {
            // A new GUID per call keeps directories apart between tests; nothing here removes
            // them.
            string directory = Path.Combine(Path.GetTempPath(), "selnevio-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }

        /// <summary>Calls an event handler of a form as its control would.</summary>
        public static void Raise(object target, string handler, EventArgs e = null)
        {
            // Only private instance handlers are found; the sender is null, and a name with no
            // such handler makes GetMethod return null, so the call fails.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { null, e ?? EventArgs.Empty });
        }

        public static TreeNode Node(TreeView tree, string text)
        {
            // First throws when no node anywhere in the tree has that text.
            return All(tree.Nodes).First(n => n.Text == text);
        }

        /// <summary>
        /// A lazy depth-first walk: each node comes before its children, so the order follows the
        /// tree as it is shown.
        /// </summary>
        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }
    }
}
