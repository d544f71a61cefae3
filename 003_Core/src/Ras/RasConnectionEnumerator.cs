using System.Runtime.InteropServices;

namespace Core.Ras
{
    /// <summary>
    /// RAS Connection 목록으로 나열함.
    /// </summary>
    public sealed class RASConnectionEnumerator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private RASConnectionEnumerator()
        {
        }

        /// <summary>
        /// RAS Connection 나열.
        /// </summary>
        public static RASConnection[] GetConnections()
        {
            RASConnection[] conns;
            // Starts with room for one entry; the buffer grows as RasEnumConnections reports the
            // count it needs.
            int count = 1;

            while (true)
            {
                try
                {
                    RASCONN[] rasconns = new RASCONN[count];
                    // The buffer size is counted in bytes; the API rewrites it and the count
                    // through ref and out.
                    int siz = Marshal.SizeOf(typeof(RASCONN)) * count;

                    for (int i=0; i<rasconns.Length; i++)
                    {
                        // Every element needs dwSize set, not just the first, or the API rejects
                        // the buffer.
                        rasconns[i].dwSize = Marshal.SizeOf(typeof(RASCONN));
                    }

                    RasAPI.RasCheck(RasAPI.RasEnumConnections(rasconns, ref siz, out count));

                    if (count > 0)
                    {
                        conns = new RASConnection[count];

                        for (int i=0; i<count; i++)
                        {
                            conns[i] = new RASConnection(rasconns[i]);
                        }
                    }
                    else
                    {
                        conns = new RASConnection[0];
                    }

                    break;
                }
                catch(RASException re)
                {
                    // Error 603 means the buffer was too small; count now holds the needed number
                    // of entries, so the loop retries with a larger array. Any other error is
                    // rethrown.
                    if (re.ErrorCode == 603)
                    {
                        continue;
                    }
                    else
                        throw;
                }
            }

            return conns;
        }
    }
}
