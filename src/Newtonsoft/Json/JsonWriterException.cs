using System;

namespace Newtonsoft.Json
{
  /// <summary>
  /// The exception thrown when an error occurs while writing Json text.
  /// </summary>
  public class JsonWriterException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="JsonWriterException"/> class.
    /// </summary>
    public JsonWriterException()
      : base()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="JsonWriterException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    public JsonWriterException(string message)
      : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="JsonWriterException"/> class with a specified error message and exception.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public JsonWriterException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
