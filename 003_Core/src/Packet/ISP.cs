/*
 * Network operator codes; the last three names alias the first three values.
 */
namespace Core.Packet
{
    public enum ISP
    {
        ChinaTelecom = 0x15d,
        ChinaUnicom = 350,
        ChinaMobile = 0x15f,
        Other = 0x163,
        Dianxin = ChinaTelecom,
        Wangtong = ChinaUnicom,
        Yidong = ChinaMobile
    }
}
