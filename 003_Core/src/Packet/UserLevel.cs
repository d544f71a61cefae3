/*
 * Account tiers with ascending, spaced values; Mistake equals zero, the default.
 */
namespace Core.Packet
{
    public enum UserLevel
    {
        Mistake = 0,
        Free = 15,
        Standard = 20,
        Senior = 50,
        Super = 100,
        DSuper = 150,
        Exclusive = 200
    }
}
