// Stands in for the Facebook Graph API (graph.facebook.com and its photo servers) as the
// Facebook import add-in (ZensaZa.Facebook) uses it: an access token for an application key and code
// (/oauth/access_token), /me, /{user}/friends, /{user}/albums with photo counts and
// /{album}/photos with "picture" (thumbnail) and "source" (full image) addresses, "from" and
// "created_time". Every call but the token and the images needs a token it has issued.
// Its data is a folder of JPEGs (--photos): each sub-folder is a user named as the folder,
// its sub-folders that user's albums; the first user folder (sorted) is "me", the others are
// the friends. Thumbnails it scales itself. Listens on http://127.0.0.1:8733/ (--graph-port).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace ZensaZa.Stubs
{
    internal static class GraphApi
    {
        private const int ThumbnailSize = 130;

        private static HttpListener listener;
        private static string photosFolder;
        private static readonly HashSet<string> tokens = new HashSet<string>();

        internal static void Start(string[] args)
        {
            photosFolder = Program.Arg(args, "--photos", "photos");
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Program.Arg(args, "--graph-port", "8733") + "/");
            listener.Start();
            HttpListener serving = listener;
            new Thread(() => Serve(serving)) { IsBackground = true }.Start();
        }

        internal static void Stop()
        {
            listener.Close();
        }

        private static void Serve(HttpListener serving)
        {
            while (serving.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = serving.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        #region Data
        /// <summary>A user, album or photo; Id is its Graph id.</summary>
        private class Node
        {
            internal string Id;
            internal string Name;
            internal string Path;
            internal Node Owner;
            internal List<Node> Children = new List<Node>();
        }

        /// <summary>Reads the folder into users, albums and photos, with ids from their places in it.</summary>
        private static List<Node> ReadUsers(Dictionary<string, Node> byId)
        {
            List<Node> users = new List<Node>();
            string[] userFolders = Directory.GetDirectories(photosFolder);
            Array.Sort(userFolders, StringComparer.Ordinal);
            for (int u = 0; u < userFolders.Length; u++)
            {
                Node user = Add(byId, (100001 + u).ToString(), userFolders[u], null);
                users.Add(user);
                string[] albumFolders = Directory.GetDirectories(userFolders[u]);
                Array.Sort(albumFolders, StringComparer.Ordinal);
                for (int a = 0; a < albumFolders.Length; a++)
                {
                    Node album = Add(byId, user.Id + (a + 1).ToString("D3"), albumFolders[a], user);
                    string[] files = Directory.GetFiles(albumFolders[a])
                        .Where(f => f.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase))
                        .OrderBy(f => f, StringComparer.Ordinal).ToArray();
                    for (int p = 0; p < files.Length; p++)
                    {
                        Add(byId, album.Id + (p + 1).ToString("D4"), files[p], album);
                    }
                }
            }
            return users;
        }

        private static Node Add(Dictionary<string, Node> byId, string id, string path, Node owner)
        {
            Node node = new Node { Id = id, Name = Path.GetFileNameWithoutExtension(path), Path = path, Owner = owner };
            byId.Add(id, node);
            if (owner != null) owner.Children.Add(node);
            return node;
        }
        #endregion

        #region Answers
        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string[] parts = request.Url.AbsolutePath.Trim('/').Split('/');
            string baseAddress = request.Url.GetLeftPart(UriPartial.Authority) + "/";
            try
            {
                Dictionary<string, Node> byId = new Dictionary<string, Node>();
                List<Node> users = ReadUsers(byId);

                // The photo servers: /photos/{id}_s.jpg (thumbnail) and /photos/{id}_n.jpg.
                if (parts.Length == 2 && parts[0] == "photos")
                {
                    string name = Path.GetFileNameWithoutExtension(parts[1]);
                    Node photo;
                    if (name.Length > 2 && byId.TryGetValue(name.Substring(0, name.Length - 2), out photo) && photo.Owner != null && photo.Owner.Owner != null)
                    {
                        Send(context, 200, "image/jpeg", name.EndsWith("_s") ? Program.ScaledJpeg(photo.Path, ThumbnailSize) : File.ReadAllBytes(photo.Path));
                        return;
                    }
                    SendError(context, 404, "GraphMethodException", 100, "Unsupported get request.");
                    return;
                }

                if (parts.Length == 2 && parts[0] == "oauth" && parts[1] == "access_token")
                {
                    // Any non-empty client_id and client_secret get a fresh token here without
                    // being checked. Graph's token endpoint rejects keys and secrets it does not
                    // know and also needs grant_type, or a code and redirect_uri.
                    string key = request.QueryString["client_id"], code = request.QueryString["client_secret"];
                    if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(code))
                    {
                        SendError(context, 400, "OAuthException", 1, "Missing client_id or client_secret parameter.");
                        return;
                    }
                    string token = key + "|" + Guid.NewGuid().ToString("N");
                    lock (tokens) tokens.Add(token);
                    SendJson(context, new Dictionary<string, object> { { "access_token", token }, { "token_type", "bearer" } });
                    return;
                }

                string accessToken = request.QueryString["access_token"];
                bool valid;
                lock (tokens) valid = accessToken != null && tokens.Contains(accessToken);
                if (!valid)
                {
                    SendError(context, 400, "OAuthException", 190, accessToken == null ? "An active access token must be used to query information about the current user." : "Invalid OAuth access token.");
                    return;
                }

                Node node = null;
                // "me" is always the first user folder, whichever token was sent, whereas Graph
                // resolves me to the user the token belongs to.
                if (parts[0] == "me" && users.Count > 0) node = users[0];
                else if (parts[0].Length > 0) byId.TryGetValue(parts[0], out node);
                string edge = parts.Length == 2 ? parts[1] : null;
                int level = node == null ? -1 : (node.Owner == null ? 0 : (node.Owner.Owner == null ? 1 : 2));

                object answer = null;
                // The fields parameter is ignored and each node gives its fixed set of fields.
                // "friends" lists every other user folder, while Graph lists only friends who also
                // use the app.
                if (node != null && parts.Length == 1)
                    answer = level == 0 ? UserJson(node) : level == 1 ? AlbumJson(node) : PhotoJson(node, baseAddress);
                else if (level == 0 && edge == "friends")
                    answer = List(users.Where(u => u != node).Select(UserJson));
                else if (level == 0 && edge == "albums")
                    answer = List(node.Children.Select(AlbumJson));
                else if (level == 1 && edge == "photos")
                    answer = List(node.Children.Select(p => PhotoJson(p, baseAddress)));

                if (answer == null)
                    SendError(context, 404, "GraphMethodException", 100, "Unsupported get request.");
                else
                    SendJson(context, answer);
            }
            catch (Exception ex)
            {
                SendError(context, 500, "GraphMethodException", 2, ex.Message);
            }
        }

        private static Dictionary<string, object> UserJson(Node user)
        {
            return new Dictionary<string, object> { { "id", user.Id }, { "name", user.Name } };
        }

        private static Dictionary<string, object> AlbumJson(Node album)
        {
            return new Dictionary<string, object>
            {
                { "id", album.Id }, { "name", album.Name }, { "from", UserJson(album.Owner) },
                { "count", album.Children.Count }, { "created_time", GraphTime(Directory.GetLastWriteTimeUtc(album.Path)) }
            };
        }

        private static Dictionary<string, object> PhotoJson(Node photo, string baseAddress)
        {
            return new Dictionary<string, object>
            {
                { "id", photo.Id }, { "name", photo.Name }, { "from", UserJson(photo.Owner.Owner) },
                { "picture", baseAddress + "photos/" + photo.Id + "_s.jpg" },
                { "source", baseAddress + "photos/" + photo.Id + "_n.jpg" },
                { "created_time", GraphTime(File.GetLastWriteTimeUtc(photo.Path)) }
            };
        }

        /// <summary>
        /// Edges come back whole in one data array with no paging object and no limit, unlike
        /// Graph, which splits long edges into pages with cursors.
        /// </summary>
        private static Dictionary<string, object> List(IEnumerable<Dictionary<string, object>> items)
        {
            return new Dictionary<string, object> { { "data", items.ToList() } };
        }

        private static string GraphTime(DateTime utc)
        {
            return utc.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "+0000";
        }

        private static void SendError(HttpListenerContext context, int status, string type, int code, string message)
        {
            context.Response.StatusCode = status;
            SendJson(context, new Dictionary<string, object>
            {
                { "error", new Dictionary<string, object> { { "message", message }, { "type", type }, { "code", code } } }
            });
        }

        private static void SendJson(HttpListenerContext context, object answer)
        {
            Send(context, context.Response.StatusCode, "application/json; charset=utf-8",
                Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(answer)));
        }

        private static void Send(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
        #endregion
    }
}
