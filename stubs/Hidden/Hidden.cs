// Stand-in for the obfuscator's runtime: its start calls do nothing, and each hidden-string
// accessor answers the neutral placeholder "#" + id. Nothing is decoded here.
namespace LOES243EbYKmKmg9PG
{
    public static class GnrIWmdSCJyrvlrpKd
    {
        public static void Rm14NSTzD2LnF() { }

        public static void cWB0HUizg5Cbg() { }
    }
}

namespace PRyNfW6mjuaTGj2S0j
{
    public static class x2e4SAFyXo7xT4t2H1
    {
        public static string x18ZyIKtY(int id)
        {
            return "#" + id;
        }
    }
}
