/* Stand-in for Windows' user32.dll, which Mono doesn't have: FrmMain's title-bar drag
   (panelTop_MouseDown) calls ReleaseCapture and SendMessage(hwnd, WM_SYSCOMMAND, SC_MOVE | HTCAPTION, 0)
   to let Windows move the borderless window. Without Windows' window manager there is nothing to
   move, so both only report success, as user32 does.
   Build: gcc -shared -fPIC -o stubs/user32/libuser32.so stubs/user32/user32.c
   Mono finds it as user32.dll through LD_LIBRARY_PATH=stubs/user32. */

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    return 1;
}
