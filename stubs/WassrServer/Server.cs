// A stand-in for the closed Wassr service API: a small HTTP server that answers the client's
// JSON calls from in-memory state, seeded from a data file at start-up.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace WassrServer
{
    public class Server
    {
        private class User
        {
            public string Login, Nick, Password;
            public bool Protected;
            public List<string> Follows = new List<string>();
        }

        // A status, or a channel message (Channel set, Text is its body).
        private class Post
        {
            public string Rid, User, Text, ReplyRid, Channel;
            public long Epoch;
            public bool Photo;
            public List<string> Favorites = new List<string>();
        }

        private class Channel
        {
            public string NameEn, Title;
            public List<string> Members = new List<string>();
        }

        private class Todo
        {
            public string Rid, User, Body, State;
        }

        // Ends a request with an HTTP error code.
        private class ApiError : Exception
        {
            public int Code;
            public ApiError(int code, string message) : base(message) { Code = code; }
        }

        private const int kTodoPageSize = 5;

        private readonly object lock_ = new object();
        private readonly string base_;
        private readonly HttpListener listener_ = new HttpListener();
        private readonly JavaScriptSerializer json_ = new JavaScriptSerializer();
        private readonly byte[] png_;
        private Thread thread_;
        private volatile bool running_;

        private readonly Dictionary<string, User> users_ = new Dictionary<string, User>();
        private readonly List<Post> statuses_ = new List<Post>();
        private readonly List<Channel> channels_ = new List<Channel>();
        private readonly List<Post> messages_ = new List<Post>();
        private readonly List<Todo> todos_ = new List<Todo>();
        private int nextRid_ = 1;

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: WassrServer.exe PORT DATAFILE");
                return;
            }
            Server server = new Server(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Listening on " + server.base_);
            Thread.Sleep(Timeout.Infinite);
        }

        public Server(int port, string dataPath)
        {
            base_ = "http://127.0.0.1:" + port + "/";
            listener_.Prefixes.Add(base_);
            png_ = makePng();
            load(dataPath);
        }

        public void Start()
        {
            running_ = true;
            listener_.Start();
            thread_ = new Thread(loop) { IsBackground = true };
            thread_.Start();
        }

        public void Stop()
        {
            running_ = false;
            listener_.Close();
            thread_.Join(2000);
        }

        private void loop()
        {
            while (running_)
            {
                try
                {
                    handle(listener_.GetContext());
                }
                catch (Exception e)
                {
                    if (running_)
                        Console.Error.WriteLine(e);
                }
            }
        }

        // Reads the seed data; epochs are counted back from now.
        private void load(string path)
        {
            var data = (Dictionary<string, object>)json_.DeserializeObject(File.ReadAllText(path, Encoding.UTF8));
            long now = nowEpoch();
            foreach (Dictionary<string, object> u in items(data, "users"))
            {
                User user = new User { Login = (string)u["login_id"], Nick = (string)u["nick"], Password = (string)u["password"], Protected = (bool)u["protected"] };
                user.Follows.AddRange(strings(u, "follows"));
                users_[user.Login] = user;
            }
            foreach (Dictionary<string, object> c in items(data, "channels"))
            {
                Channel channel = new Channel { NameEn = (string)c["name_en"], Title = (string)c["title"] };
                channel.Members.AddRange(strings(c, "members"));
                channels_.Add(channel);
            }
            foreach (Dictionary<string, object> s in items(data, "statuses"))
            {
                Post status = new Post { Rid = seedRid(s), User = (string)s["user"], Text = emoji((string)s["text"]), Epoch = now - 60 * (int)s["minutes_ago"], Photo = (bool)s["photo"], ReplyRid = (string)s["reply_to"] };
                status.Favorites.AddRange(strings(s, "favorites"));
                statuses_.Add(status);
            }
            foreach (Dictionary<string, object> m in items(data, "channel_messages"))
            {
                Post message = new Post { Rid = seedRid(m), Channel = (string)m["channel"], User = (string)m["user"], Text = emoji((string)m["body"]), Epoch = now - 60 * (int)m["minutes_ago"] };
                message.Favorites.AddRange(strings(m, "favorites"));
                messages_.Add(message);
            }
            foreach (Dictionary<string, object> t in items(data, "todos"))
                todos_.Add(new Todo { Rid = seedRid(t), User = (string)t["user"], Body = (string)t["body"], State = (string)t["status"] });
        }

        private static IEnumerable<object> items(Dictionary<string, object> data, string key)
        {
            object value;
            return data.TryGetValue(key, out value) && value != null ? (object[])value : new object[0];
        }

        private static IEnumerable<string> strings(Dictionary<string, object> data, string key)
        {
            return items(data, key).Cast<string>();
        }

        // Keeps the rid counter past every seeded rid.
        private string seedRid(Dictionary<string, object> item)
        {
            string rid = (string)item["rid"];
            nextRid_ = Math.Max(nextRid_, int.Parse(rid) + 1);
            return rid;
        }

        private static long nowEpoch()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        private static byte[] makePng()
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.LightGray);
                }
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        // {emoji:XXXX} becomes the character U+XXXX.
        private static string emoji(string text)
        {
            return Regex.Replace(text, @"\{emoji:([0-9A-Fa-f]{4})\}", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        private void handle(HttpListenerContext ctx)
        {
            HttpListenerResponse res = ctx.Response;
            string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
            // Any img/ path answers the same 16 px grey PNG in this stub, unlike the real service,
            // which serves the pictogram, icon or photo asked for.
            if (path.StartsWith("img/"))
            {
                write(res, 200, "image/png", png_);
                return;
            }
            object result;
            int code = 200;
            try
            {
                string me = authenticate(ctx.Request);
                if (me == null)
                {
                    res.AddHeader("WWW-Authenticate", "Basic realm=\"Wassr\"");
                    throw new ApiError(401, "authentication required");
                }
                NameValueCollection query = HttpUtility.ParseQueryString(ctx.Request.Url.Query.TrimStart('?'), Encoding.UTF8);
                string body;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
                lock (lock_)
                {
                    result = route(me, path, query, form);
                }
            }
            catch (ApiError e)
            {
                code = e.Code;
                result = new Dictionary<string, object> { { "error", e.Message } };
            }
            write(res, code, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json_.Serialize(result)));
        }

        private static void write(HttpListenerResponse res, int code, string type, byte[] data)
        {
            res.StatusCode = code;
            res.ContentType = type;
            res.ContentLength64 = data.Length;
            res.OutputStream.Write(data, 0, data.Length);
            res.Close();
        }

        // The login id of a valid Basic authorization, or null.
        private string authenticate(HttpListenerRequest req)
        {
            string header = req.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return null;
            string pair;
            try
            {
                pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return null;
            }
            int colon = pair.IndexOf(':');
            if (colon < 0)
                return null;
            User user;
            lock (lock_)
            {
                if (!users_.TryGetValue(pair.Substring(0, colon), out user) || user.Password != pair.Substring(colon + 1))
                    return null;
            }
            return user.Login;
        }

        private object route(string me, string path, NameValueCollection query, NameValueCollection form)
        {
            string id;
            switch (path)
            {
                case "statuses/public_timeline.json":
                    return timeline(s => true);
                case "statuses/friends_timeline.json":
                    return timeline(s => s.User == me || users_[me].Follows.Contains(s.User));
                case "statuses/replies.json":
                    return timeline(s => s.ReplyRid != null && findStatus(s.ReplyRid).User == me);
                case "statuses/user_timeline.json":
                    id = findUser(required(query, "id")).Login;
                    return timeline(s => s.User == id);
                case "statuses/update.json":
                    {
                        Post status = new Post { User = me, Text = emoji(required(form, "status")), Epoch = nowEpoch() };
                        if (!string.IsNullOrEmpty(form["reply_status_rid"]))
                            status.ReplyRid = findStatus(form["reply_status_rid"]).Rid;
                        status.Rid = newRid();
                        statuses_.Add(status);
                        return statusJson(status);
                    }
                case "statuses/friends.json":
                    return users_[me].Follows.Select(f => userJson(users_[f], true)).ToList();
                case "statuses/followers.json":
                    return users_.Values.Where(u => u.Follows.Contains(me)).Select(u => userJson(u, true)).ToList();
                case "channel_user/user_list.json":
                    return new Dictionary<string, object>
                    {
                        { "channels", channels_.Where(c => c.Members.Contains(me)).Select(c => new Dictionary<string, object>
                            { { "title", c.Title }, { "name_en", c.NameEn }, { "image_url", base_ + "img/channel/" + c.NameEn + ".png" } }).ToList() }
                    };
                case "channel_message/list.json":
                    id = findChannel(required(query, "name_en")).NameEn;
                    return messages_.Where(m => m.Channel == id).OrderByDescending(m => m.Epoch).ThenByDescending(m => int.Parse(m.Rid)).Select(messageJson).ToList();
                case "channel_message/update.json":
                    {
                        Post message = new Post { Channel = findChannel(required(form, "name_en")).NameEn, User = me, Text = emoji(required(form, "body")), Epoch = nowEpoch() };
                        message.Rid = newRid();
                        messages_.Add(message);
                        return messageJson(message);
                    }
                case "channel_favorite/toggle.json":
                    {
                        id = required(form, "channel_message_rid");
                        Post message = found(messages_.Find(m => m.Rid == id), "channel message");
                        if (!message.Favorites.Remove(me))
                            message.Favorites.Add(me);
                        return messageJson(message);
                    }
                case "todo/list.json":
                    {
                        int page;
                        if (!int.TryParse(query["page"], out page) || page < 1)
                            page = 1;
                        return todos_.Where(t => t.User == me).Skip((page - 1) * kTodoPageSize).Take(kTodoPageSize).Select(todoJson).ToList();
                    }
                case "todo/add.json":
                    {
                        Todo todo = new Todo { User = me, Body = required(form, "body"), State = "new" };
                        todo.Rid = newRid();
                        todos_.Add(todo);
                        return todoJson(todo);
                    }
                case "todo/start.json":
                    return setTodo(me, form, "start");
                case "todo/stop.json":
                    return setTodo(me, form, "stop");
                case "todo/done.json":
                    return setTodo(me, form, "done");
                case "todo/delete.json":
                    {
                        Todo todo = findTodo(me, form);
                        todos_.Remove(todo);
                        return todoJson(todo);
                    }
            }
            if (tail(path, "favorites/create/", out id) || tail(path, "favorites/destroy/", out id))
            {
                Post status = findStatus(id);
                status.Favorites.Remove(me);
                if (path.StartsWith("favorites/create/"))
                    status.Favorites.Add(me);
                return statusJson(status);
            }
            if (tail(path, "friendships/create/", out id) || tail(path, "friendships/destroy/", out id))
            {
                User user = findUser(id);
                users_[me].Follows.Remove(user.Login);
                if (path.StartsWith("friendships/create/"))
                    users_[me].Follows.Add(user.Login);
                return userJson(user, true);
            }
            throw new ApiError(404, "not found");
        }

        // The ID in PREFIX + ID + ".json".
        private static bool tail(string path, string prefix, out string id)
        {
            id = null;
            if (!path.StartsWith(prefix) || !path.EndsWith(".json"))
                return false;
            id = Uri.UnescapeDataString(path.Substring(prefix.Length, path.Length - prefix.Length - 5));
            return id.Length > 0;
        }

        private static string required(NameValueCollection values, string name)
        {
            string value = values[name];
            if (value == null)
                throw new ApiError(400, "missing " + name);
            return value;
        }

        private string newRid()
        {
            return (nextRid_++).ToString();
        }

        private User findUser(string login)
        {
            User user;
            return found(users_.TryGetValue(login, out user) ? user : null, "user");
        }

        private Post findStatus(string rid)
        {
            return found(statuses_.Find(s => s.Rid == rid), "status");
        }

        private Channel findChannel(string name)
        {
            return found(channels_.Find(c => c.NameEn == name), "channel");
        }

        private Todo findTodo(string me, NameValueCollection form)
        {
            string rid = required(form, "todo_rid");
            return found(todos_.Find(t => t.Rid == rid && t.User == me), "todo");
        }

        // The item, or a 404 when there is none.
        private static T found<T>(T item, string what) where T : class
        {
            if (item == null)
                throw new ApiError(404, "no such " + what);
            return item;
        }

        private object setTodo(string me, NameValueCollection form, string state)
        {
            Todo todo = findTodo(me, form);
            todo.State = state;
            return todoJson(todo);
        }

        private List<Dictionary<string, object>> timeline(Func<Post, bool> filter)
        {
            return statuses_.Where(filter).OrderByDescending(s => s.Epoch).ThenByDescending(s => int.Parse(s.Rid)).Select(statusJson).ToList();
        }

        // The user object; withLogin adds login_id (lists), statuses and messages leave it out.
        private Dictionary<string, object> userJson(User user, bool withLogin)
        {
            Dictionary<string, object> json = new Dictionary<string, object>();
            if (withLogin)
                json["login_id"] = user.Login;
            json["screen_name"] = user.Nick;
            json["protected"] = user.Protected;
            json["profile_image_url"] = base_ + "img/user/" + user.Login + ".png";
            return json;
        }

        private Dictionary<string, object> statusJson(Post s)
        {
            Post reply = s.ReplyRid == null ? null : findStatus(s.ReplyRid);
            return new Dictionary<string, object>
            {
                { "rid", s.Rid },
                { "user_login_id", s.User },
                { "text", s.Text },
                { "epoch", s.Epoch },
                { "photo_url", s.Photo ? base_ + "img/photo/" + s.Rid + ".png" : null },
                { "photo_thumbnail_url", s.Photo ? base_ + "img/thumb/" + s.Rid + ".png" : null },
                { "reply_user_login_id", reply == null ? null : reply.User },
                { "reply_user_nick", reply == null ? null : users_[reply.User].Nick },
                { "reply_message", reply == null ? null : reply.Text },
                { "reply_status_url", reply == null ? null : base_ + "status/" + reply.User + "/" + reply.Rid },
                { "favorites", s.Favorites.ToList() },
                { "user", userJson(users_[s.User], false) },
            };
        }

        private Dictionary<string, object> messageJson(Post m)
        {
            return new Dictionary<string, object>
            {
                { "rid", m.Rid },
                { "body", m.Text },
                { "epoch", m.Epoch },
                { "user_login_id", m.User },
                { "user", userJson(users_[m.User], false) },
                { "favorites", m.Favorites.ToList() },
            };
        }

        private static Dictionary<string, object> todoJson(Todo t)
        {
            return new Dictionary<string, object> { { "todo_rid", t.Rid }, { "body", t.Body }, { "status", t.State } };
        }
    }
}
