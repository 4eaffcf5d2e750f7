/*
 * Declares the shapes of Graph API JSON answers as data contracts, each field bound to its JSON
 * member by the DataMember name so a data-contract serializer can fill it. GraphList<T> wraps a
 * connection's data array of any of these types, GraphPhoto nests its owner as a GraphUser, and
 * GraphError reaches an error answer's message through GraphErrorInfo.
 */
#region Residing Namespaces

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace ZensaZa.Facebook
{
    // The Graph API answers FacebookImport reads, with the JSON names Graph gives them.

    [DataContract]
    internal class GraphToken
    {
        [DataMember(Name = "access_token")] internal string AccessToken;
    }

    [DataContract]
    internal class GraphUser
    {
        [DataMember(Name = "id")] internal string Id;
        [DataMember(Name = "name")] internal string Name;
    }

    [DataContract]
    internal class GraphAlbum
    {
        [DataMember(Name = "id")] internal string Id;
        [DataMember(Name = "name")] internal string Name;
        /// <summary>
        /// Number of photos in the album as Graph reports it; stays 0 when the member is absent
        /// from the answer.
        /// </summary>
        [DataMember(Name = "count")] internal int Count;
    }

    [DataContract]
    internal class GraphPhoto
    {
        [DataMember(Name = "id")] internal string Id;
        [DataMember(Name = "name")] internal string Name;
        /// <summary>The thumbnail's address.</summary>
        [DataMember(Name = "picture")] internal string Picture;
        /// <summary>The full image's address.</summary>
        [DataMember(Name = "source")] internal string Source;
        [DataMember(Name = "from")] internal GraphUser From;
        /// <summary>UTC, as "2010-05-21T18:04:22+0000".</summary>
        [DataMember(Name = "created_time")] internal string CreatedTime;
    }

    /// <summary>A connection list (/me/friends, /{user}/albums, /{album}/photos).</summary>
    [DataContract]
    internal class GraphList<T>
    {
        [DataMember(Name = "data")] internal List<T> Data;
    }

    [DataContract]
    internal class GraphError
    {
        /// <summary>
        /// Null when the answer carries no error member.
        /// </summary>
        [DataMember(Name = "error")] internal GraphErrorInfo Error;
    }

    [DataContract]
    internal class GraphErrorInfo
    {
        [DataMember(Name = "message")] internal string Message;
    }
}
