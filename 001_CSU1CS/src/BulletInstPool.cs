/*
 * Reuses bullet objects per bullet type through six idle lists indexed by the type's integer
 * value. RecycleBullet fills the lists and CreateBullet drains them front first, building the
 * subclass for the type when its list is empty. Every bullet, new or reused, is initialised by
 * OnCreate with the given conf.
 */
using System.Collections.Generic;
using UnityEngine;

public class BulletInstPool {

    /// <summary>
    /// Next id for a newly built bullet; reused bullets keep the id they were built with.
    /// </summary>
    private int bulletIdx = 1;

    List<BulletInst>[] idleBulletArr = new List<BulletInst>[6];

    public BulletInstPool() {
        for (int i = 0; i < 6; ++i) {
            idleBulletArr[i] = new List<BulletInst>();
        }
    }

    public void RecycleBullet(BulletInst inst) {
        idleBulletArr[(int)inst.bulletType].Add(inst);
    }

    public BulletInst CreateBullet(BULLET_TYPE type, BulletConf conf) {
        BulletInst ret = null;

        // Types with value 6 or above get null and use up no id.
        if ((int)type >= 6) {
            return null;
        }

        List<BulletInst> arr = idleBulletArr[(int)type];

        if (arr.Count > 0) {
            // The oldest recycled bullet of the type is reused first.
            ret = arr[0];
            arr.RemoveAt(0);
        } else {
            switch (type) {
                case BULLET_TYPE.CURVE: {
                        ret = new CurveBullet(bulletIdx);
                        break;
                    }
                case BULLET_TYPE.TRACK: {
                        ret = new TrackBulletInst(bulletIdx);
                        break;
                    }
                case BULLET_TYPE.REAL:
                    ret = new SeverRealBullet(bulletIdx);
                    break;
                case BULLET_TYPE.EJECTION:
                    ret = new EjectionBulletInst(bulletIdx);
                    break;
                case BULLET_TYPE.TAUNT:
                    ret = new TruntBulletInst(bulletIdx);
                    break;
                default: {
                        ret = new BulletInst(bulletIdx);
                        break;
                    }
            }
            ++bulletIdx;
        }
        ret.OnCreate(conf);
        return ret;
    }
}
