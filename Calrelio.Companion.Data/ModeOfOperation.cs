/*
 * Lists the modes of operation as enum values numbered zero through eight.
 */
namespace Calrelio.Companion.Data
{
    public enum ModeOfOperation
    {
        STD,
        IDS,
        DFC,
        LSW,
        AXL,
        CHW,
        BAT,
        PWC,
        PKG,
    }
}
