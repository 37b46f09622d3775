namespace Velbelix.UI
{
    /// <summary>
    /// A message of a channel; it carries the same fields as a timeline message.
    /// </summary>
    public class ChannelMessageListTag : MessageListTag
    {
    }
}
