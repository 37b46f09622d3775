/*
 * Fills a tile list with users from the delegate's JSON array, one item per user with its name and
 * profile icon. Icons are fetched once through ImageManager and added to the shared icon list, and
 * their position there becomes the item's ImageIndex. Each update replaces all rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// Shows users as tiles with their 64 px icons (Friends, Followers).
    /// </summary>
    class ListUser : ListBase<UserListTag>
    {
        private userlistUpdate update_func_;

        public ListUser(ref WassrCore core, ref ImageManager imgmgr, ref ListView listview,
            ref ImageList iconList, ref List<int> iconIndex,
            userlistUpdate update_func, TabPage tabpage, string tabname, ref UIColorSet colorset)
            : base(core, imgmgr, listview, iconList, iconIndex, tabpage, tabname, colorset)
        {
            update_func_ = update_func;
        }

        protected override bool updateTag()
        {
            listitems_ = createTagData(update_func_());
            // Always true: a null array still empties the list, and the tab then shows (0).
            return true;
        }

        protected override void updateList()
        {
            r_list_view_.Items.Clear();
            foreach (UserListTag tag in listitems_)
            {
                r_list_view_.Items.Add(new ListViewItem(tag.name_) { ImageIndex = tag.image_index_, Tag = tag });
            }
            // Here the icon list is the large one, because tiles draw from it; the timelines use
            // the same list as small images.
            r_list_view_.LargeImageList = r_icon_list_;
            r_list_view_.Refresh();
        }

        protected List<UserListTag> createTagData(JavaScriptArray userlist)
        {
            List<UserListTag> retlist = new List<UserListTag>();
            if (userlist == null)
                return retlist;

            foreach (JavaScriptObject user in userlist)
            {
                UserListTag tag = new UserListTag();
                tag.id_ = getString(user, "login_id");
                tag.name_ = getString(user, "screen_name");
                // A missing image URL is stored under an empty key and shows the dummy image.
                tag.image_index_ = IndexOfImageIconList(
                    r_imgmgr_.getImageIndexDownload(null, getString(user, "profile_image_url")));
                retlist.Add(tag);
            }
            return retlist;
        }
    }
}
