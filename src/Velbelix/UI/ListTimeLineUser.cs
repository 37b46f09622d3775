/*
 * Shows one user's timeline. setUser only stores the id and the next update() fetches it, so
 * nothing shows until both have happened.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// The timeline of one user, chosen with setUser; empty until then.
    /// </summary>
    class ListTimeLineUser : ListTimeLine
    {
        /// <summary>
        /// Null until setUser is called.
        /// </summary>
        private string user_id_;

        public ListTimeLineUser(ref WassrCore core, ref ImageManager imgmgr, ref PictgramManager pictmgr,
            ref ListView listview, ref ImageList appIconList, ref ImageList iconList, ref List<int> iconIndex,
            TabPage tabpage, string tabname, ref UIColorSet colorset)
            : base(core, imgmgr, pictmgr, listview, appIconList, iconList, iconIndex, null, tabpage, tabname, colorset)
        {
        }

        public void setUser(string userId)
        {
            user_id_ = userId;
        }

        protected override JavaScriptArray getTimeline()
        {
            // With no user chosen this returns null, which createTagData turns into an empty list.
            return (user_id_ == null) ? null : r_core_.updateUserTimeLine(user_id_);
        }
    }
}
