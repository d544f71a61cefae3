/* Stand-in for Windows wininet.dll (built into libwininet.so): InternetGetConnectedState answers
 * connected through a LAN. */
int InternetGetConnectedState(unsigned *flags, unsigned reserved)
{
    if (flags) *flags = 0x02; /* INTERNET_CONNECTION_LAN */
    return 1;
}
