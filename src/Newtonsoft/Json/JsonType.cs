namespace Newtonsoft.Json
{
  /// <summary>
  /// Represents the container type of the current JSON token.
  /// </summary>
  internal enum JsonType
  {
    /// <summary>
    /// The type of the current JSON token is <see cref="JsonObject"/>/
    /// </summary>
    Object,
    /// <summary>
    /// The type of the current JSON token is <see cref="JsonArray"/>.
    /// </summary>
    Array,
    /// <summary>
    /// This is returned by the <see cref="JsonReader"/> if a read method has not been called.
    /// </summary>
    None
  }
}
