// Stand-in for the TFS client API's Microsoft.TeamFoundation.Client: no TFS server can be had
// here, so a project collection is a plain XML file that a file: URI names (see README). Only the
// members that the shelveset finder calls.
using System;
using System.Xml.Linq;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace Microsoft.TeamFoundation.Client
{
    /// <summary>
    /// Opens the collection file that a file: URI names.
    /// </summary>
    public static class TfsTeamProjectCollectionFactory
    {
        public static TfsTeamProjectCollection GetTeamProjectCollection(Uri uri)
        {
            return new TfsTeamProjectCollection(uri.LocalPath);
        }
    }

    /// <summary>
    /// A collection file; its root's instanceId attribute is the collection's id.
    /// </summary>
    public class TfsTeamProjectCollection
    {
        private readonly string path;

        internal TfsTeamProjectCollection(string path)
        {
            this.path = path;
            InstanceId = Guid.Parse((string)XDocument.Load(path).Root.Attribute("instanceId"));
        }

        public Guid InstanceId { get; private set; }

        /// <summary>
        /// The one service here, VersionControlServer.
        /// </summary>
        public T GetService<T>() where T : class
        {
            return new VersionControlServer(path) as T;
        }
    }
}
