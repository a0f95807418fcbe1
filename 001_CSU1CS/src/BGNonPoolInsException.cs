using System;

/// <summary>
/// Derives from ApplicationException, so handlers catching that type also catch this one.
/// </summary>
public class BGNonPoolInsException : ApplicationException
{
    public BGNonPoolInsException() { }

    /// <param name="message">exception message</param>
    public BGNonPoolInsException(string message) : base(message) { }

    /// <param name="message">exception message</param>
    /// <param name="inner">inner exception</param>
    public BGNonPoolInsException(string message, Exception inner) : base(message, inner) { }
}
