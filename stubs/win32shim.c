/* Stand-in for user32.dll and gdi32.dll: exports the Windows calls that CaptureIe's Browser makes,
 * under their Windows names, and forwards each to the managed window system in Win32.cs, which
 * hands its callbacks to win32shim_register before the first call. CaptureIe.dll.config maps the
 * DLL names onto this library. */

typedef void *(*GetWindowFn)(void *hWnd, int uCmd);
typedef void *(*FindWindowExFn)(void *parent, void *next, const char *className, void *windowTitle);
typedef int (*GetClassNameFn)(int hWnd, char *className, int maxCount);
typedef void *(*GetDCFn)(void *hWnd);
typedef int (*ReleaseDCFn)(void *hWnd, void *hDC);
typedef int (*BitBltFn)(void *hdcDest, int xDest, int yDest, int wDest, int hDest,
	void *hdcSource, int xSrc, int ySrc, int rasterOp);
typedef int (*DeleteObjectFn)(void *hObject);

static GetWindowFn s_getWindow;
static FindWindowExFn s_findWindowEx;
static GetClassNameFn s_getClassName;
static GetDCFn s_getDC;
static ReleaseDCFn s_releaseDC;
static BitBltFn s_bitBlt;
static DeleteObjectFn s_deleteObject;

void win32shim_register(GetWindowFn getWindow, FindWindowExFn findWindowEx,
	GetClassNameFn getClassName, GetDCFn getDC, ReleaseDCFn releaseDC, BitBltFn bitBlt,
	DeleteObjectFn deleteObject) {
	s_getWindow = getWindow;
	s_findWindowEx = findWindowEx;
	s_getClassName = getClassName;
	s_getDC = getDC;
	s_releaseDC = releaseDC;
	s_bitBlt = bitBlt;
	s_deleteObject = deleteObject;
}

void *GetWindow(void *hWnd, int uCmd) {
	return s_getWindow(hWnd, uCmd);
}

void *FindWindowEx(void *parent, void *next, const char *className, void *windowTitle) {
	return s_findWindowEx(parent, next, className, windowTitle);
}

int GetClassName(int hWnd, char *className, int maxCount) {
	return s_getClassName(hWnd, className, maxCount);
}

void *GetDC(void *hWnd) {
	return s_getDC(hWnd);
}

int ReleaseDC(void *hWnd, void *hDC) {
	return s_releaseDC(hWnd, hDC);
}

int BitBlt(void *hdcDest, int xDest, int yDest, int wDest, int hDest,
	void *hdcSource, int xSrc, int ySrc, int rasterOp) {
	return s_bitBlt(hdcDest, xDest, yDest, wDest, hDest, hdcSource, xSrc, ySrc, rasterOp);
}

int DeleteObject(void *hObject) {
	return s_deleteObject(hObject);
}
