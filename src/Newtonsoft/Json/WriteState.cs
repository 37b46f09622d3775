using System;

namespace Newtonsoft.Json
{
    /// <summary>
    /// Specifies the state of the <see cref="JsonWriter"/>.
    /// </summary>
    public enum WriteState
    {
        /// <summary>
        /// An exception has been thrown, which has left the <see cref="JsonWriter"/> in an invalid state.
        /// </summary>
        Error,
        /// <summary>
        /// The <see cref="JsonWriter.Close()"/> method has been called.
        /// </summary>
        Closed,
        /// <summary>
        /// An object is being written.
        /// </summary>
        Object,
        /// <summary>
        /// A array is being written.
        /// </summary>
        Array,
        /// <summary>
        /// A property is being written.
        /// </summary>
        Property,
        /// <summary>
        /// A write method has not been called.
        /// </summary>
        Start
    }
}
