/*
 * Extends Zone with two plain settable properties, adding no behavior of its own.
 */
using System;
using Core.Packet;
using ZennoTor.Controls;
using System.Security.Cryptography;
using static System.String;

namespace ZennoTor.Forms.Sub
{
    public class ZoneInfo : Zone
    {
        public int delay { get; set; }
        public string lost { get; set; }
    }
}
