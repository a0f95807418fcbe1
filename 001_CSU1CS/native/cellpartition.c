/* The battle's cell partition behind CellDLL (src/CSU1CS/CellDLL.cs).
 * Each battle (idx = the manager's raseID) keeps its units hashed into square cells, so that the
 * circle, rect and sector queries visit only the units near the shape. Positions and radii are in
 * world units; a unit is found when its circle (centre, radius) touches the shape.
 * Filters work as CSSkillTargetProc.TargetFilterAgain does on the managed side: a unit passes when
 * (team & teamFilter) != 0 (teamFilter 0: any team) and, when filterAnd > 0, when it has every bit
 * of unitFilter, else any bit of it (unitFilter 0: any unit).
 * Results are sorted nearest first (then by netID), so every client picks the same targets, and at
 * most outputMax netIDs are written. A partition is made by the first CAddUnit of its idx and freed
 * when its last unit leaves. One battle thread drives it (no locking). */
#include <limits.h>
#include <math.h>
#include <stdlib.h>

#define CELL 4.0        /* world units per cell: a few unit diameters */
#define NBUCKET 1024    /* hash buckets for cells and netIDs, a power of two */
#define MAXPART 64      /* battles alive at once */
#define PI 3.14159265358979323846

typedef struct {
    int id, team, filter, cx, cy, used;
    double x, y, r;
    int cprev, cnext, inext;    /* cell chain (two-way), netID chain or free list; -1 ends */
} Unit;

typedef struct { double d; int id; } Hit;

typedef struct {
    int idx, count, top, cap, freeSlot, nhit, hitCap;   /* top: slots handed out so far */
    double maxR;                /* largest unit radius seen, widens the cells a query visits */
    Unit *u;
    Hit *hit;
    int cellHead[NBUCKET], idHead[NBUCKET];
} Partition;

enum { CIRCLE, RECT, SECTOR };

typedef struct {
    int kind;
    double cx, cy, r;           /* centre; radius of circle and sector */
    double ax, ay, w, h;        /* unit axis; rect size across and along it */
    double half;                /* sector half angle */
} Shape;

static Partition *parts[MAXPART];

static Partition *FindPartition(int idx, int create)
{
    int i, freeIdx = -1;
    for (i = 0; i < MAXPART; i++) {
        if (parts[i] && parts[i]->idx == idx)
            return parts[i];
        if (!parts[i] && freeIdx < 0)
            freeIdx = i;
    }
    if (!create || freeIdx < 0)
        return NULL;
    Partition *p = calloc(1, sizeof *p);
    p->idx = idx;
    p->freeSlot = -1;
    for (i = 0; i < NBUCKET; i++)
        p->cellHead[i] = p->idHead[i] = -1;
    return parts[freeIdx] = p;
}

static unsigned CellHash(int cx, int cy)
{
    return ((unsigned)cx * 73856093u ^ (unsigned)cy * 19349663u) & (NBUCKET - 1);
}

static unsigned IdHash(int id)
{
    return ((unsigned)id * 2654435761u) >> 22;
}

static int FindUnit(Partition *p, int id)
{
    int s;
    for (s = p->idHead[IdHash(id)]; s >= 0 && p->u[s].id != id; s = p->u[s].inext)
        ;
    return s;
}

static void LinkCell(Partition *p, int s)
{
    Unit *u = &p->u[s];
    u->cx = (int)floor(u->x / CELL);
    u->cy = (int)floor(u->y / CELL);
    int *head = &p->cellHead[CellHash(u->cx, u->cy)];
    u->cprev = -1;
    u->cnext = *head;
    if (*head >= 0)
        p->u[*head].cprev = s;
    *head = s;
}

static void UnlinkCell(Partition *p, int s)
{
    Unit *u = &p->u[s];
    if (u->cprev >= 0)
        p->u[u->cprev].cnext = u->cnext;
    else
        p->cellHead[CellHash(u->cx, u->cy)] = u->cnext;
    if (u->cnext >= 0)
        p->u[u->cnext].cprev = u->cprev;
}

void CAddUnit(double posX, double posY, int netId, double radius, int objType, int teamIdx, int idx)
{
    /* objType is the unit's filter mask (CSGameObjMgr passes unit.unitFilter). */
    Partition *p = FindPartition(idx, 1);
    if (!p)
        return;
    int s = FindUnit(p, netId);
    if (s >= 0) {
        UnlinkCell(p, s);
    } else {
        if (p->freeSlot >= 0) {
            s = p->freeSlot;
            p->freeSlot = p->u[s].inext;
        } else {
            if (p->top == p->cap) {
                p->cap = p->cap ? p->cap * 2 : 64;
                p->u = realloc(p->u, p->cap * sizeof *p->u);
            }
            s = p->top++;
        }
        unsigned b = IdHash(netId);
        p->u[s].used = 1;
        p->u[s].id = netId;
        p->u[s].inext = p->idHead[b];
        p->idHead[b] = s;
        p->count++;
    }
    Unit *u = &p->u[s];
    u->x = posX;
    u->y = posY;
    u->r = radius;
    u->filter = objType;
    u->team = teamIdx;
    if (radius > p->maxR)
        p->maxR = radius;
    LinkCell(p, s);
}

void CRemoveUnit(int netId, int idx)
{
    Partition *p = FindPartition(idx, 0);
    int s, *link;
    if (!p)
        return;
    for (link = &p->idHead[IdHash(netId)]; *link >= 0 && p->u[*link].id != netId; link = &p->u[*link].inext)
        ;
    if ((s = *link) < 0)
        return;
    *link = p->u[s].inext;
    UnlinkCell(p, s);
    p->u[s].used = 0;
    p->u[s].inext = p->freeSlot;
    p->freeSlot = s;
    if (--p->count == 0) {
        int i;
        for (i = 0; i < MAXPART; i++)
            if (parts[i] == p)
                parts[i] = NULL;
        free(p->u);
        free(p->hit);
        free(p);
    }
}

void CUpdateUnitPos(int netId, double newX, double newY, double oldX, double oldY, int idx)
{
    /* The old position is not needed: the partition keeps each unit's current one. Units never
     * added (the commander) are ignored. */
    Partition *p = FindPartition(idx, 0);
    int s = p ? FindUnit(p, netId) : -1;
    if (s < 0)
        return;
    Unit *u = &p->u[s];
    u->x = newX;
    u->y = newY;
    if ((int)floor(newX / CELL) != u->cx || (int)floor(newY / CELL) != u->cy) {
        UnlinkCell(p, s);
        LinkCell(p, s);
    }
}

void CSetUnitFilter(int netID, int newFilter, int idx)
{
    Partition *p = FindPartition(idx, 0);
    int s = p ? FindUnit(p, netID) : -1;
    if (s >= 0)
        p->u[s].filter = newFilter;
}

void CSetUnitTeam(int netId, int teamIdx, int idx)
{
    Partition *p = FindPartition(idx, 0);
    int s = p ? FindUnit(p, netId) : -1;
    if (s >= 0)
        p->u[s].team = teamIdx;
}

static int Passes(const Unit *u, int teamFilter, int unitFilter, int filterAnd)
{
    if (teamFilter && !(u->team & teamFilter))
        return 0;
    if (!unitFilter)
        return 1;
    return filterAnd > 0 ? (u->filter & unitFilter) == unitFilter : (u->filter & unitFilter) != 0;
}

/* Squared distance from (px,py) to the segment from the origin to (ex,ey). */
static double SegDist2(double px, double py, double ex, double ey)
{
    double t = (px * ex + py * ey) / (ex * ex + ey * ey);
    t = t < 0 ? 0 : t > 1 ? 1 : t;
    px -= t * ex;
    py -= t * ey;
    return px * px + py * py;
}

static int Touches(const Shape *q, const Unit *u)
{
    double dx = u->x - q->cx, dy = u->y - q->cy, r = u->r, d2 = dx * dx + dy * dy;
    if (q->kind == RECT) {
        double across = fabs(dy * q->ax - dx * q->ay) - q->w / 2, along = fabs(dx * q->ax + dy * q->ay) - q->h / 2;
        across = across > 0 ? across : 0;
        along = along > 0 ? along : 0;
        return across * across + along * along <= r * r;
    }
    if (d2 > (q->r + r) * (q->r + r))
        return 0;
    if (q->kind == CIRCLE || d2 <= r * r || q->half >= PI)
        return 1;
    if (dx * q->ax + dy * q->ay >= sqrt(d2) * cos(q->half))
        return 1;
    /* Outside the angle: the body may still reach over one of the two edges. */
    double c = cos(q->half) * q->r, s = sin(q->half) * q->r;
    return SegDist2(dx, dy, q->ax * c - q->ay * s, q->ay * c + q->ax * s) <= r * r
        || SegDist2(dx, dy, q->ax * c + q->ay * s, q->ay * c - q->ax * s) <= r * r;
}

static void AddHit(Partition *p, const Shape *q, const Unit *u)
{
    if (p->nhit == p->hitCap) {
        p->hitCap = p->hitCap ? p->hitCap * 2 : 256;
        p->hit = realloc(p->hit, p->hitCap * sizeof *p->hit);
    }
    double dx = u->x - q->cx, dy = u->y - q->cy;
    p->hit[p->nhit].d = dx * dx + dy * dy;
    p->hit[p->nhit++].id = u->id;
}

static int CompareHit(const void *a, const void *b)
{
    const Hit *x = a, *y = b;
    if (x->d != y->d)
        return x->d < y->d ? -1 : 1;
    return (x->id > y->id) - (x->id < y->id);
}

static int Query(int idx, const Shape *q, int exceptId, int *output, int outputMax, int teamFilter, int unitFilter, int filterAnd)
{
    Partition *p = FindPartition(idx, 0);
    int i, n;
    if (!p)
        return 0;
    p->nhit = 0;
    double reach = (q->kind == RECT ? hypot(q->w, q->h) / 2 : q->r) + p->maxR;
    double x0 = floor((q->cx - reach) / CELL), x1 = floor((q->cx + reach) / CELL);
    double y0 = floor((q->cy - reach) / CELL), y1 = floor((q->cy + reach) / CELL);
    if ((x1 - x0 + 1) * (y1 - y0 + 1) > p->count) {
        /* A shape wider than the crowd: a plain scan is cheaper than its cells. */
        for (i = 0; i < p->top; i++) {
            Unit *u = &p->u[i];
            if (u->used && u->id != exceptId && Passes(u, teamFilter, unitFilter, filterAnd) && Touches(q, u))
                AddHit(p, q, u);
        }
    } else {
        int cx, cy, s;
        for (cy = (int)y0; cy <= (int)y1; cy++)
            for (cx = (int)x0; cx <= (int)x1; cx++)
                for (s = p->cellHead[CellHash(cx, cy)]; s >= 0; s = p->u[s].cnext) {
                    Unit *u = &p->u[s];
                    if (u->cx == cx && u->cy == cy && u->id != exceptId
                        && Passes(u, teamFilter, unitFilter, filterAnd) && Touches(q, u))
                        AddHit(p, q, u);
                }
    }
    qsort(p->hit, p->nhit, sizeof *p->hit, CompareHit);
    n = p->nhit < outputMax ? p->nhit : outputMax;
    for (i = 0; i < n; i++)
        output[i] = p->hit[i].id;
    return n;
}

/* Units around netID within range, the unit itself left out. */
int CGetNeighbors(int netID, double range, int *output, int outputMax, int teamFilter, int unitFilter, int idx)
{
    Partition *p = FindPartition(idx, 0);
    int s = p ? FindUnit(p, netID) : -1;
    if (s < 0)
        return 0;
    Shape q = { CIRCLE, p->u[s].x, p->u[s].y, range };
    return Query(idx, &q, netID, output, outputMax, teamFilter, unitFilter, 0);
}

int CGetUnitInCircle(double center_x, double center_y, double radius, int *output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx)
{
    Shape q = { CIRCLE, center_x, center_y, radius };
    return Query(idx, &q, INT_MIN, output, outputMax, teamFilter, unitFilter, filterAnd);
}

/* rectWidth runs across (rectRotateX, rectRotateY), rectHeight along it (the bullets pass width and
 * flight length); a zero direction stands for +y, leaving the rect axis aligned. */
int CGetUnitInRect(double center_x, double center_y, double rectWidth, double rectHeight, double rectRotateX, double rectRotateY, int *output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx)
{
    double len = hypot(rectRotateX, rectRotateY);
    Shape q = { RECT, center_x, center_y, 0, len > 0 ? rectRotateX / len : 0, len > 0 ? rectRotateY / len : 1, rectWidth, rectHeight };
    return Query(idx, &q, INT_MIN, output, outputMax, teamFilter, unitFilter, filterAnd);
}

/* A sector with its apex at the centre, facing the point (fatest_x, fatest_y), theta its whole
 * opening in radians (four sectors of 90 degrees cover a circle in CSTargetFuncs). */
int CGetUnitInSector(double center_x, double center_y, double radius, double fatest_x, double fatest_y, double theta, int *output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx)
{
    double ax = fatest_x - center_x, ay = fatest_y - center_y, len = hypot(ax, ay);
    Shape q = { SECTOR, center_x, center_y, radius, len > 0 ? ax / len : 1, len > 0 ? ay / len : 0, 0, 0, theta / 2 };
    return Query(idx, &q, INT_MIN, output, outputMax, teamFilter, unitFilter, filterAnd);
}
