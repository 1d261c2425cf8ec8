// Stand-in for the TFS client API's Microsoft.TeamFoundation.VersionControl.Client: shelvesets are
// the shelveset elements of the collection file, and deletes and check-ins are written back to it.
// Only the members that the shelveset finder calls.
using System;
using System.Linq;
using System.Xml.Linq;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace Microsoft.TeamFoundation.VersionControl.Client
{
    /// <summary>
    /// Version control over one collection file.
    /// </summary>
    public class VersionControlServer
    {
        private readonly string path;

        internal VersionControlServer(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The shelvesets with this name and owner; an empty or null one matches all.
        /// </summary>
        public Shelveset[] QueryShelvesets(string shelvesetName, string shelvesetOwner)
        {
            return XDocument.Load(path).Root.Elements("shelveset")
                .Where(e => string.IsNullOrEmpty(shelvesetName) || (string)e.Attribute("name") == shelvesetName)
                .Where(e => string.IsNullOrEmpty(shelvesetOwner) || (string)e.Attribute("owner") == shelvesetOwner)
                .Select(e => new Shelveset(e)).ToArray();
        }

        /// <summary>
        /// One pending set holding the shelveset's changes.
        /// </summary>
        public PendingSet[] QueryShelvedChanges(Shelveset shelveset)
        {
            return new[] { new PendingSet { PendingChanges = shelveset.Changes } };
        }

        public void DeleteShelveset(Shelveset shelveset)
        {
            var document = XDocument.Load(path);
            Find(document, shelveset.Name, shelveset.OwnerName).Remove();
            document.Save(path);
        }

        /// <summary>
        /// Records a checkin element with a new changeset number, and removes the shelveset where
        /// the parameters ask for it.
        /// </summary>
        public int CheckInShelveset(ShelvesetCheckInParameters parameters)
        {
            var document = XDocument.Load(path);
            var shelveset = Find(document, parameters.ShelvesetName, parameters.ShelvesetOwner);
            if (shelveset == null)
            {
                throw new CheckinException("No shelveset " + parameters.ShelvesetName + ";" + parameters.ShelvesetOwner);
            }
            int changeset = document.Root.Elements("checkin").Count() + 1;
            document.Root.Add(new XElement("checkin",
                new XAttribute("changeset", changeset),
                new XAttribute("name", parameters.ShelvesetName),
                new XAttribute("owner", parameters.ShelvesetOwner),
                new XAttribute("date", DateTime.Now)));
            if (parameters.DeleteShelveset)
            {
                shelveset.Remove();
            }
            document.Save(path);
            return changeset;
        }

        private static XElement Find(XDocument document, string name, string owner)
        {
            return document.Root.Elements("shelveset").FirstOrDefault(e => (string)e.Attribute("name") == name && (string)e.Attribute("owner") == owner);
        }
    }

    /// <summary>
    /// A shelveset element: name, owner, created and comment attributes, with note, workitem and
    /// change children.
    /// </summary>
    public class Shelveset
    {
        internal Shelveset(XElement element)
        {
            Name = (string)element.Attribute("name");
            OwnerName = (string)element.Attribute("owner");
            CreationDate = (DateTime)element.Attribute("created");
            Comment = (string)element.Attribute("comment");
            CheckinNote = new CheckinNote
            {
                Values = element.Elements("note").Select(e => new CheckinNoteFieldValue { Name = (string)e.Attribute("name"), Value = (string)e.Attribute("value") }).ToArray()
            };
            WorkItemInfo = element.Elements("workitem").Select(e => new WorkItemCheckinInfo { WorkItem = new WorkItem { Id = (int)e.Attribute("id"), Title = (string)e.Attribute("title") } }).ToArray();
            Changes = element.Elements("change").Select(e => new PendingChange { FileName = (string)e.Attribute("file"), ChangeTypeName = (string)e.Attribute("type"), LocalOrServerFolder = (string)e.Attribute("folder") }).ToArray();
        }

        public string Name { get; private set; }
        public string OwnerName { get; private set; }
        public DateTime CreationDate { get; private set; }
        public string Comment { get; private set; }
        public CheckinNote CheckinNote { get; private set; }
        public WorkItemCheckinInfo[] WorkItemInfo { get; private set; }
        internal PendingChange[] Changes { get; private set; }
    }

    public class CheckinNote
    {
        public CheckinNoteFieldValue[] Values { get; internal set; }
    }

    public class CheckinNoteFieldValue
    {
        public string Name { get; internal set; }
        public string Value { get; internal set; }
    }

    public class WorkItemCheckinInfo
    {
        public WorkItem WorkItem { get; internal set; }
    }

    public class PendingSet
    {
        public PendingChange[] PendingChanges { get; internal set; }
    }

    public class PendingChange
    {
        public string FileName { get; internal set; }
        public string ChangeTypeName { get; internal set; }
        public string LocalOrServerFolder { get; internal set; }
    }

    /// <summary>
    /// Names the shelveset to check in; DeleteShelveset removes it afterwards.
    /// </summary>
    public class ShelvesetCheckInParameters
    {
        public ShelvesetCheckInParameters(string shelvesetName, string shelvesetOwner)
        {
            ShelvesetName = shelvesetName;
            ShelvesetOwner = shelvesetOwner;
        }

        public string ShelvesetName { get; private set; }
        public string ShelvesetOwner { get; private set; }
        public bool DeleteShelveset { get; set; }
    }

    /// <summary>
    /// Thrown where a check-in can't be made.
    /// </summary>
    public class CheckinException : Exception
    {
        public CheckinException(string message) : base(message)
        {
        }
    }
}
