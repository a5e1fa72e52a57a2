/* Stand-in for Windows' wininet.dll, built as libwininet.so for Mono: the program only tells
   WinINet that the proxy settings changed, and there is no WinINet here to tell. */
int InternetSetOptionA(void *hInternet, unsigned int dwOption, void *pBuffer, int dwReserved)
{
    return 1;
}
