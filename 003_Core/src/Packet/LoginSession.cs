/*
 * Holds one user's login session: credentials set by the caller, plus state, expiry, level, config
 * names, server time, address, paid flag and token taken from a pipe-separated reply string.
 * Analysis is the only parser: it keeps the raw reply, removes two substrings, splits on '|' and
 * writes each non-empty field by position into the matching property. The two hashes, levelName
 * and ConfigNum are recomputed on every read from the current uid, pwd and level, so they follow
 * later changes. Nothing is cleared between calls, so a second Analysis call overwrites only the
 * fields it finds non-empty.
 */
using System;
using Core.Common;

namespace Core.Packet
{
    /// <summary>
    /// Marked [Serializable], so field-based serializers store the private backing fields; derived
    /// values such as pwdHash and levelName are not stored and are recomputed after loading.
    /// </summary>
    [Serializable] public class LoginSession
    {
        /// <summary>
        /// Account identifier supplied by the caller; Analysis never writes it, and uidHash is
        /// computed from it on each read.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _uid;
        public string uid
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _uid;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _uid = value;
            }
        }
		/// <summary>
		/// Password supplied by the caller; Analysis never writes it, and pwdHash is derived from
		/// it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _pwd;
        public string pwd
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pwd;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pwd = value;
            }
        }
		/// <summary>
		/// Recomputed through Utility.GetMD5HashFromString on every read and not cached, so
		/// changing pwd changes the result at once; pwd has to be set before this is read.
		/// </summary>
		public string pwdHash
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Utility.GetMD5HashFromString(pwd);
            }
        }
		/// <summary>
		/// Same as pwdHash but over uid; there is no setter, so the hash can only change through
		/// uid.
		/// </summary>
		public string uidHash
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Utility.GetMD5HashFromString(uid);
            }
        }
		/// <summary>
		/// Raw reply exactly as passed to Analysis, before trimming and substring removal; a null
		/// or empty reply leaves the previous value in place.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _loginString;
        public string loginString
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _loginString;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _loginString = value;
            }
        }
		/// <summary>
		/// Only Analysis sets this, and only to true, when field 0 matches the second status
		/// string; nothing in this class resets it to false, so it stays true across later Analysis
		/// calls unless a caller clears it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _isAlreadyLogin;
        public bool IsAlreadyLogin
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _isAlreadyLogin;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _isAlreadyLogin = value;
            }
        }
		/// <summary>
		/// True only when field 0, upper-cased, equals the first status string; any other non-empty
		/// field 0 sets it false, and an empty or missing field 0 leaves it unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _loginState;
        public bool loginState
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _loginState;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _loginState = value;
            }
        }
		/// <summary>
		/// Parsed from field 1 after one substring is replaced by another; null until a reply
		/// supplies a non-empty field 1.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _expireTime;
        public DateTime? expireTime
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _expireTime;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _expireTime = value;
            }
        }
		/// <summary>
		/// Field 2 converted with Utility.ToInt32; stays 0 until a reply supplies it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private int _onlineNum;
        public int onlineNum
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _onlineNum;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _onlineNum = value;
            }
        }
		/// <summary>
		/// Kept as the raw text of field 3; levelName and ConfigNum convert it with Utility.ToInt32
		/// and cast it to UserLevel on each read.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _level;
        public string level
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _level;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _level = value;
            }
        }
		/// <summary>
		/// Empty string when level is null or empty; otherwise, for example, level "2" becomes
		/// (UserLevel)2 and is named through GetUserLevelName, which also handles values outside
		/// the enum.
		/// </summary>
		public string levelName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(level))
                    return "";
                return GetUserLevelName((UserLevel)Utility.ToInt32(level));
            }
        }
		/// <summary>
		/// Maps five levels to fixed strings; Exclusive and any undefined value reach the default
		/// and give an empty string, while GetUserLevelName does give Exclusive a name.
		/// </summary>
		public string ConfigNum
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(level))
                    return "";
                switch ((UserLevel)Utility.ToInt32(level))
                {
                    case UserLevel.Free:
                        return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4734);
                    case UserLevel.Standard:
                        return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4740);
                    case UserLevel.Senior:
                        return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4746);
                    case UserLevel.Super:
                        return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4752);
                    case UserLevel.DSuper:
                        return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4758);
                    default:
                        return "";
                }
            }
        }
		/// <summary>
		/// Fields 4, 5 and 6 of the reply fill gameCfgName, nodeCfgName and loadCfgName in that
		/// order; each keeps its last value when its field is missing or empty.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _gameCfgName;
        public string gameCfgName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _gameCfgName;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_gameCfgName = value;
            }
        }
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _nodeCfgName;
        public string nodeCfgName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _nodeCfgName;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_nodeCfgName = value;
            }
        }
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _loadCfgName;
        public string loadCfgName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _loadCfgName;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_loadCfgName = value;
            }
        }
		/// <summary>
		/// Server clock from field 7, parsed with the same substring replacement as expireTime;
		/// Analysis recomputes Mistiming whenever it sets this.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _serverTime;
        public DateTime? ServerTime
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _serverTime;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_serverTime = value;
            }
        }
		/// <summary>
		/// Field 8 stored as received, with no format check.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _userIP;
        public string UserIP
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _userIP;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_userIP = value;
            }
        }
		/// <summary>
		/// Local time minus server time in ticks of 100 ns, fixed when the reply is parsed;
		/// positive means the local clock is ahead, e.g. local 12:00:05 against server 12:00:00
		/// gives 5 s, which is 50,000,000 ticks. The private setter means only Analysis changes it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private long _mistiming;
        public long Mistiming
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _mistiming;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
				_mistiming = value;
            }
        }
		/// <summary>
		/// True only when field 9 equals the string returned for argument 4740, the same argument
		/// ConfigNum uses for Standard; any other non-empty value sets it false.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _isPaidUser;
        public bool IsPaidUser
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _isPaidUser;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_isPaidUser = value;
            }
        }
		/// <summary>
		/// The constructor sets this to "", so Token is non-null until field 10 of a reply replaces
		/// it.
		/// </summary>
		private string _token;
        public string Token
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _token;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _token = value;
            }
        }
		/// <summary>
		/// Position decides meaning: 0 state, 1 expiry, 2 online count, 3 level, 4 to 6 config
		/// names, 7 server time, 8 address, 9 paid flag, 10 token. A reply with only three fields,
		/// for example, updates positions 0 to 2 and leaves every other property as it was.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Analysis(string loginStr)
        {
            // Null or empty input returns before anything changes, including loginString.
            if (string.IsNullOrEmpty(loginStr)) return;
            loginString = loginStr;
            var loginText = loginStr.Trim();
            // Both substrings are removed from the whole trimmed text before the split, so they
            // disappear from every field; a '|' inside a field value would shift all later
            // positions.
            loginText = loginText.Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4764), "").Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4770), "");
            var arr = loginText.Split('|');
            if (arr == null || arr.Length == 0) return;
            try
            {
                //login state
                if (arr.Length != 0 && !string.IsNullOrEmpty(arr[0]))
                {
                    // Only the field is upper-cased before comparing, so the case of field 0 does
                    // not matter as long as the compared string is itself upper case.
                    if (arr[0].ToUpper() == PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4776))
                        loginState = true;
                    else if (arr[0].ToUpper() == PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4782))
                    {
                        // This branch alone also sets IsAlreadyLogin, which sets it apart from the
                        // final else, where only loginState becomes false.
                        IsAlreadyLogin = true;
                        loginState = false;
                    }
                    else
                        loginState = false;
                }
                //expire time	
                if (arr.Length > 1 && !string.IsNullOrEmpty(arr[1]))
                {
                    // Field 7 gets the same replacement before parsing, so both times share one
                    // text form.
                    var expireStr = arr[1].Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4788), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4680));
                    expireTime = Utility.ToDateTime(expireStr);
                }
                //online num
                if (arr.Length > 2 && !string.IsNullOrEmpty(arr[2]))
                {
                    onlineNum = Utility.ToInt32(arr[2]);
                }
                //level
                if (arr.Length > 3 && !string.IsNullOrEmpty(arr[3]))
                {
                    level = arr[3];
                }
                //game cfg
                if (arr.Length > 4 && !string.IsNullOrEmpty(arr[4]))
                {
                    gameCfgName = arr[4];
                }
                //node cfg
                if (arr.Length > 5 && !string.IsNullOrEmpty(arr[5]))
                {
                    nodeCfgName = arr[5];
                }
                //load cfg
                if (arr.Length > 6 && !string.IsNullOrEmpty(arr[6]))
                {
                    loadCfgName = arr[6];
                }
                //server time
                if (arr.Length > 7 && !string.IsNullOrEmpty(arr[7]))
                {
                    var serverTimeStr = arr[7].Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4788), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4680));
                    ServerTime = Utility.ToDateTime(serverTimeStr);
                    // Reads ServerTime.Value; if the conversion left ServerTime without a value,
                    // this throws InvalidOperationException, after positions 0 to 6 have already
                    // been written.
                    Mistiming = DateTime.Now.Ticks - ServerTime.Value.Ticks;
                }
                //user ip
                if (arr.Length > 8 && !string.IsNullOrEmpty(arr[8]))
                {
                    UserIP = arr[8];
                }
                //is paid user
                if (arr.Length > 9 && !string.IsNullOrEmpty(arr[9]))
                {
                    if (arr[9] == PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4740))
                        IsPaidUser = true;
                    else
                        IsPaidUser = false;
                }
                // Position 10 has no label; its text becomes Token, replacing the empty string set
                // by the constructor.
                if (arr.Length > 10 && !string.IsNullOrEmpty(arr[10]))
                {
                    Token = arr[10];
                }
            }
            catch (Exception ex)
            {
                // Any exception from the conversions reaches the caller; properties assigned
                // before the failure keep their new values.
                throw ex;
            }
        }
		/// <summary>
		/// Static, so it needs no session; six levels map to fixed strings, and any other value
		/// returns the enum's text plus a suffix string, e.g. an undefined value 9 gives "9"
		/// followed by that suffix.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetUserLevelName(UserLevel level)
        {
            switch (level)
            {
                case UserLevel.Free:
                    return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4794);
                case UserLevel.Standard:
                    return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4808);
                case UserLevel.Senior:
                    return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4820);
                case UserLevel.Super:
                    return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4832);
                case UserLevel.DSuper:
                    return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4844);
                case UserLevel.Exclusive:
                    return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4858);
            }
            return level + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4870);
        }
		/// <summary>
		/// Calls LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF first, then sets only _token;
		/// every other string stays null, so code that reads uid, level or the config names before
		/// Analysis must allow null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LoginSession()
        {
			LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
            _token = "";
        }
    }
}
