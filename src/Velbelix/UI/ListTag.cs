namespace Velbelix.UI
{
    /// <summary>
    /// Base of the tags that the list views keep on their items.
    /// </summary>
    public class ListTag
    {
        /// <summary>
        /// The login id for messages and users, the English name for channels.
        /// </summary>
        public string id_;
    }
}
