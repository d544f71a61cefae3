// Stand-in for the obfuscator's string pools: Strings.Get(n) and each Strs.sNNNN answer the
// neutral placeholder "#" + n (decimal id). Nothing is decoded here.
namespace Core.Common
{
    public static class Strings
    {
        public static string Get(int id)
        {
            return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
        }
    }
}

namespace Core.Handler.Gateway.Ymgr
{
    public static class Strs
    {
        public const string s422 = "#422";
        public const string s538 = "#538";
        public const string s626 = "#626";
        public const string s694 = "#694";
        public const string s794 = "#794";
        public const string s886 = "#886";
        public const string s992 = "#992";
        public const string s1022 = "#1022";
        public const string s1064 = "#1064";
        public const string s1158 = "#1158";
        public const string s1240 = "#1240";
        public const string s1256 = "#1256";
        public const string s1276 = "#1276";
        public const string s1298 = "#1298";
        public const string s1312 = "#1312";
        public const string s1332 = "#1332";
        public const string s1350 = "#1350";
        public const string s1366 = "#1366";
        public const string s1384 = "#1384";
        public const string s1394 = "#1394";
        public const string s1420 = "#1420";
        public const string s1436 = "#1436";
        public const string s1456 = "#1456";
        public const string s1474 = "#1474";
        public const string s1492 = "#1492";
        public const string s1504 = "#1504";
        public const string s1520 = "#1520";
        public const string s1536 = "#1536";
        public const string s6824 = "#6824";
        public const string s6842 = "#6842";
        public const string s7594 = "#7594";
        public const string s9754 = "#9754";
        public const string s10618 = "#10618";
        public const string s11056 = "#11056";
        public const string s11084 = "#11084";
        public const string s11094 = "#11094";
        public const string s11104 = "#11104";
        public const string s11222 = "#11222";
        public const string s11230 = "#11230";
        public const string s11238 = "#11238";
        public const string s11246 = "#11246";
        public const string s11254 = "#11254";
        public const string s15446 = "#15446";
        public const string s15604 = "#15604";
        public const string s15630 = "#15630";
        public const string s16208 = "#16208";
        public const string s16280 = "#16280";
        public const string s16916 = "#16916";
        public const string s17638 = "#17638";
        public const string s20204 = "#20204";
        public const string s20384 = "#20384";
        public const string s20472 = "#20472";
        public const string s21134 = "#21134";
        public const string s21282 = "#21282";
        public const string s23368 = "#23368";
        public const string s25192 = "#25192";
        public const string s25258 = "#25258";
        public const string s25394 = "#25394";
        public const string s25422 = "#25422";
        public const string s25470 = "#25470";
        public const string s25520 = "#25520";
        public const string s25658 = "#25658";
        public const string s26272 = "#26272";
        public const string s26288 = "#26288";
        public const string s26300 = "#26300";
        public const string s26322 = "#26322";
        public const string s26334 = "#26334";
        public const string s26400 = "#26400";
        public const string s26418 = "#26418";
        public const string s26434 = "#26434";
        public const string s26462 = "#26462";
        public const string s26656 = "#26656";
        public const string s26670 = "#26670";
        public const string s26682 = "#26682";
        public const string s26694 = "#26694";
        public const string s26718 = "#26718";
        public const string s26730 = "#26730";
        public const string s26758 = "#26758";
        public const string s26768 = "#26768";
        public const string s26808 = "#26808";
        public const string s26818 = "#26818";
        public const string s26838 = "#26838";
        public const string s26878 = "#26878";
        public const string s26888 = "#26888";
        public const string s26908 = "#26908";
        public const string s26938 = "#26938";
        public const string s26980 = "#26980";
        public const string s26990 = "#26990";
        public const string s27002 = "#27002";
        public const string s27030 = "#27030";
        public const string s27046 = "#27046";
        public const string s27074 = "#27074";
        public const string s27106 = "#27106";
        public const string s27162 = "#27162";
        public const string s27176 = "#27176";
        public const string s27192 = "#27192";
        public const string s27220 = "#27220";
        public const string s27228 = "#27228";
        public const string s27254 = "#27254";
        public const string s27270 = "#27270";
        public const string s27288 = "#27288";
        public const string s27304 = "#27304";
        public const string s27334 = "#27334";
        public const string s27350 = "#27350";
        public const string s27374 = "#27374";
        public const string s27388 = "#27388";
        public const string s27422 = "#27422";
        public const string s27458 = "#27458";
        public const string s27474 = "#27474";
        public const string s27538 = "#27538";
        public const string s27604 = "#27604";
        public const string s27668 = "#27668";
        public const string s27692 = "#27692";
        public const string s27714 = "#27714";
        public const string s27784 = "#27784";
        public const string s27840 = "#27840";
        public const string s27852 = "#27852";
        public const string s27868 = "#27868";
        public const string s27888 = "#27888";
        public const string s27900 = "#27900";
        public const string s27928 = "#27928";
        public const string s27952 = "#27952";
        public const string s27980 = "#27980";
        public const string s30068 = "#30068";
        public const string s31096 = "#31096";
        public const string s31104 = "#31104";
        public const string s31116 = "#31116";
        public const string s31146 = "#31146";
        public const string s31172 = "#31172";
        public const string s31196 = "#31196";
        public const string s31220 = "#31220";
        public const string s31240 = "#31240";
        public const string s31250 = "#31250";
    }
}
