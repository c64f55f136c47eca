/*
 * Stand-in for Windows' user32.dll, built as libuser32.so for the launcher running under Mono.
 * It holds only the functions that the launcher imports. There is no Windows message queue here:
 * a hot key is accepted but WM_HOTKEY is never delivered, and no display device is reported.
 */

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}

/* Reports no device, so DisplayHelper names every screen with IDS_UNKNOWN. */
int EnumDisplayDevices(const char *lpDevice, unsigned int iDevNum, void *lpDisplayDevice, unsigned int dwFlags)
{
    return 0;
}

int DestroyIcon(void *hIcon)
{
    return 1;
}
