namespace Jallavia.Breeze.Api.ErrorHandling;

/// <summary>Which part failed; the loading program shows an exception by its code.</summary>
public enum CodedMessage
{
    VimbaError,
    HySpexError,
    PELRIMEXError
}

/// <summary>An error with the code of the part it came from.</summary>
public class CodedException : Exception
{
    public CodedException(CodedMessage code, string message) : base(message)
    {
        Code = code;
    }

    public CodedException(CodedMessage code, Exception innerException) : base(innerException.Message, innerException)
    {
        Code = code;
    }

    public CodedMessage Code { get; }

    public override string ToString() => $"{Code}: {base.ToString()}";
}
