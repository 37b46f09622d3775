/*
 * Holds one channel's display title and icon index for the channel list.
 */
namespace Velbelix.UI
{
    public class ChannelListTag : ListTag
    {
        public string name_;

        public int image_index_;
    }
}
