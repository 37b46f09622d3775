using System;

namespace Newtonsoft.Json
{
    /// <summary>
    /// Specifies the type of Json token.
    /// </summary>
    public enum JsonToken
    {
        /// <summary>
        /// This is returned by the <see cref="JsonReader"/> if a read method has not been called.
        /// </summary>
        None,
        /// <summary>
        /// An object start token.
        /// </summary>
        StartObject,
        /// <summary>
        /// An array start token.
        /// </summary>
        StartArray,
        /// <summary>
        /// A property name token.
        /// </summary>
        PropertyName,
        /// <summary>
        /// A comment.
        /// </summary>
        Comment,
        /// <summary>
        /// Integer token.
        /// </summary>
        Integer,
        /// <summary>
        /// Float token.
        /// </summary>
        Float,
        /// <summary>
        /// A string token.
        /// </summary>
        String,
        /// <summary>
        /// A boolean token.
        /// </summary>
        Boolean,
        /// <summary>
        /// A null token.
        /// </summary>
        Null,
        /// <summary>
        /// An undefined token.
        /// </summary>
        Undefined,
        /// <summary>
        /// An object end token.
        /// </summary>
        EndObject,
        /// <summary>
        /// An array end token.
        /// </summary>
        EndArray,
        /// <summary>
        /// A constructor token.
        /// </summary>
        Constructor,
        /// <summary>
        /// A date token.
        /// </summary>
        Date,
    }
}
