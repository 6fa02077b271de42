/* Plain stand-in for the two user32 functions that WinAPI.cs calls to drag the borderless
 * windows; the window manager is not rebuilt, so both only return. */
int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }
