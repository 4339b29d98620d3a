namespace Lorvonia.Core.Enums
{
    /// <summary>
    /// These numbers do not line up with the groups in DalroLiaRatesEnum, so casting between the
    /// two gives the wrong member.
    /// </summary>
    public enum DalroLiaTypes
    {
        Undefined = -1,
        Sofia = 1,
        Lyra = 2,
        Covisure = 3
    }
}
