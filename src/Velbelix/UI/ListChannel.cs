/*
 * Shows channels as a large-icon ListView on a tab page. The constructor stores references shared
 * with the rest of the UI, switches the view to large icons and applies the colour set. updateTag
 * calls the supplied delegate for a JSON object and rebuilds every tag from its "channels" array.
 * updateList replaces all ListView items from those tags. updateTab writes the tab title with the
 * ListView's item count, so the count reflects new data only after updateList has run.
 */
using System.Collections.Generic;

using System.Windows.Forms;

using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    class ListChannel : ListBase<ChannelListTag>
    {
        private channellistUpdate update_func_;

        public ListChannel(ref WassrCore core, ref ImageManager imgmgr, ref ListView listview,
        ref ImageList iconList, ref List<int> iconIndex,
        channellistUpdate update_func, TabPage tabpage, string tabname, ref UIColorSet colorset)
        {
            r_core_ = core;
            r_imgmgr_ = imgmgr;
            r_list_view_ = listview;
            r_tabpage_ = tabpage;
            r_icon_list_ = iconList;
            r_icon_index_ = iconIndex;
            update_func_ = update_func;
            tabname_ = tabname;
            colorset_ = colorset;

            init(ref r_list_view_);

            colorUpdate();
        }

        protected override bool updateTag()
        {
            // The whole tag list is replaced on each call, and the method reports success without
            // exception.
            listitems_ = createTagData(update_func_());

            return true;
        }

        protected override void updateTab()
        {
            // For example, tabname "Channels" with 5 items gives "Channels(5)".
            r_tabpage_.Text = tabname_ + "(" + r_list_view_.Items.Count.ToString() + ")";
        }

        protected override void updateList()
        {
            r_list_view_.Items.Clear();

            foreach (ChannelListTag tag in listitems_)
            {
                r_list_view_.Items.Add(tag2ListItem(tag));
            }

            // ImageIndex values on the items refer to positions in this icon list.
            r_list_view_.LargeImageList = r_icon_list_;

            r_list_view_.Refresh();
        }

        protected List<ChannelListTag> createTagData(JavaScriptObject channellist)
        {
            List<ChannelListTag> retlist = new List<ChannelListTag>();

            // A null object gives an empty list, so updateList would then leave the view empty.
            if (channellist == null)
                return retlist;

            object obj;

            // When the key is absent, TryGetValue sets obj to null, so an empty list is returned.
            channellist.TryGetValue("channels", out obj);

            if (obj != null)
            {
                JavaScriptArray jsarray = (JavaScriptArray)obj;

                foreach (JavaScriptObject jsonobj in jsarray)
                {
                    ChannelListTag tag = new ChannelListTag();

                    jsonobj.TryGetValue("image_url", out obj);

                    string url = obj.ToString();

                    // The image manager gives an index for the URL, and IndexOfImageIconList turns
                    // it into the position used in the icon list.
                    int imgindex = r_imgmgr_.getImageIndexDownload(null, url);

                    tag.image_index_ = IndexOfImageIconList(imgindex);


                    jsonobj.TryGetValue("title", out obj);

                    tag.name_ = obj.ToString();

                    jsonobj.TryGetValue("name_en", out obj);

                    // id_ comes from the "name_en" field, while the shown title comes from
                    // "title".
                    tag.id_ = obj.ToString();

                    retlist.Add(tag);
                }
            }

            return retlist;
        }

        protected ListViewItem tag2ListItem(ChannelListTag tag)
        {
            // Only one column is shown: the channel title.
            string[] items = new string[] { tag.name_ };

            // Storing the tag on the item lets code reading the ListView get back the channel's
            // data.
            return new ListViewItem(items)
            {
                ImageIndex = tag.image_index_,
                Tag = tag
            };
        }

        private void init(ref ListView list)
        {
            list.View = View.LargeIcon;
        }

    }
}
