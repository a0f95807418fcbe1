/*
 * Plain data for one camera placement: id, wave, position, rotation angles, speed and related
 * tuning values, all with defaults.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class CameraConfig
{
    public int id;
    public int wave;
    public Vector3 pos = Vector3.zero;
    public Vector3 euler_angle = Vector3.zero;//相机参数挂载顺序是y,z,x
    public float move_speed = 15f;
    public float continue_minute = 0.1f;
    public float reduce_rate = 0.05f;
    public bool skill_move = false;
    public CameraConfig()
    {

    }
}
