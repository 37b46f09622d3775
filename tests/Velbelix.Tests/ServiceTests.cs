using System;
using Newtonsoft.Json;
using Wassr;
using Xunit;

namespace Velbelix.Tests
{
    /// <summary>
    /// WassrCore against the service stand-in and its seed data.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        private StandIn standin_ = new StandIn();

        private WassrCore alice_ = StandIn.core("alice");

        public void Dispose()
        {
            standin_.Dispose();
        }

        private static JavaScriptObject first(JavaScriptArray items)
        {
            // Throws on an empty array, so a read that returns nothing fails the test here.
            return (JavaScriptObject)items[0];
        }

        [Fact]
        public void A_post_is_read_back_in_the_public_and_friends_timelines()
        {
            // An empty second argument posts a plain status rather than a reply.
            Assert.True(alice_.updateStatus("hi {emoji:E63E}", ""));
            JavaScriptObject status = first(alice_.updatePublicTimeline());
            Assert.Equal("hi \uE63E", status["text"]);
            Assert.Equal("alice", status["user_login_id"]);
            // The stored epoch must be within five seconds of the current time, converted the same
            // way.
            Assert.Equal(EpochTime.toUnixEpochTime(DateTime.Now), Convert.ToInt64(status["epoch"]), 5.0);
            // bob's friend timeline and alice's own user timeline both start with the new rid.
            Assert.Equal(status["rid"], first(StandIn.core("bob").updateMyFriendTimeLine())["rid"]);
            Assert.Equal(status["rid"], first(StandIn.core("alice").updateUserTimeLine("alice"))["rid"]);
        }

        [Fact]
        public void A_reply_carries_the_answered_message()
        {
            // The second argument "3" makes carol's post a reply to alice's message 3.
            Assert.True(StandIn.core("carol").updateStatus("hello alice", "3"));
            JavaScriptObject reply = first(alice_.updateReplies());
            Assert.Equal("hello alice", reply["text"]);
            Assert.Equal("alice", reply["reply_user_login_id"]);
            // The reply carries the text of message 3, pictogram character included.
            Assert.Equal("Hello Wassr \uE63E", reply["reply_message"]);
        }

        [Fact]
        public void A_favourite_is_kept_on_the_status_until_destroyed()
        {
            Assert.True(alice_.createFavorite("1"));
            JavaScriptObject status = (JavaScriptObject)alice_.updatePublicTimeline().Find(s => (string)((JavaScriptObject)s)["rid"] == "1");
            // The favourites list names each user who marked the status. After the removal below
            // the status remains with an empty list.
            Assert.Equal(new object[] { "alice" }, (JavaScriptArray)status["favorites"]);
            Assert.True(alice_.deleteFavorite("1"));
            status = (JavaScriptObject)alice_.updatePublicTimeline().Find(s => (string)((JavaScriptObject)s)["rid"] == "1");
            Assert.Empty((JavaScriptArray)status["favorites"]);
        }

        [Fact]
        public void A_friendship_changes_the_friends_and_followers_lists()
        {
            // The seed gives alice one friend and carol one follower. Following carol makes two of
            // each, and alice's friend timeline grows from 3 to 5 with carol's two messages.
            Assert.Single(alice_.updateFriendList());
            Assert.True(alice_.createFriendship("carol"));
            Assert.Equal(2, alice_.updateFriendList().Count);
            Assert.Equal(2, StandIn.core("carol").updateFollowersList().Count);
            Assert.Equal(5, alice_.updateMyFriendTimeLine().Count);
            Assert.True(alice_.deleteFriendship("carol"));
            Assert.Single(alice_.updateFriendList());
        }

        [Fact]
        public void Channels_list_and_a_channel_post_read_back()
        {
            // The channel list comes back as an object whose "channels" array holds one entry per
            // channel.
            JavaScriptArray channels = (JavaScriptArray)alice_.updateMyChannelList()["channels"];
            Assert.Single(channels);
            Assert.Equal("cats", ((JavaScriptObject)channels[0])["name_en"]);
            Assert.True(alice_.updateChannelMessage("nyan", "cats"));
            // bob reads alice's post back from the channel, where the text sits under "body"
            // rather than "text".
            JavaScriptObject message = first(StandIn.core("bob").updateChannelTimeLine("cats"));
            Assert.Equal("nyan", message["body"]);
            Assert.True(alice_.createFavoriteChannel((string)message["rid"]));
            Assert.Contains("alice", (JavaScriptArray)first(alice_.updateChannelTimeLine("cats"))["favorites"]);
        }

        [Fact]
        public void Todos_are_added_started_done_and_deleted_across_pages()
        {
            for (int i = 0; i < 4; i++)
                Assert.True(alice_.addTodo("todo " + i));
            JavaScriptArray todos = alice_.updateTodoListAllPage();
            Assert.Equal(6, todos.Count);
            string rid = (string)((JavaScriptObject)todos[5])["todo_rid"];
            Assert.Equal("todo 3", ((JavaScriptObject)todos[5])["body"]);

            Assert.True(alice_.startTodo(rid));
            Assert.Equal("start", ((JavaScriptObject)alice_.updateTodoListAllPage()[5])["status"]);
            Assert.True(alice_.doneTodo(rid));
            Assert.Equal("done", ((JavaScriptObject)alice_.updateTodoListAllPage()[5])["status"]);
            Assert.True(alice_.deleteTodo(rid));
            Assert.Equal(5, alice_.updateTodoListAllPage().Count);
        }

        [Fact]
        public void A_wrong_password_leaves_the_reads_null_and_the_actions_refused()
        {
            WassrCore wrong = new WassrCore("alice", "wrong");
            // With the wrong password, reads return null rather than an empty array, and actions
            // return false.
            Assert.Null(wrong.updatePublicTimeline());
            Assert.Null(wrong.updateMyChannelList());
            Assert.Null(wrong.updateTodoListAllPage());
            Assert.False(wrong.updateStatus("nope", null));
            // alice still sees the five seeded messages, so the refused post never reached the
            // timeline.
            Assert.Equal(5, alice_.updatePublicTimeline().Count);
        }

        [Fact]
        public void Images_and_pictograms_are_fetched_and_a_missing_one_is_null()
        {
            Assert.NotNull(alice_.downloadPict('\uE63E'));
            Assert.EndsWith("img/pictogram/E63E.gif", alice_.createPictUrl('\uE63E'));
            // Swapping the "img/" path segment for "nothing/" gives a URL the server does not
            // serve, and the download returns null.
            Assert.Null(alice_.downloadImage(alice_.createPictUrl('\uE63E').Replace("img/", "nothing/")));
        }
    }
}
