using UnityEngine;

/// <summary>
/// A snipe shot: once attack is set, the effect flies from startPos at speed toward the target
/// (plus targetOffset), facing it, and stops there.
/// </summary>
public class SnipeBulletController : MonoBehaviour
{
    public Transform targetTans;
    public Vector3 startPos;
    public float speed;
    public bool attack = false;
    public Vector3 targetOffset = Vector3.zero;

    bool started = false;

    void Update()
    {
        if (!attack || targetTans == null)
        {
            started = false;
            return;
        }
        if (!started)
        {
            started = true;
            transform.position = startPos;
        }
        Vector3 dest = targetTans.position + targetOffset;
        Vector3 dir = dest - transform.position;
        float step = speed * Time.deltaTime;
        if (dir.magnitude <= step)
        {
            transform.position = dest;
            attack = false;
            started = false;
            return;
        }
        transform.rotation = Quaternion.LookRotation(dir);
        transform.position += dir.normalized * step;
    }
}
