/* A stand-in for Windows' shell32 ShellAbout, which these machines lack. The build makes
   libshell32.so from it beside SudokuGame.exe, where Mono finds it for [DllImport("shell32.dll")].
   Instead of the Windows about box, it writes the title and the text to standard output. */
#include <stdio.h>

int ShellAbout(void *hWnd, const char *szApp, const char *szOtherStuff, void *hIcon)
{
    printf("%s\n%s\n", szApp, szOtherStuff);
    fflush(stdout);
    return 1;
}
