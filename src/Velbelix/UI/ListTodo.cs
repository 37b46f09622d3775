using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// Shows the TODOs in two columns: state and TODO.
    /// </summary>
    class ListTodo : ListBase<TodoListTag>
    {
        private todolistUpdate update_func_;

        public ListTodo(ref WassrCore core, ref ImageManager imgmgr, ref ListView listview,
            ref ImageList iconList, ref List<int> iconIndex,
            todolistUpdate update_func, TabPage tabpage, string tabname, ref UIColorSet colorset)
            : base(core, imgmgr, listview, iconList, iconIndex, tabpage, tabname, colorset)
        {
            update_func_ = update_func;
        }

        protected override bool updateTag()
        {
            // Always true, so a null array from the delegate still clears the rows and the tab
            // shows (0).
            listitems_ = createTagData(update_func_());
            return true;
        }

        protected override void updateList()
        {
            r_list_view_.Items.Clear();
            foreach (TodoListTag tag in listitems_)
            {
                // The sub-item order, state then body, must match the list view's column order.
                r_list_view_.Items.Add(new ListViewItem(new string[] { tag.state_, tag.body_ }) { Tag = tag });
            }
            r_list_view_.Refresh();
        }

        protected List<TodoListTag> createTagData(JavaScriptArray todolist)
        {
            List<TodoListTag> retlist = new List<TodoListTag>();
            if (todolist == null)
                return retlist;

            foreach (JavaScriptObject todo in todolist)
            {
                TodoListTag tag = new TodoListTag();
                tag.todo_rid_ = getString(todo, "todo_rid");
                tag.body_ = getString(todo, "body");
                tag.state_ = getString(todo, "status");
                retlist.Add(tag);
            }
            return retlist;
        }
    }
}
