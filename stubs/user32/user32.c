/* STAND-IN for the two entry points of Windows' user32.dll that the instruments call to drag
   their borderless windows; Mono has no user32. Built with gcc into libuser32.dll.so beside each
   program, where Mono looks for user32.dll, so that a press on an instrument's background does not
   throw. Dragging the window itself is Windows' own: these do nothing else. */

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *window, int message, int wParam, int lParam)
{
    return 0;
}
