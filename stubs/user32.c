/*
 * Stand-in for the two user32.dll calls of frmMain's window drag (pctFormBackground_MouseDown):
 * ReleaseCapture and SendMessage. Built as libuser32.so, which Mono loads for "user32.dll".
 * It only lets the code run: the window manager's move loop is not rebuilt, so the calls do
 * nothing and report success.
 */
int ReleaseCapture( void )
{
	return 1;
}

int SendMessage( void *hWnd, int msg, int wParam, int lParam )
{
	return 0;
}
