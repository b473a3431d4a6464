/* Stand-in for the Windows Mobile device's coredll.dll: the calls the program makes
   through DllImport, built into libcoredll.so beside the program.
   GradientFill draws on what Mono's Graphics.GetHdc returns: the libgdiplus graphics itself. */
#include <stdint.h>

typedef struct { int32_t x, y; uint16_t red, green, blue, alpha; } Vertex;
typedef struct { uint32_t upperLeft, lowerRight; } Rect;
typedef struct { int32_t x, y; } Point;

int GdipReleaseDC(void *graphics, void *hdc);
int GdipGetDC(void *graphics, void **hdc);
int GdipCreateLineBrushI(const Point *from, const Point *to, uint32_t fromColor, uint32_t toColor, int wrapMode, void **brush);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int width, int height);
int GdipDeleteBrush(void *brush);

static uint32_t Argb(const Vertex *v)
{
    return ((uint32_t)(v->alpha >> 8) << 24) | ((uint32_t)(v->red >> 8) << 16) | ((uint32_t)(v->green >> 8) << 8) | (v->blue >> 8);
}

int GradientFill(void *hdc, const Vertex *vertices, uint32_t vertexCount, const Rect *rects, uint32_t rectCount, uint32_t mode)
{
    void *again = 0;
    int ok = 1;
    GdipReleaseDC(hdc, hdc);
    for (uint32_t i = 0; i < rectCount; i++) {
        const Vertex *a = &vertices[rects[i].upperLeft], *b = &vertices[rects[i].lowerRight];
        Point from = { a->x, a->y }, to = { mode == 1 ? a->x : b->x, mode == 1 ? b->y : a->y };
        void *brush = 0;
        if (GdipCreateLineBrushI(&from, &to, Argb(a), Argb(b), 0, &brush) != 0) { ok = 0; continue; }
        if (GdipFillRectangleI(hdc, brush, a->x, a->y, b->x - a->x, b->y - a->y) != 0) ok = 0;
        GdipDeleteBrush(brush);
    }
    GdipGetDC(hdc, &again);
    return ok;
}

int RegisterHotKey(void *window, int id, int modifiers, int virtualKey)
{
    return 1;
}

int UnregisterFunc1(int modifiers, int virtualKey)
{
    return 1;
}
