/*
 * Holds one route entry as a destination address and its subnet mask, both kept as strings with no
 * parsing or format check.
 */
using System;
using Core.Common;
using LOES243EbYKmKmg9PG;

namespace Core.Packet
{
    /// <summary>
    /// 路由表
    /// </summary>
    [Serializable]
    public class Route
    {
        /// <summary>
        /// Stays null until assigned; the class does not check that it and Mask form a valid pair.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _destinationIp;
        /// <summary>
        /// 目标IP
        /// </summary>
        public string DestinationIp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _destinationIp;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _destinationIp = value;
            }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _mask;
        /// <summary>
        /// 目标IP子网掩码
        /// </summary>
        public string Mask
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _mask;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_mask = value;
            }
        }
		/// <summary>
		/// Calls GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF through the LOES243EbYKmKmg9PG using directive
		/// and leaves both properties null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Route()
        {
            GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
        }
    }
}
