/*
 * Holds one notification message as plain settable properties: an id, title, content, url and
 * optional expiry. Nothing here parses, checks or compares the values; filling and reading them is
 * left to the code that uses the class. Being [Serializable], it lets field-based serializers
 * store the backing fields directly.
 */
using System;
using Core.Common;

namespace Core.Packet
{
    /// <summary>
    /// 消息包体
    /// </summary>
	[Serializable] public class NotifyInfo
    {
		/// <summary>
		/// Kept as a string, so any identifier format is accepted as is; it stays null until
		/// assigned.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _id;
        public string id
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _id = value;
            }
        }
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _title;
        /// <summary>
        /// 消息标题
        /// </summary>
        public string title
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _title;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _title = value;
            }
        }
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _content;
        /// <summary>
        /// 消息内容
        /// </summary>
        public string content
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _content;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _content = value;
            }
        }
		/// <summary>
		/// Stored without any format check; null until assigned.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private string _url;
        /// <summary>
        /// url
        /// </summary>
        public string url
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _url;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _url = value;
            }
        }
		/// <summary>
		/// Nullable, so a message can carry no expiry at all; nothing in this class compares it
		/// with the current time.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _expire;
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime? expire
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _expire;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
				_expire = value;
            }
        }
		/// <summary>
		/// Calls LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF and sets no fields, so every
		/// property starts as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NotifyInfo()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
        }
    }
}
