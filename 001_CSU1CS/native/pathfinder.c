/* The battle's grid path finder behind PathFinderDLL (src/CSU1CS/CSPathFinder.cs).
 * A map is a grid of square cells of 100 pos units (pos = world * 100, as
 * CSBUCMoverBase.CSPointToPathFindPoint makes it): cell (x, y) covers [100x, 100x + 100) on each
 * axis, and all that lies off the grid is blocked. Each cell holds a static block mask and, per
 * block type bit, a count of the dynamic blocks that units standing there set (SetGridBlock and
 * ClearGridBlock, so that overlapping units add up).
 * unitType is the unit's moveBlockFilter read as a bit mask: a block stops a unit when they share a
 * bit, so type 0 is stopped by the map edge alone. unitSize is the unit's footprint, a square of
 * that many cells around its cell; the tests count 0 as 1 (as PathFinder.isPtInStaticBlock does),
 * while Set/ClearGridBlock with 0 block nothing (CSMovement's blockSize truncates small units to 0).
 * The maps come from the Lua side under mapMemIndex; CreateMap is that entry (no C# caller; the
 * battle tests load their map through it). An index with no map is an open field.
 * IsLineThroughForCS takes no index: it uses the map that the last other call named. One battle
 * thread drives it (no locking). */
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define CELL 100        /* pos units per cell */
#define NTYPE 8         /* block type bits that keep dynamic counts */
#define MAXMAP 64
#define MAXPATH 256     /* points the C# buffer holds: 513 ints, the count then x,y pairs */

typedef struct { int f, h, c; } Open;

typedef struct {
    int idx, w, h;
    unsigned char *stat;        /* static block mask per cell */
    unsigned short *dyn;        /* dynamic block count per cell and type bit */
    int *g, *from, *path;       /* A* scratch per cell: cost so far, previous cell, path cells */
    unsigned *mark;             /* 2 * stamp: opened in the current search; 2 * stamp + 1: closed */
    unsigned stamp;
    Open *open;                 /* binary heap on (f, h) */
    int nopen, openCap;
} Map;

static Map *maps[MAXMAP];
static Map *lastMap;

static const int DX[8] = { 1, -1, 0, 0, 1, 1, -1, -1 }, DY[8] = { 0, 0, 1, -1, 1, -1, 1, -1 };

static Map *FindMap(int idx)
{
    int i;
    for (i = 0; i < MAXMAP; i++)
        if (maps[i] && maps[i]->idx == idx)
            return lastMap = maps[i];
    return lastMap = NULL;
}

int ReleaseMap(int mapMemIndex)
{
    int i;
    for (i = 0; i < MAXMAP; i++)
        if (maps[i] && maps[i]->idx == mapMemIndex) {
            Map *m = maps[i];
            if (lastMap == m)
                lastMap = NULL;
            free(m->stat), free(m->dyn), free(m->g), free(m->from), free(m->path), free(m->mark), free(m->open), free(m);
            maps[i] = NULL;
            return 0;
        }
    return -1;
}

/* Loads a map of width * height cells; blocks holds their static masks row by row (NULL: none).
 * A map already under that index is replaced. Returns 0, or -1 when it can't be made. */
int CreateMap(int mapMemIndex, int width, int height, const unsigned char *blocks)
{
    int i, n = width * height;
    if (width <= 0 || height <= 0)
        return -1;
    ReleaseMap(mapMemIndex);
    for (i = 0; i < MAXMAP && maps[i]; i++)
        ;
    if (i == MAXMAP)
        return -1;
    Map *m = calloc(1, sizeof *m);
    m->idx = mapMemIndex;
    m->w = width;
    m->h = height;
    m->stat = calloc(n, 1);
    if (blocks)
        memcpy(m->stat, blocks, n);
    m->dyn = calloc((size_t)n * NTYPE, sizeof *m->dyn);
    m->g = malloc(n * sizeof *m->g);
    m->from = malloc(n * sizeof *m->from);
    m->path = malloc(n * sizeof *m->path);
    m->mark = calloc(n, sizeof *m->mark);
    maps[i] = lastMap = m;
    return 0;
}

static int CellOf(double p)
{
    return (int)floor(p / CELL);
}

static int Blocked(const Map *m, int cx, int cy, int size, int type, int dynamic)
{
    int x, y, b;
    if (size < 1)
        size = 1;
    for (y = cy - (size - 1) / 2; y <= cy + size / 2; y++)
        for (x = cx - (size - 1) / 2; x <= cx + size / 2; x++) {
            if (x < 0 || y < 0 || x >= m->w || y >= m->h)
                return 1;
            int c = y * m->w + x;
            if (m->stat[c] & type)
                return 1;
            for (b = 0; dynamic && b < NTYPE; b++)
                if ((type >> b & 1) && m->dyn[c * NTYPE + b])
                    return 1;
        }
    return 0;
}

static void MarkBlock(int idx, int posX, int posY, int size, int type, int delta)
{
    Map *m = FindMap(idx);
    int cx = CellOf(posX), cy = CellOf(posY), x, y, b;
    if (!m || size <= 0)
        return;
    for (y = cy - (size - 1) / 2; y <= cy + size / 2; y++)
        for (x = cx - (size - 1) / 2; x <= cx + size / 2; x++)
            for (b = 0; b < NTYPE; b++)
                if (x >= 0 && y >= 0 && x < m->w && y < m->h && (type >> b & 1)) {
                    unsigned short *d = &m->dyn[(y * m->w + x) * NTYPE + b];
                    if (delta > 0 || *d > 0)
                        *d += delta;
                }
}

void SetGridBlock(int mapMemIndex, int posX, int posY, unsigned char unitSize, unsigned char unitType)
{
    MarkBlock(mapMemIndex, posX, posY, unitSize, unitType, 1);
}

void ClearGridBlock(int mapMemIndex, int posX, int posY, int unitSize, unsigned char unitType)
{
    MarkBlock(mapMemIndex, posX, posY, unitSize, unitType, -1);
}

char IsPointInStaticBlock(int mapMemIndex, int posX, int posY, unsigned char unitSize, unsigned char unitType)
{
    Map *m = FindMap(mapMemIndex);
    return m && Blocked(m, CellOf(posX), CellOf(posY), unitSize, unitType, 0);
}

/* Free of static and dynamic blocks. */
char IsPointFree(int mapMemIndex, int posX, int posY, unsigned char unitSize, unsigned char unitType)
{
    Map *m = FindMap(mapMemIndex);
    return !m || !Blocked(m, CellOf(posX), CellOf(posY), unitSize, unitType, 1);
}

/* Walks every cell the segment crosses (both side cells where it goes through a corner). */
static int LineFree(const Map *m, double x0, double y0, double x1, double y1, int size, int type)
{
    int cx = CellOf(x0), cy = CellOf(y0), sx = x1 > x0 ? 1 : -1, sy = y1 > y0 ? 1 : -1;
    int n = abs(CellOf(x1) - cx) + abs(CellOf(y1) - cy);
    double dx = fabs(x1 - x0), dy = fabs(y1 - y0);
    double tx = dx > 0 ? (sx > 0 ? (cx + 1.0) * CELL - x0 : x0 - cx * (double)CELL) / dx : HUGE_VAL;
    double ty = dy > 0 ? (sy > 0 ? (cy + 1.0) * CELL - y0 : y0 - cy * (double)CELL) / dy : HUGE_VAL;
    for (;;) {
        if (Blocked(m, cx, cy, size, type, 1))
            return 0;
        if (n <= 0)
            return 1;
        if (tx < ty) {
            cx += sx, tx += CELL / dx, n--;
        } else if (ty < tx) {
            cy += sy, ty += CELL / dy, n--;
        } else {
            if (Blocked(m, cx + sx, cy, size, type, 1) || Blocked(m, cx, cy + sy, size, type, 1))
                return 0;
            cx += sx, cy += sy, tx += CELL / dx, ty += CELL / dy, n -= 2;
        }
    }
}

/* Nonzero when the unit can go straight from begin to end. */
char IsLineThroughForCS(int posBeginX, int posBeginY, int posEndX, int posEndY, unsigned char unitSize, unsigned char unitType)
{
    return !lastMap || LineFree(lastMap, posBeginX, posBeginY, posEndX, posEndY, unitSize, unitType);
}

static int Less(const Open *a, const Open *b)
{
    return a->f != b->f ? a->f < b->f : a->h < b->h;
}

static void Push(Map *m, int f, int h, int c)
{
    int i = m->nopen++;
    if (m->nopen > m->openCap) {
        m->openCap = m->openCap ? m->openCap * 2 : 1024;
        m->open = realloc(m->open, m->openCap * sizeof *m->open);
    }
    Open o = { f, h, c };
    for (; i > 0 && Less(&o, &m->open[(i - 1) / 2]); i = (i - 1) / 2)
        m->open[i] = m->open[(i - 1) / 2];
    m->open[i] = o;
}

static Open Pop(Map *m)
{
    Open top = m->open[0], last = m->open[--m->nopen];
    int i = 0, k;
    while ((k = 2 * i + 1) < m->nopen) {
        if (k + 1 < m->nopen && Less(&m->open[k + 1], &m->open[k]))
            k++;
        if (!Less(&m->open[k], &last))
            break;
        m->open[i] = m->open[k];
        i = k;
    }
    m->open[i] = last;
    return top;
}

static void Emit(int *output, int x, int y)
{
    if (output[0] < MAXPATH) {
        output[1 + 2 * output[0]] = x;
        output[2 + 2 * output[0]] = y;
        output[0]++;
    }
}

/* A* over the cells (8 ways, no corner cutting, costs 10 and 14) from the begin cell to the end
 * cell or to the first cell whose centre lies within radius of the end point; the unit must fit
 * there with its footprint, clear of static and dynamic blocks. output gets the begin point, the
 * turning cells' centres (straight stretches with a free line merged) and the end point, or the
 * centre of the cell reached when it stops short of the end cell. Returns the number of points,
 * 0 when no path exists. Off any map it is the straight line. */
int FindPathAllForCS(int mapMemIndex, int posBeginX, int posBeginY, int posEndX, int posEndY, int radius, int unitSize, unsigned char unitType, int *output)
{
    Map *m = FindMap(mapMemIndex);
    int sx = CellOf(posBeginX), sy = CellOf(posBeginY), ex = CellOf(posEndX), ey = CellOf(posEndY);
    int k, n, goal = -1, tol = (int)(radius * 10LL / CELL);
    output[0] = 0;
    if (!m) {
        Emit(output, posBeginX, posBeginY);
        Emit(output, posEndX, posEndY);
        return output[0];
    }
    if (sx < 0 || sy < 0 || sx >= m->w || sy >= m->h)
        return 0;
    unsigned opened = 2 * ++m->stamp, closed = opened + 1;
    int start = sy * m->w + sx, w = m->w;
    m->nopen = 0;
    m->g[start] = 0;
    m->from[start] = -1;
    m->mark[start] = opened;
    Push(m, 0, 0, start);
    while (m->nopen > 0) {
        Open o = Pop(m);
        int c = o.c, cx = c % w, cy = c / w;
        if (m->mark[c] == closed || o.f - o.h != m->g[c])
            continue;
        m->mark[c] = closed;
        long long gx = cx * (long long)CELL + CELL / 2 - posEndX, gy = cy * (long long)CELL + CELL / 2 - posEndY;
        if ((cx == ex && cy == ey) || gx * gx + gy * gy <= (long long)radius * radius) {
            goal = c;
            break;
        }
        for (k = 0; k < 8; k++) {
            int nx = cx + DX[k], ny = cy + DY[k], nc = ny * w + nx;
            if (Blocked(m, nx, ny, unitSize, unitType, 1)
                || (DX[k] && DY[k] && (Blocked(m, nx, cy, unitSize, unitType, 1) || Blocked(m, cx, ny, unitSize, unitType, 1))))
                continue;
            int g = m->g[c] + (DX[k] && DY[k] ? 14 : 10);
            if (m->mark[nc] == closed || (m->mark[nc] == opened && g >= m->g[nc]))
                continue;
            int adx = abs(nx - ex), ady = abs(ny - ey);
            int h = 10 * (adx > ady ? adx : ady) + 4 * (adx < ady ? adx : ady) - tol;
            h = h > 0 ? h : 0;
            m->g[nc] = g;
            m->from[nc] = c;
            m->mark[nc] = opened;
            Push(m, g + h, h, nc);
        }
    }
    if (goal < 0)
        return 0;
    for (n = 0, k = goal; k >= 0; k = m->from[k])
        m->path[n++] = k;           /* path[n - 1] is the begin cell, path[0] the goal */
    Emit(output, posBeginX, posBeginY);
    int anchor = n - 1;
    for (k = n - 3; k >= 0; k--) {
        int a = m->path[anchor], b = m->path[k];
        if (!LineFree(m, a % w * CELL + CELL / 2, a / w * CELL + CELL / 2, b % w * CELL + CELL / 2, b / w * CELL + CELL / 2, unitSize, unitType)) {
            anchor = k + 1;
            Emit(output, m->path[anchor] % w * CELL + CELL / 2, m->path[anchor] / w * CELL + CELL / 2);
        }
    }
    if (n == 1 || goal == ey * w + ex)
        Emit(output, posEndX, posEndY);
    else
        Emit(output, goal % w * CELL + CELL / 2, goal / w * CELL + CELL / 2);
    return output[0];
}
