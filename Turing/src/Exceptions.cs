namespace Turing;

/// <summary>
/// Internal like the others, so callers outside this assembly can catch these only as Exception.
/// </summary>
internal class PustyKodException : Exception
{
    public PustyKodException(string? message = null, Exception? innerException = null) : base(message, innerException) { }
}

internal class NiepoprawnyŁańcuchStanuException : Exception
{
    public NiepoprawnyŁańcuchStanuException(string? message = null, Exception? innerException = null) : base(message, innerException) { }
}

internal class WyjściePozaTaśmęException : Exception
{
    public WyjściePozaTaśmęException(string? message = null, Exception? innerException = null) : base(message, innerException) { }
}
