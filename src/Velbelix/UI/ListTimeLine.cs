/*
 * Turns a timeline's JSON messages into MessageListTag rows and paints them by hand in an
 * owner-drawn list view. update, from ListBase, runs updateTag, which fetches through getTimeline
 * and builds the tags, then updateList, which refills the rows, then the tab title. Profile icons
 * go through the shared ImageManager and icon list, so the index each tag keeps is a position in
 * r_icon_list_. Subclasses change the source by overriding getTimeline and newTag, and the text
 * field through text_key_.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// Shows a timeline in three owner-drawn columns: the user with icon, the time, and the
    /// message with its pictograms, after the marks for a photo and a protected user.
    /// </summary>
    class ListTimeLine : ListBase<MessageListTag>
    {
        protected PictgramManager r_pictmgr_;

        // The photo and key marks.
        protected ImageList r_app_icon_list_;

        // The key of the message text in each JSON item.
        protected string text_key_ = "text";

        /// <summary>
        /// Delegate that supplies the timeline. The user and channel lists pass null and override
        /// getTimeline instead, so it is never called there.
        /// </summary>
        private timelineUpdate update_func_;

        /// <summary>
        /// The ref parameters are only passed on to the protected constructor, which subclasses
        /// call directly so they can give null for the marks or the delegate.
        /// </summary>
        public ListTimeLine(ref WassrCore core, ref ImageManager imgmgr, ref PictgramManager pictmgr,
            ref ListView listview, ref ImageList appIconList, ref ImageList iconList, ref List<int> iconIndex,
            timelineUpdate update_func, TabPage tabpage, string tabname, ref UIColorSet colorset)
            : this(core, imgmgr, pictmgr, listview, appIconList, iconList, iconIndex, update_func, tabpage, tabname, colorset)
        {
        }

        protected ListTimeLine(WassrCore core, ImageManager imgmgr, PictgramManager pictmgr,
            ListView listview, ImageList appIconList, ImageList iconList, List<int> iconIndex,
            timelineUpdate update_func, TabPage tabpage, string tabname, UIColorSet colorset)
            : base(core, imgmgr, listview, iconList, iconIndex, tabpage, tabname, colorset)
        {
            r_pictmgr_ = pictmgr;
            r_app_icon_list_ = appIconList;
            update_func_ = update_func;

            // OwnerDraw is set in the designer, so nothing shows without these.
            r_list_view_.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(drawColumnHeader);
            r_list_view_.DrawSubItem += new DrawListViewSubItemEventHandler(drawSubItem);
        }

        /// <summary>
        /// The timeline to show; null shows an empty list.
        /// </summary>
        protected virtual JavaScriptArray getTimeline()
        {
            return update_func_();
        }

        protected virtual MessageListTag newTag()
        {
            return new MessageListTag();
        }

        protected override bool updateTag()
        {
            // Always true, so even a failed or null fetch clears the rows and the tab shows (0).
            listitems_ = createTagData(getTimeline());
            return true;
        }

        protected override void updateList()
        {
            // Taken once, so every row's time is relative to the same instant.
            long now = EpochTime.toUnixEpochTime(DateTime.Now);

            r_list_view_.Items.Clear();
            foreach (MessageListTag tag in listitems_)
            {
                string[] items = new string[] { tag.name_, EpochTime.makeTimeString(now, tag.epoch_), tag.text_ };
                r_list_view_.Items.Add(new ListViewItem(items) { Tag = tag });
            }
            r_list_view_.SmallImageList = r_icon_list_;
            r_list_view_.Refresh();
        }

        protected List<MessageListTag> createTagData(JavaScriptArray timeline)
        {
            List<MessageListTag> retlist = new List<MessageListTag>();
            if (timeline == null)
                return retlist;

            // Each item must hold a "user" object and an "epoch" value, because the indexers below
            // read them without checking; every other field becomes null when missing.
            foreach (JavaScriptObject status in timeline)
            {
                JavaScriptObject user = (JavaScriptObject)status["user"];
                MessageListTag tag = newTag();

                tag.id_ = getString(status, "user_login_id");
                tag.name_ = getString(user, "screen_name");
                tag.text_ = getString(status, text_key_);
                tag.rid_ = getString(status, "rid");
                tag.epoch_ = Convert.ToInt64(status["epoch"]);
                tag.photo_url_ = getString(status, "photo_url");
                tag.photo_thumbnail_url_ = getString(status, "photo_thumbnail_url");
                tag.reply_user_id_ = getString(status, "reply_user_login_id");
                tag.reply_user_ = getString(status, "reply_user_nick");
                tag.reply_msg_ = getString(status, "reply_message");
                tag.reply_url_ = getString(status, "reply_status_url");
                // Only a JSON boolean true marks the user as protected; a missing value, false, or
                // any string counts as not protected.
                tag.protect_ = true.Equals(user["protected"]);
                tag.profile_image_url = getString(user, "profile_image_url");
                // Fetches the profile icon on first sight and reuses it after that, mapping its
                // ImageManager index to a position in the shared icon list.
                tag.image_index_ = IndexOfImageIconList(r_imgmgr_.getImageIndexDownload(null, tag.profile_image_url));
                // The text and name are turned into pictogram draw lists once here, so painting
                // does not parse them again.
                tag.draw_msg_ = r_pictmgr_.createDrawString(tag.text_);
                tag.draw_name_ = r_pictmgr_.createDrawString(tag.name_);

                retlist.Add(tag);
            }
            return retlist;
        }

        private void drawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers keep the system look; only the cells are painted by hand.
            e.DrawDefault = true;
        }

        private void drawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            MessageListTag tag = (MessageListTag)e.Item.Tag;
            // Selected rows use the highlight colours; other rows use the list's own background
            // and fore colour.
            Color color = e.Item.Selected ? SystemColors.HighlightText : r_list_view_.ForeColor;

            if (e.Item.Selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else
                e.DrawBackground();

            // Clipping keeps a long name or message from spilling into the next column.
            e.Graphics.SetClip(e.Bounds);
            Point pos = e.Bounds.Location;
            if (e.ColumnIndex == 0)
            {
                r_icon_list_.Draw(e.Graphics, pos, tag.image_index_);
                // The name starts right after the icon's width.
                pos.X += r_icon_list_.ImageSize.Width;
                PictgramDraw.drawPictureString(e.Graphics, tag.draw_name_, pos, color);
            }
            else if (e.ColumnIndex == 1)
            {
                PictgramDraw.drawString(e.Graphics, e.SubItem.Text, pos, color);
            }
            else
            {
                // Marks come before the message text, each pushing it right by one mark width.
                if (tag.photo_url_ != null)
                    drawMark(e.Graphics, ref pos, "photo");
                if (tag.protect_)
                    drawMark(e.Graphics, ref pos, "key");
                PictgramDraw.drawPictureString(e.Graphics, tag.draw_msg_, pos, color);
            }
            e.Graphics.ResetClip();
        }

        private void drawMark(Graphics g, ref Point pos, string key)
        {
            if (r_app_icon_list_ == null) // the channel list has no marks
                return;
            r_app_icon_list_.Draw(g, pos, r_app_icon_list_.Images.IndexOfKey(key));
            pos.X += r_app_icon_list_.ImageSize.Width;
        }
    }
}
