using UnityEngine;

/// <summary>
/// A drone flying around its unit: born at an offset from the centre, then sent at a target (an
/// object or a battle unit) to hit it after hitDelay.
/// </summary>
public interface IBGCUDroneController
{
    void OnBorn(Transform _root, Transform _center, Vector3 _bornOffset);
    void HitTarget(GameObject _target, float _hitDelay, float _offset);
    void HitCSBUTarget(CSU1CS.CSBattleUnit _target, float _hitDelay);
    void SetHitEfx(GameObject _hitEfx, float lifeTime);
}
