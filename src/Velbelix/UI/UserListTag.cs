namespace Velbelix.UI
{
    /// <summary>
    /// A user tile of the Friends and Followers lists; id_ is the login id.
    /// </summary>
    public class UserListTag : ListTag
    {
        public string name_;

        public int image_index_;
    }
}
