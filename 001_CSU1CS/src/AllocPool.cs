/*
 * Keeps per-type FIFO queues of recycled skill attack objects so they can be reused instead of
 * reallocated. An Alloc call hands back the oldest recycled object when its queue has one, and
 * builds a new one from the start parameters only when the queue is empty. The matching Recycle
 * call puts an object back for later reuse.
 */
using System.Collections.Generic;

internal class AllocPool
{
    private Queue<MeleeAttackSimp> listMeleeAttackSimp
        = new Queue<MeleeAttackSimp>();

    private Queue<ShootAttackSimp> listShootAttackSimp
        = new Queue<ShootAttackSimp>();

    private Queue<LightningAttackSimp> listLightningAttackSimp
        = new Queue<LightningAttackSimp>();

    private Queue<CurveShootAttackSimp> listCurveShootAttackSimp
        = new Queue<CurveShootAttackSimp>();

    private MeleeAttackSimp MeleeAttackSimpAlloc(ref SimpSkillStartParam param)
    {
        // A reused object comes back exactly as it was recycled; param is used only by the
        // constructor.
        if (listMeleeAttackSimp.Count > 0)
        {
            return listMeleeAttackSimp.Dequeue();
        }

        MeleeAttackSimp newElement = new MeleeAttackSimp(ref param);
        return newElement;
    }

    private void MeleeAttackSimpRecycle(MeleeAttackSimp melee)
    {
        listMeleeAttackSimp.Enqueue(melee);
    }

    private ShootAttackSimp ShootAttackSimpAlloc(ref SimpSkillStartParam param)
    {
        if (listShootAttackSimp.Count > 0)
        {
            return listShootAttackSimp.Dequeue();
        }

        ShootAttackSimp newElement = new ShootAttackSimp(ref param);
        return newElement;
    }

    private void ShootAttackSimpRecycle(ShootAttackSimp item)
    {
        listShootAttackSimp.Enqueue(item);
    }
}
