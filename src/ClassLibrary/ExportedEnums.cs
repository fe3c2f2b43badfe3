/*
 * Enums shared across the library: per-service codes 1001 to 1009 with no 1003, a plain service
 * list, and synch outcomes.
 */
namespace ClassLibrary
{
    public enum ServicesPermitionEnum
    {
        Vertex = 1001,
        DTTS = 1002,
        Syrian = 1004,
        Saudi = 1005,
        CYVATRA = 1006,
        Salla =1007,
        Zid=1008,
        TalreRo=1009
    }
    /// <summary>
    /// Implicit values run 0 to 8 in a different order from ServicesPermitionEnum, so matching
    /// names do not share numbers.
    /// </summary>
    public enum ServicesEnum
    {

        General,
        Vertex,
        DTTS,
        CYVATRA,
        Salla,
        Saudi,
        Syrian,
        TalreRo,
        Zid
    }
    public enum SynchTypeEnum
    {

        Export =0,
        Import =1,
        Faild=2
    }
}
