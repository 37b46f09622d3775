namespace Velbelix.UI
{
    public class TodoListTag : ListTag
    {
        public string todo_rid_;

        public string body_;

        /// <summary>
        /// new, start, stop or done, as the service sends it.
        /// </summary>
        public string state_;
    }
}
