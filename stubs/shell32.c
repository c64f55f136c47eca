/*
 * Stand-in for Windows' shell32.dll, built as libshell32.so for the launcher running under Mono.
 * SHGetFileInfo reports no icon, so a folder shortcut shows the ICO_NO_IMAGE placeholder.
 */

void *SHGetFileInfo(const void *pszPath, unsigned int dwFileAttributes, void *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
    return 0;
}
