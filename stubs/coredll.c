/* Stand-in for Windows CE's coredll.dll. An HDC here is a libgdiplus Graphics. */
#include <cairo/cairo.h>
#include <X11/Xlib.h>

typedef struct
{
	int backend;
	cairo_t *ct;
} *HDC;

int GdiplusStartup(unsigned long *, void *, void *);
int GdipCreateFromXDrawable_linux(Drawable, Display *, HDC *);

int BitBlt(HDC dest, int x, int y, int w, int h, HDC src, int xSrc, int ySrc, unsigned rop)
{
	cairo_set_source_surface(dest->ct, cairo_get_target(src->ct), x - xSrc, y - ySrc);
	cairo_rectangle(dest->ct, x, y, w, h);
	cairo_fill(dest->ct);
	return 1;
}

HDC GetDC(Window hwnd)
{
	static Display *dpy;
	unsigned long token;
	struct { unsigned version; void *debug; int noThread, noCodecs; } input = { 1 };
	HDC dc = 0;

	if (!dpy)
		dpy = XOpenDisplay(0);
	GdiplusStartup(&token, &input, 0);
	GdipCreateFromXDrawable_linux(hwnd ? hwnd : DefaultRootWindow(dpy), dpy, &dc);
	return dc;
}
