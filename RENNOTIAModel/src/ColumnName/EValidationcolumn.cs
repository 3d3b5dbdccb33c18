namespace RENNOTIA.Model
{
    /// <summary>
    /// Which checks DataValidation runs on the rows it is given (tags, local state, repeats, values).
    /// </summary>
    public enum EValidationcolumn
    {
        none = 0,
        all = 1,
        tag = 2,
        localstate = 3,
        localState_tag = 4,
        RepeatTag = 5,
        Repeat = 6,
        IsFailRepeat = 7,
        Cpc = 8,
        value = 9
    }
}
