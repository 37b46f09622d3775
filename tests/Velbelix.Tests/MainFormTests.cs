/*
 * Drives the real MainForm signed in as alice and checks each job by reading the tab captions,
 * formed as name plus row count, and the Tag objects behind the list rows. Private fields and
 * handlers are reached by reflection through StandIn's get and call. Each test builds its own
 * StandIn server and writes setting.xml itself. start() must run before any helper that reads
 * form_. The helpers select a row, raise the handler the user's gesture would raise, then click
 * the named menu item or post text. Effects on the server are confirmed through separate WassrCore
 * sessions from StandIn.core.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Velbelix.UI;
using Wassr;
using Xunit;
using static Velbelix.Tests.StandIn;

namespace Velbelix.Tests
{
    /// <summary>
    /// The jobs as the main window joins them, signed in as alice against the service stand-in.
    /// Public timeline of the seed, newest first: 5 carol (protected), 4 bob replying to 3,
    /// 3 alice with a pictogram, 2 bob with a photo, 1 carol.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a freshly started server
        /// loaded with the same seed data.
        /// </summary>
        private StandIn standin_ = new StandIn();

        /// <summary>
        /// Stays null until start() or the first-start test creates the window, which is why
        /// Dispose checks it.
        /// </summary>
        private MainForm form_;

        // The path MainForm_Load builds for setting.xml.
        private static string settingPath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "setting.xml";
        }

        public MainFormTests()
        {
            // Deletes any settings file a previous run left behind, so that only the test decides
            // whether the login prompt appears; File.Delete does not throw when the file is
            // absent.
            File.Delete(settingPath());
        }

        private void start()
        {
            // The account is written before the form exists so its load finds it. The password
            // follows StandIn.core's user-plus-"pass" rule, which the server's seed expects.
            new Utility.SettingXMLManager { UserId = "alice", UserPassword = "alicepass" }.write(settingPath());
            form_ = new MainForm();
            // Showing raises Load, which fills every tab before the assertions run.
            form_.Show();
        }

        public void Dispose()
        {
            if (form_ != null)
                form_.Dispose();
            File.Delete(settingPath());
            standin_.Dispose();
        }

        private string tab(string page)
        {
            // page is the name of the TabPage field, not its caption; the caption carries the row
            // count, for example "Public(5)".
            return get<TabPage>(form_, page).Text;
        }

        private ListView list(string name)
        {
            return get<ListView>(form_, name);
        }

        private T tag<T>(string name, int row)
        {
            // A wrong T throws InvalidCastException here rather than failing an assertion.
            return (T)list(name).Items[row].Tag;
        }

        // Brings the list's tab to the front, as a user would before using it.
        private ListView show(string name)
        {
            ListView lv = list(name);
            // Relies on each list sitting directly on its tab page, so its Parent is that TabPage.
            get<TabControl>(form_, "TabMain").SelectedTab = (TabPage)lv.Parent;
            return lv;
        }

        // Right-clicks a row, then clicks an item of the menu that opens.
        private void menu(string name, int row, string item)
        {
            ListView lv = show(name);
            lv.Items[row].Selected = true;
            // The click point is fixed at (1,1) whatever the row, so only the selection made above
            // identifies the row.
            call(form_, "listMouseClick", lv, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            // Menu item fields are looked up by their designer names as they stand, including the
            // half-width katakana ones.
            get<ToolStripMenuItem>(form_, item).PerformClick();
        }

        private void post(string text)
        {
            get<TextBox>(form_, "textMessage").Text = text;
            call(form_, "sendMessage");
        }

        private MouseEventArgs at(string name, int row, int column)
        {
            Rectangle r = list(name).Items[row].SubItems[column].Bounds;
            // Two clicks at 3 pixels inside the cell's left edge and at its vertical centre; for
            // bounds (100,40,80,16) the point is (103,48).
            return new MouseEventArgs(MouseButtons.Left, 2, r.X + 3, r.Y + r.Height / 2, 0);
        }

        private string msgType()
        {
            return get<Button>(form_, "btnMsgType").Text;
        }

        private static JavaScriptObject find(JavaScriptArray items, string rid)
        {
            // Matches on the "rid" string; an absent rid gives null, and the callers' indexing
            // then throws.
            return (JavaScriptObject)items.Find(o => (string)((JavaScriptObject)o)["rid"] == rid);
        }

        [Fact]
        public void First_start_asks_for_the_login_and_writes_the_settings()
        {
            // The timer starts before the form so that it ticks while the login dialog opened
            // during loading is on screen. The dialog is filled and accepted from inside this
            // handler, because Show returns only after it closes.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is LoginForm))
                        continue;
                    // The timer stops first so the dialog is filled only once.
                    timer.Stop();
                    TextBox[] boxes = { null, null };
                    int n = 0;
                    // Only direct children are scanned. The first text box found takes the user id
                    // and the second the password; a third box would overrun the two-slot array.
                    foreach (Control c in f.Controls)
                        if (c is TextBox) boxes[n++] = (TextBox)c;
                    boxes[0].Text = "alice";
                    boxes[1].Text = "alicepass";
                    ((Button)f.AcceptButton).PerformClick();
                    break;
                }
            };
            timer.Start();
            form_ = new MainForm();
            form_.Show();

            Utility.SettingXMLManager xml = new Utility.SettingXMLManager();
            Assert.True(xml.read(settingPath()));
            Assert.Equal("alice", xml.UserId);
            Assert.Equal("alicepass", xml.UserPassword);
            // Five public rows show that the typed account was used to sign in as well as saved.
            Assert.Equal("Public(5)", tab("Public"));
        }

        [Fact]
        public void Start_reads_the_settings_and_fills_every_tab()
        {
            start();
            Assert.Equal(WassrCore.getApiSourceName(), form_.Text);
            Assert.Equal("Public(5)", tab("Public"));
            Assert.Equal("Friend(3)", tab("Friend"));
            Assert.Equal("Replies(1)", tab("Replies"));
            Assert.Equal("Friends(1)", tab("FriendList"));
            Assert.Equal("Followers(2)", tab("FollowersList"));
            Assert.Equal("Channels(1)", tab("ChannelsList"));
            Assert.Equal("TODO(2)", tab("TODO"));

            // Rows follow the seed order 5, 4, 3, 2, 1, so row 1 is bob's message 4. Its reply_
            // fields carry alice's answered message 3.
            MessageListTag reply = tag<MessageListTag>("listPublic", 1);
            Assert.Equal("bob", reply.id_);
            Assert.Equal("4", reply.rid_);
            Assert.Equal("alice", reply.reply_user_id_);
            Assert.Equal("Alice", reply.reply_user_);
            Assert.Equal("Hello Wassr \uE63E", reply.reply_msg_);
            // Row 0 is carol's protected message 5, and row 3 below is bob's message 2 with a
            // photo.
            Assert.True(tag<MessageListTag>("listPublic", 0).protect_);
            Assert.NotNull(tag<MessageListTag>("listPublic", 3).photo_url_);
            // The second column holds the message's age as text rather than a clock time.
            Assert.Equal("10分前", list("listPublic").Items[0].SubItems[1].Text);
            // Message text is split for drawing into string pieces and pictogram bitmaps; alice's
            // message 3 gives the text before the pictogram and then its Bitmap.
            Assert.Equal(new object[] { "Hello Wassr " }, tag<MessageListTag>("listPublic", 2).draw_msg_.GetRange(0, 1));
            Assert.IsType<Bitmap>(tag<MessageListTag>("listPublic", 2).draw_msg_[1]);

            Assert.Equal("bob", tag<UserListTag>("listFriendList", 0).id_);
            Assert.Equal("cats", tag<ChannelListTag>("listChannelList", 0).id_);
            Assert.Equal("buy milk", list("listTodo").Items[0].SubItems[1].Text);

            // The five timelines share one icon list: three users, three icons.
            Assert.Equal(3, get<ImageList>(form_, "imglistSmallIcon").Images.Count);
        }

        [Fact]
        public void Menus_show_the_user_timelines()
        {
            start();
            // Row 1 is bob's message. His user timeline has messages 4 and 2, hence "User(2)".
            menu("listPublic", 1, "tsmiUserTimeLine");
            Assert.Equal("User(2)", tab("User"));
            // The reply timeline holds just the answered message, alice's 3, so the same tab drops
            // to one row.
            menu("listPublic", 1, "tsmiReplyTimeLine");
            Assert.Equal("User(1)", tab("User"));
            Assert.Equal("alice", tag<MessageListTag>("listUser", 0).id_);
            // Friend list row 0 is bob, so his two messages come back.
            menu("listFriendList", 0, "ﾕｰｻﾞｰTLToolStripMenuItem");
            Assert.Equal("User(2)", tab("User"));
        }

        [Fact]
        public void Channel_double_click_shows_its_messages_and_posts_go_there()
        {
            start();
            ListView channels = show("listChannelList");
            channels.Items[0].Selected = true;
            // As with the right-click helper, the point (1,1) is fixed and the selected channel
            // row decides what opens.
            call(form_, "channelMouseDblClick", channels, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
            Assert.Equal("Channel(1)", tab("Channel"));
            // Row 0 of the cats channel is carol's protected message.
            Assert.True(tag<ChannelMessageListTag>("listChannel", 0).protect_);

            // Painting carol's (protected) message must leave the program running.
            show("listChannel").Refresh();
            // Lets any messages still queued after the paint run before the check that the window
            // survived.
            Application.DoEvents();
            Assert.False(form_.IsDisposed);
            // With the channel tab in front, the type button switches to "#channel" and posts go
            // to that channel.
            Assert.Equal("#channel", msgType());
            post("nyan {emoji:E63E}");
            Assert.Equal("Channel(2)", tab("Channel"));
            ChannelMessageListTag message = tag<ChannelMessageListTag>("listChannel", 0);
            // The {emoji:E63E} markup comes back as the character U+E63E in the stored text.
            Assert.Equal("nyan \uE63E", message.text_);

            menu("listChannel", 0, "ｲｲﾈToolStripMenuItem");
            // The favourite is read back from the server through a separate alice session, not
            // from the list.
            JavaScriptObject favoured = find(StandIn.core("alice").updateChannelTimeLine("cats"), message.rid_);
            Assert.Equal(new object[] { "alice" }, (JavaScriptArray)favoured["favorites"]);
        }

        [Fact]
        public void Todo_tab_adds_and_its_menu_starts_finishes_and_deletes()
        {
            start();
            show("listTodo");
            Assert.Equal("TODO", msgType());
            post("write tests");
            Assert.Equal("TODO(3)", tab("TODO"));
            Assert.Equal("new", list("listTodo").Items[2].Text);

            // Each menu item moves the same row through the statuses start, stop and done, which
            // the first column reflects; delete brings the count back to two.
            menu("listTodo", 2, "tsmiToDoStart");
            Assert.Equal("start", list("listTodo").Items[2].Text);
            menu("listTodo", 2, "tsmiToDoStop");
            Assert.Equal("stop", list("listTodo").Items[2].Text);
            menu("listTodo", 2, "tsmiToDoDone");
            Assert.Equal("done", list("listTodo").Items[2].Text);
            menu("listTodo", 2, "tsmiToDoDelete");
            Assert.Equal("TODO(2)", tab("TODO"));
        }

        [Fact]
        public void Posting_sends_refreshes_and_keeps_to_the_length_limit()
        {
            start();
            post("hello");
            // Both timelines gain alice's post: 5 becomes 6 public and 3 becomes 4 friend rows.
            Assert.Equal("Public(6)", tab("Public"));
            Assert.Equal("Friend(4)", tab("Friend"));
            Assert.Equal("hello", list("listPublic").Items[0].SubItems[2].Text);
            // The send button's caption reads "0" after the successful send.
            Assert.Equal("0", get<Button>(form_, "btnSendMessage").Text);

            post(new string('a', 255));
            // A 255-character text stays in the box, and bob still sees 6 public messages, so
            // nothing was sent.
            Assert.Equal(new string('a', 255), get<TextBox>(form_, "textMessage").Text);
            Assert.Equal(6, StandIn.core("bob").updatePublicTimeline().Count);

            StandIn.core("bob").updateStatus("from bob", null);
            // The count rises by one, bob's own post, so an empty box only refreshes the
            // timelines.
            post("");
            Assert.Equal("Public(7)", tab("Public"));
        }

        [Fact]
        public void Double_click_arms_a_reply_and_the_type_button_clears_it()
        {
            start();
            UIColorSet colors = get<UIColorSet>(form_, "colorset_");
            // Double-clicking column 0 of row 0, carol's message 5, arms a reply to it: the type
            // button reads "Reply" and the box takes the reply colour.
            call(form_, "listMouseDblClick", list("listPublic"), at("listPublic", 0, 0));
            Assert.Equal("Reply", msgType());
            Assert.Equal(colors.wassr_res_color_, get<TextBox>(form_, "textMessage").BackColor);
            post("me too");
            Assert.Equal("Public", msgType());
            // The reply is read back from carol's replies. It carries the text of her message 5 as
            // reply_message, and the type returns to Public after sending.
            JavaScriptObject reply = (JavaScriptObject)StandIn.core("carol").updateReplies()[0];
            Assert.Equal("me too", reply["text"]);
            Assert.Equal("Reading a book", reply["reply_message"]);

            call(form_, "listMouseDblClick", list("listPublic"), at("listPublic", 0, 2));
            // Arming a reply from column 2 and then clicking the type button cancels it, restoring
            // the Public type and the list background colour.
            call(form_, "btnMsgType_Click", null, EventArgs.Empty);
            Assert.Equal("Public", msgType());
            Assert.Equal(colors.list_back_color_, get<TextBox>(form_, "textMessage").BackColor);
        }

        [Fact]
        public void Favourite_menus_mark_and_unmark_a_message()
        {
            start();
            menu("listPublic", 0, "tsmiCreateFavorite");
            // Row 0 is rid 5. Reading it as bob shows the favourite is stored on the server, not
            // only in alice's view.
            Assert.Contains("alice", (JavaScriptArray)find(StandIn.core("bob").updatePublicTimeline(), "5")["favorites"]);
            menu("listPublic", 0, "tsmiDeleteFavorite");
            Assert.Empty((JavaScriptArray)find(StandIn.core("bob").updatePublicTimeline(), "5")["favorites"]);
        }

        [Fact]
        public void Friendship_menus_follow_from_a_message_and_unfollow_from_a_tile()
        {
            start();
            menu("listPublic", 0, "tsmiCreateFriendship");
            // Following carol adds her to alice's friends and puts her two messages, 5 and 1, into
            // the friend timeline: 3 + 2 = 5.
            Assert.Equal("Friends(2)", tab("FriendList"));
            Assert.Equal("Friend(5)", tab("Friend"));
            // Friend list order is not fixed by the test, so carol's row is found by its displayed
            // name.
            int carol = list("listFriendList").Items[0].Text == "Carol" ? 0 : 1;
            menu("listFriendList", carol, "tsmiDeleteFriendshipUser");
            Assert.Equal("Friends(1)", tab("FriendList"));
            Assert.Equal("Friend(3)", tab("Friend"));
        }

        [Fact]
        public void Selecting_a_row_shows_the_avatar_and_the_name()
        {
            start();
            ListView lv = list("listPublic");
            lv.Items[1].Selected = true;
            // Both the selection and the focused item are set before the handler is called
            // directly.
            lv.FocusedItem = lv.Items[1];
            call(form_, "listSelectIndexChange", lv, EventArgs.Empty);
            MessageListTag shown = tag<MessageListTag>("listPublic", 1);
            // The avatar and name boxes hold the very objects behind the row, and the avatar is no
            // longer the placeholder image.
            Assert.Same(shown, get<PictureBox>(form_, "pictureUser").Tag);
            Assert.Same(shown.draw_name_, get<PictureBox>(form_, "userName").Tag);
            Assert.NotSame(get<Image>(form_, "dummyImage_"), get<PictureBox>(form_, "pictureUser").Image);
        }

        [Fact]
        public void Hovering_a_reply_shows_the_popup_and_a_plain_message_hides_it()
        {
            start();
            MessageDispForm popup = get<MessageDispForm>(form_, "responceForm_");
            // Column 2 of row 1 is the text of bob's reply, message 4. Hovering it opens the
            // popup, which reports that message's rid.
            call(form_, "listMouseMove", list("listPublic"), at("listPublic", 1, 2));
            Assert.True(popup.Visible);
            Assert.Equal("4", popup.getRid());
            call(form_, "listMouseMove", list("listPublic"), at("listPublic", 0, 2));
            Assert.False(popup.Visible);
        }

        [Fact]
        public void Turning_the_knob_appends_the_chosen_pictogram()
        {
            start();
            PictureBox nob = get<PictureBox>(form_, "pictureNob");
            // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, so they are raised
            // by reflection to act out a drag on the knob.
            MethodInfo raise(string name) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            raise("OnMouseDown").Invoke(nob, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            Assert.True(get<IconDispForm>(form_, "iconForm_").Visible);
            // The pointer moves 7 pixels up, from y 10 to 3. The test expects entry 7 of the
            // default pictogram list to be chosen on release.
            raise("OnMouseMove").Invoke(nob, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 10, 3, 0) });
            raise("OnMouseUp").Invoke(nob, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 3, 0) });

            char code = get<PictgramManager>(form_, "pictwordManager_").codeOfdDefaultPictList(7);
            // The box receives the code as four uppercase hex digits in the emoji markup; U+E63E
            // would give "{emoji:E63E}".
            Assert.Equal("{emoji:" + ((int)code).ToString("X4") + "}", get<TextBox>(form_, "textMessage").Text);
            Assert.False(get<IconDispForm>(form_, "iconForm_").Visible);
        }

        [Fact]
        public void Timers_refresh_the_timelines_and_the_lists()
        {
            start();
            // One minute for the timelines and five minutes for the other lists.
            Assert.Equal(60000, get<Timer>(form_, "timerUpdate").Interval);
            Assert.Equal(300000, get<Timer>(form_, "timerOtherUpdate").Interval);
            Assert.True(get<Timer>(form_, "timerUpdate").Enabled);

            StandIn.core("bob").updateStatus("tick", null);
            StandIn.core("alice").createFriendship("carol");
            // The short tick picks up bob's new post but not alice's new friendship, which waits
            // for the long tick below.
            call(form_, "OnTickUpdate", null, EventArgs.Empty);
            Assert.Equal("Public(6)", tab("Public"));
            Assert.Equal("Friends(1)", tab("FriendList"));
            call(form_, "OnTickOtherUpdate", null, EventArgs.Empty);
            Assert.Equal("Friends(2)", tab("FriendList"));
        }

        // The window manager changes the state a moment later.
        private void waitFor(FormWindowState state)
        {
            // Polls up to 60 times at 50 ms, about three seconds. It returns quietly on timeout
            // and leaves the failure to the following assertions.
            for (int i = 0; i < 60 && form_.WindowState != state; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void Minimising_hides_into_the_tray_and_a_double_click_restores()
        {
            start();
            NotifyIcon tray = get<NotifyIcon>(form_, "notifyIcon");
            // The tray icon shows only while the window is hidden.
            Assert.False(tray.Visible);
            form_.WindowState = FormWindowState.Minimized;
            waitFor(FormWindowState.Minimized);
            // Mono raises no ClientSizeChanged on minimising, as Windows does.
            call(form_, "MainForm_ClientSizeChanged", form_, EventArgs.Empty);
            Assert.False(form_.Visible);
            Assert.True(tray.Visible);
            call(form_, "notifyIcon_DoubleClick", tray, EventArgs.Empty);
            waitFor(FormWindowState.Normal);
            Assert.True(form_.Visible);
            Assert.Equal(FormWindowState.Normal, form_.WindowState);
            Assert.False(tray.Visible);
        }
    }
}
