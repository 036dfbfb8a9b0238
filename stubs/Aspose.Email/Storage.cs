// Stand-in for Aspose.Email (not the real library): an Outlook data file (.pst/.ost) is kept
// as a plain XML document of nested <folder> elements holding <message> elements (see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Aspose.Email.Mapi;
using Aspose.Email.Tools.Search;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Ansi, Unicode }

    public class PersonalStorage : IDisposable
    {
        private readonly XDocument document;
        private readonly string filePath;
        private bool changed;
        private int lastId;

        private PersonalStorage(XDocument document, string filePath, bool changed)
        {
            this.document = document;
            this.filePath = filePath;
            this.changed = changed;
            // Messages without an id get one in document order, so ids stay the same for an unchanged file.
            foreach (XElement message in document.Descendants("message"))
            {
                if (int.TryParse((string)message.Attribute("id"), out int id))
                    lastId = Math.Max(lastId, id);
            }
            foreach (XElement message in document.Descendants("message").Where(m => m.Attribute("id") == null))
                message.SetAttributeValue("id", ++lastId);
            RootFolder = new FolderInfo(this, document.Root);
            Store = new StoreInfo(this);
        }

        public static PersonalStorage FromFile(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                XDocument document = XDocument.Load(stream);
                if (document.Root == null || document.Root.Name != "storage")
                    throw new InvalidDataException("Not an Outlook data file: " + path);
                return new PersonalStorage(document, path, false);
            }
        }

        /// <summary>
        /// The version argument is ignored here, and nothing reaches disk until Dispose.
        /// Aspose.Email creates the data file at once, in the ANSI or Unicode format that the
        /// version names.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            return new PersonalStorage(new XDocument(new XElement("storage", new XAttribute("name", Path.GetFileNameWithoutExtension(path)))), path, true);
        }

        public FolderInfo RootFolder { get; }

        public StoreInfo Store { get; }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return ExtractMessage(messageInfo.EntryIdString);
        }

        public MapiMessage ExtractMessage(string entryId)
        {
            XElement message = document.Descendants("message").FirstOrDefault(m => (string)m.Attribute("id") == entryId);
            if (message == null)
                throw new ArgumentException("No message with entry id " + entryId);
            return new MapiMessage(new XElement(message));
        }

        internal string NewId()
        {
            MarkChanged();
            return (++lastId).ToString(CultureInfo.InvariantCulture);
        }

        internal void MarkChanged()
        {
            changed = true;
        }

        /// <summary>
        /// Writes the messages into parts of at most size bytes, each part keeping the whole folder tree.
        /// </summary>
        public void SplitInto(long size, string folder)
        {
            XElement skeleton = new XElement(document.Root);
            skeleton.Descendants("message").Remove();
            long skeletonSize = byteCount(skeleton) + 64 + 16 * skeleton.DescendantsAndSelf().Count();
            List<XElement> messages = document.Descendants("message").ToList();
            string baseName = Path.GetFileNameWithoutExtension(filePath);
            int part = 0;
            int index = 0;
            while (index < messages.Count || part == 0)
            {
                XElement partRoot = new XElement(skeleton);
                long partSize = skeletonSize;
                int added = 0;
                while (index < messages.Count)
                {
                    long messageSize = byteCount(messages[index]);
                    if (partSize + messageSize > size)
                        break;
                    findFolder(partRoot, messages[index].Parent).Add(new XElement(messages[index]));
                    partSize += messageSize;
                    added++;
                    index++;
                }
                if (added == 0 && index < messages.Count || partSize > size)
                    throw new ArgumentOutOfRangeException(nameof(size), "A part of " + size + " bytes cannot hold the folders and one item.");
                part++;
                save(new XDocument(partRoot), Path.Combine(folder, baseName + "_" + part + ".pst"));
            }
        }

        private XElement findFolder(XElement partRoot, XElement sourceFolder)
        {
            // The same folder is found by its position among the nested folders.
            List<int> positions = new List<int>();
            for (XElement element = sourceFolder; element.Parent != null; element = element.Parent)
                positions.Insert(0, element.ElementsBeforeSelf("folder").Count());
            XElement target = partRoot;
            foreach (int position in positions)
                target = target.Elements("folder").ElementAt(position);
            return target;
        }

        private static long byteCount(XElement element)
        {
            return Encoding.UTF8.GetByteCount(element.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
        }

        private static void save(XDocument document, string path)
        {
            using (FileStream stream = File.Create(path))
            {
                document.Save(stream, System.Xml.Linq.SaveOptions.DisableFormatting);
            }
        }

        /// <summary>A created or changed storage is written to its file here, and only here.</summary>
        public void Dispose()
        {
            if (changed)
            {
                save(document, filePath);
                changed = false;
            }
        }
    }

    public class StoreInfo
    {
        private readonly PersonalStorage storage;

        internal StoreInfo(PersonalStorage storage)
        {
            this.storage = storage;
        }

        public void ChangeDisplayName(string displayName)
        {
            storage.RootFolder.Element.SetAttributeValue("name", displayName);
            storage.MarkChanged();
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage storage;

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            Element = element;
        }

        internal XElement Element { get; }

        public string DisplayName => (string)Element.Attribute("name") ?? "";

        public string ContainerClass => (string)Element.Attribute("class") ?? "";

        public int ContentCount => Element.Elements("message").Count();

        public bool HasSubFolders => Element.Elements("folder").Any();

        public FolderInfoCollection GetSubFolders()
        {
            return new FolderInfoCollection(Element.Elements("folder").Select(f => new FolderInfo(storage, f)).ToList());
        }

        public FolderInfo GetSubFolder(string name)
        {
            return GetSubFolders().FirstOrDefault(f => f.DisplayName == name);
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            if (GetSubFolder(name) != null)
                throw new InvalidOperationException("A folder named " + name + " already exists.");
            XElement folder = new XElement("folder", new XAttribute("name", name), new XAttribute("class", containerClass));
            Element.Add(folder);
            storage.MarkChanged();
            return new FolderInfo(storage, folder);
        }

        public void AddMessage(MapiMessage message)
        {
            XElement copy = new XElement(message.Element);
            copy.SetAttributeValue("id", storage.NewId());
            Element.Add(copy);
        }

        /// <summary>The backslash path below the root, e.g. \Inbox\Projects; the root itself gives "".</summary>
        public string RetrieveFullPath()
        {
            string path = "";
            for (XElement folder = Element; folder.Parent != null; folder = folder.Parent)
                path = "\\" + (string)folder.Attribute("name") + path;
            return path;
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            return new MessageInfoCollection(EnumerateMessages().Skip(startIndex).Take(Math.Max(count, 0)).ToList());
        }

        public MessageInfoCollection GetContents(MailQuery query)
        {
            return new MessageInfoCollection(Element.Elements("message")
                .Where(m => query.Matches(new MapiMessage(m).DeliveryTime))
                .Select(m => new MessageInfo((string)m.Attribute("id"))).ToList());
        }

        public IEnumerable<MessageInfo> EnumerateMessages()
        {
            return Element.Elements("message").Select(m => new MessageInfo((string)m.Attribute("id"))).ToList();
        }
    }

    public class MessageInfo
    {
        internal MessageInfo(string entryId)
        {
            EntryIdString = entryId;
        }

        public string EntryIdString { get; }
    }

    public class FolderInfoCollection : ItemCollection<FolderInfo>
    {
        internal FolderInfoCollection(List<FolderInfo> items) : base(items)
        {
        }
    }

    public class MessageInfoCollection : ItemCollection<MessageInfo>
    {
        internal MessageInfoCollection(List<MessageInfo> items) : base(items)
        {
        }
    }

    public class PersonalStorageQueryBuilder
    {
        public DateComparisonField SentDate { get; } = new DateComparisonField();

        public MailQuery GetQuery()
        {
            return new MailQuery(SentDate.SinceDate, SentDate.BeforeDate);
        }
    }

    public class DateComparisonField
    {
        internal DateTime SinceDate = DateTime.MinValue;
        internal DateTime BeforeDate = DateTime.MaxValue;

        public void Since(DateTime date)
        {
            SinceDate = date;
        }

        public void Before(DateTime date)
        {
            BeforeDate = date;
        }
    }
}

namespace Aspose.Email
{
    /// <summary>The collections of the stand-in: Count and enumeration.</summary>
    public class ItemCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items;

        internal ItemCollection(List<T> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Aspose.Email.Tools.Search
{
    /// <summary>Items sent on or after since and before before.</summary>
    public class MailQuery
    {
        private readonly DateTime since, before;

        internal MailQuery(DateTime since, DateTime before)
        {
            this.since = since;
            this.before = before;
        }

        internal bool Matches(DateTime sent)
        {
            return sent >= since && sent < before;
        }
    }
}
