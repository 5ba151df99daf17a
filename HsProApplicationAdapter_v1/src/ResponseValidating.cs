/// <summary>
/// Immutable record of four strings describing a response cause: its code, name, field and the
/// message type it validates. They are set once in the constructor and exposed only through
/// getters, and no value is checked or normalised.
/// </summary>
public class ResponseValidating
{
    private readonly string _respCauseCode;
    private readonly string _respCauseName;
    private readonly string _validatingMsgType;
    private readonly string _respCauseField;

    public ResponseValidating(string respCauseCode, string respCauseName, string validatingMsgType, string respCauseField)
    {
        _respCauseCode = respCauseCode;
        _respCauseName = respCauseName;
        _validatingMsgType = validatingMsgType;
        _respCauseField = respCauseField;
    }

    public string RespCauseCode
    {
        get
        {
            return _respCauseCode;
        }
    }

    public string RespCauseName
    {
        get
        {
            return _respCauseName;
        }
    }

    public string ValidatingMsgType
    {
        get
        {
            return _validatingMsgType;
        }
    }

    public string RespCauseField
    {
        get
        {
            return _respCauseField;
        }
    }
}
