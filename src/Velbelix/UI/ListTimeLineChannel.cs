using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// The messages of one channel, chosen with setChannel; empty until then. Drawn like the
    /// timelines; channel messages have no photo or key marks.
    /// </summary>
    class ListTimeLineChannel : ListTimeLine
    {
        private ChannelListTag channel_;

        public ListTimeLineChannel(ref WassrCore core, ref ImageManager imgmgr, ref PictgramManager pictmgr,
            ref ListView listview, ref ImageList iconList, ref List<int> iconIndex,
            TabPage tabpage, string tabname, ref UIColorSet colorset)
            : base(core, imgmgr, pictmgr, listview, null, iconList, iconIndex, null, tabpage, tabname, colorset)
        {
            text_key_ = "body";
        }

        public void setChannel(ChannelListTag channel)
        {
            channel_ = channel;
        }

        protected override JavaScriptArray getTimeline()
        {
            return (channel_ == null) ? null : r_core_.updateChannelTimeLine(channel_.id_);
        }

        protected override MessageListTag newTag()
        {
            return new ChannelMessageListTag();
        }
    }
}
