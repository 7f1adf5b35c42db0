namespace Turing;

internal class BrakKoduException : Exception
{
    /// <summary>
    /// A null message falls back to Exception's default message text.
    /// </summary>
    public BrakKoduException(string? message = null, Exception? innerException = null) : base(message, innerException) { }
}
