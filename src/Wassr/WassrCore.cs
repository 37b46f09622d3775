/*
 * Wraps the service's JSON API. Each read builds a path and passes it to request, which does a
 * GET; each action builds form fields and goes through post, which does a POST. request adds the
 * Basic credentials to every call and turns the answer into Json.NET objects. Reads cast that
 * result to an array or an object, so an answer of the wrong shape also ends as null. Images are
 * fetched separately with a plain WebClient.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Wassr
{
    /// <summary>
    /// Speaks the service's JSON API over HTTP as the signed-in user (Basic authentication).
    /// Reads answer null when the request or its JSON fails; actions answer whether the service
    /// took them.
    /// </summary>
    public class WassrCore
    {
        // The API address; the environment variable WASSR_API_URL points it elsewhere.
        private const string kDefaultApiUrl = "http://api.wassr.jp/";

        /// <summary>
        /// Always ends with a slash, since paths are appended without one.
        /// </summary>
        private string api_url_;

        private string user_id_;

        private string password_;

        public WassrCore(string userId, string password)
        {
            user_id_ = userId;
            password_ = password;
            // An empty or unset variable falls back to the default, and a value without a trailing
            // slash gets one, so paths join correctly.
            api_url_ = Environment.GetEnvironmentVariable("WASSR_API_URL");
            if (string.IsNullOrEmpty(api_url_))
                api_url_ = kDefaultApiUrl;
            if (!api_url_.EndsWith("/"))
                api_url_ += "/";
        }

        /// <summary>
        /// The program's own name: the title bar, and the source sent with each post.
        /// </summary>
        public static string getApiSourceName()
        {
            return "Velbelix";
        }

        public string createPictUrl(char code)
        {
            // The code's value as four uppercase hex digits: a char of value 0x41 gives 0041.gif,
            // and 0xE63E gives E63E.gif.
            return api_url_ + "img/pictogram/" + ((int)code).ToString("X4") + ".gif";
        }

        public Image downloadPict(char code)
        {
            return downloadImage(createPictUrl(code));
        }

        /// <summary>
        /// Fetches an image without credentials; null when it can't be had.
        /// </summary>
        public Image downloadImage(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The MemoryStream is not disposed, because an Image read from a stream needs
                    // the stream for its lifetime. Data that is not an image raises
                    // ArgumentException and gives null.
                    return Image.FromStream(new MemoryStream(client.DownloadData(url)));
                }
            }
            catch (WebException) { return null; }
            catch (ArgumentException) { return null; }
        }

        public JavaScriptArray updatePublicTimeline()
        {
            return request("statuses/public_timeline.json") as JavaScriptArray;
        }

        public JavaScriptArray updateMyFriendTimeLine()
        {
            return request("statuses/friends_timeline.json") as JavaScriptArray;
        }

        public JavaScriptArray updateReplies()
        {
            return request("statuses/replies.json") as JavaScriptArray;
        }

        public JavaScriptArray updateUserTimeLine(string userId)
        {
            // Ids are escaped, so a space or ampersand can't break the query string.
            return request("statuses/user_timeline.json?id=" + Uri.EscapeDataString(userId)) as JavaScriptArray;
        }

        public JavaScriptArray updateFriendList()
        {
            return request("statuses/friends.json") as JavaScriptArray;
        }

        public JavaScriptArray updateFollowersList()
        {
            return request("statuses/followers.json") as JavaScriptArray;
        }

        public JavaScriptObject updateMyChannelList()
        {
            // The channel list comes back as a JSON object rather than an array.
            return request("channel_user/user_list.json") as JavaScriptObject;
        }

        public JavaScriptArray updateChannelTimeLine(string channelId)
        {
            return request("channel_message/list.json?name_en=" + Uri.EscapeDataString(channelId)) as JavaScriptArray;
        }

        /// <summary>
        /// Reads page after page until one comes back empty.
        /// </summary>
        public JavaScriptArray updateTodoListAllPage()
        {
            JavaScriptArray all = new JavaScriptArray();
            // No page limit: the loop ends only on an empty page or a failed one.
            for (int page = 1; ; page++)
            {
                JavaScriptArray list = request("todo/list.json?page=" + page) as JavaScriptArray;
                // One failed page discards the pages already read.
                if (list == null)
                    return null;
                if (list.Count == 0)
                    return all;
                // Example: pages 1 and 2 holding 20 and 5 items, with page 3 empty, give one array
                // of 25.
                all.AddRange(list);
            }
        }

        public bool updateStatus(string msg, string rid)
        {
            // An empty or null rid posts a plain message; any other value posts it as a reply to
            // that message.
            if (string.IsNullOrEmpty(rid))
                return post("statuses/update.json", "status", msg, "source", getApiSourceName());
            return post("statuses/update.json", "status", msg, "reply_status_rid", rid, "source", getApiSourceName());
        }

        public bool updateChannelMessage(string msg, string channelId)
        {
            return post("channel_message/update.json", "name_en", channelId, "body", msg);
        }

        public bool addTodo(string msg)
        {
            return post("todo/add.json", "body", msg);
        }

        public bool createFavorite(string rid)
        {
            return post("favorites/create/" + Uri.EscapeDataString(rid) + ".json");
        }

        public bool deleteFavorite(string rid)
        {
            return post("favorites/destroy/" + Uri.EscapeDataString(rid) + ".json");
        }

        public bool createFavoriteChannel(string rid)
        {
            return post("channel_favorite/toggle.json", "channel_message_rid", rid);
        }

        public bool createFriendship(string userId)
        {
            return post("friendships/create/" + Uri.EscapeDataString(userId) + ".json");
        }

        public bool deleteFriendship(string userId)
        {
            return post("friendships/destroy/" + Uri.EscapeDataString(userId) + ".json");
        }

        public bool startTodo(string todoRid)
        {
            return post("todo/start.json", "todo_rid", todoRid);
        }

        public bool stopTodo(string todoRid)
        {
            return post("todo/stop.json", "todo_rid", todoRid);
        }

        public bool doneTodo(string todoRid)
        {
            return post("todo/done.json", "todo_rid", todoRid);
        }

        public bool deleteTodo(string todoRid)
        {
            return post("todo/delete.json", "todo_rid", todoRid);
        }

        private bool post(string path, params string[] form)
        {
            StringBuilder body = new StringBuilder();
            // Fields come in name, value pairs; a trailing name without a value is dropped, and a
            // null value is sent as empty.
            for (int i = 0; i + 1 < form.Length; i += 2)
            {
                if (body.Length > 0)
                    body.Append('&');
                // Example: "status" and "hi there" give status=hi%20there, joined to the next pair
                // with an ampersand.
                body.Append(form[i]).Append('=').Append(Uri.EscapeDataString(form[i + 1] ?? ""));
            }
            // Success means only that the answer parsed to some non-null JSON.
            return request(path, body.ToString()) != null;
        }

        /// <summary>
        /// GET when body is null, else a form POST; the answer's JSON, or null.
        /// </summary>
        private object request(string path, string body = null)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(api_url_ + path);
                // Set by hand so the credentials go with the first request instead of after an
                // authentication challenge.
                req.Headers[HttpRequestHeader.Authorization] = "Basic " +
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(user_id_ + ":" + password_));
                // The body is written before GetResponse, which sends the request and waits for
                // the answer.
                if (body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    req.Method = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    using (Stream stream = req.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                // GetResponse throws WebException on an error status, and the catch below turns
                // that into null.
                using (WebResponse res = req.GetResponse())
                using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    // The whole answer is read as UTF-8 and parsed in one go.
                    return JavaScriptConvert.DeserializeObject(reader.ReadToEnd());
                }
            }
            catch (WebException) { return null; }
            catch (ArgumentException) { return null; }
        }
    }
}
