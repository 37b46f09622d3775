using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// One list view and its tab: reads the tag data, shows it in the list, and puts the item
    /// count into the tab title.
    /// </summary>
    abstract class ListBase<T>
    {
        protected WassrCore r_core_;

        protected ImageManager r_imgmgr_;

        protected ListView r_list_view_;

        protected TabPage r_tabpage_;

        protected ImageList r_icon_list_;

        /// <summary>
        /// The ImageManager index of each image in r_icon_list_, at the same position. Every list
        /// that shows r_icon_list_ shares this list.
        /// </summary>
        protected List<int> r_icon_index_;

        protected string tabname_;

        protected UIColorSet colorset_;

        protected List<T> listitems_ = new List<T>();

        protected ListBase()
        {
        }

        protected ListBase(WassrCore core, ImageManager imgmgr, ListView listview, ImageList iconList,
            List<int> iconIndex, TabPage tabpage, string tabname, UIColorSet colorset)
        {
            r_core_ = core;
            r_imgmgr_ = imgmgr;
            r_list_view_ = listview;
            r_tabpage_ = tabpage;
            r_icon_list_ = iconList;
            r_icon_index_ = iconIndex;
            tabname_ = tabname;
            colorset_ = colorset;

            colorUpdate();
        }

        /// <summary>
        /// Reads the data into listitems_; false leaves the list as it is.
        /// </summary>
        protected abstract bool updateTag();

        protected abstract void updateList();

        protected virtual void updateTab()
        {
            r_tabpage_.Text = tabname_ + "(" + r_list_view_.Items.Count.ToString() + ")";
        }

        public void update()
        {
            if (updateTag())
                updateList();
            updateTab();
        }

        public void colorUpdate()
        {
            r_list_view_.BackColor = colorset_.list_back_color_;
        }

        /// <summary>
        /// Maps an ImageManager index to its index in r_icon_list_, adding the image once.
        /// </summary>
        protected int IndexOfImageIconList(int imgindex)
        {
            int index = r_icon_index_.IndexOf(imgindex);
            if (index < 0)
            {
                r_icon_list_.Images.Add(r_imgmgr_.getImage(imgindex));
                r_icon_index_.Add(imgindex);
                index = r_icon_index_.Count - 1;
            }
            return index;
        }

        /// <summary>
        /// The value under key as text; null when it is missing or null.
        /// </summary>
        protected static string getString(JavaScriptObject obj, string key)
        {
            object value;
            obj.TryGetValue(key, out value);
            return (value == null) ? null : value.ToString();
        }
    }
}
