/*
 * Simulates one quad particle belonging to a GSSimpleParticleSystem. Reset starts it, and Update
 * advances its time, position and rotation. The Get methods then build its vertices, UVs and color
 * from the parent's curves, sampled at the normalised phase now. IsEnd reports when its lifetime
 * has run out.
 */
using UnityEngine;

public class GSSimpleParticle {
    private Vector3[] vertices = new Vector3[4];
    private Vector2[] uvs = new Vector2[4];

    private Vector3 mainPosition;
    private Vector3 position;
    private Vector3 rotation;
    private Vector3 rotationVeloc;
    private float lifeTime;
    private float life;
    private GSSimpleParticleSystem parent;
    private Vector3 speed;
    private float gravity;
    private float duration;
    private bool follow;
    private Vector3 orgPosition;
    private float timer;
    public float now;
    private bool isEnd;

    public void OnDestroy() {
        parent = null;
    }

    public void Reset(Vector3 _mainPosition, Vector3 _postion, Vector3 _rotation, Vector3 _rotationVeloc, float _lifeTime, Vector3 _speed, float _gravity, float _duration, GSSimpleParticleSystem _parent, bool _follow) {
        mainPosition = _mainPosition;
        position = _postion;
        rotation = _rotation;
        rotationVeloc = _rotationVeloc;
        lifeTime = _lifeTime;
        speed = _speed;
        gravity = _gravity;
        parent = _parent;
        duration = _duration;
        follow = _follow;
        orgPosition = _postion;
        timer = 0;
        now = 0;
        life = 0;
        isEnd = false;
    }

    public void Update(float deltaTime, Vector3 curPosition) {
        // now is the phase within the current duration cycle, taken before timer advances;
        // duration 2 and timer 3 give 0.5.
        now = (timer%duration)/duration;
        timer += deltaTime;

        //旋轉
        Vector3 velocOverTime = parent.velocOverTime.GetVelocity(now);
        rotation += rotationVeloc*deltaTime;
        //位置
        if (follow) {
            position = orgPosition + speed*timer;
        } else {
            // Without follow, subtracting how far curPosition has moved from mainPosition keeps
            // the particle from moving along with it.
            position = orgPosition - (curPosition-mainPosition) + speed*timer;
        }
        // Constant-acceleration fall: gravity 9.8 at timer 1 lowers y by 4.9.
        position.y -= 0.5f*timer*timer*gravity;
        if (timer > lifeTime) {
            // Stays true until the next Reset.
            isEnd = true;
        }
    }

    public bool IsEnd() {
        return isEnd;
    }

    public Vector2[] GetUV() {
        uvs = parent.sheetAnimation.GetUV(now);
        return uvs;
    }

    public Vector3[] GetVertices() {
        //size
        Vector3 size = parent.size.GetSize(now)*parent.startSize;

        // Builds an upright quad centred on the origin in the XY plane, with corners ordered
        // bottom-left, top-left, top-right, bottom-right.
        vertices[0].x = size.x * -0.5f;
        vertices[0].y = size.y * -0.5f;
        vertices[0].z = 0;

        vertices[1].x = size.x * -0.5f;
        vertices[1].y = size.y * 0.5f;
        vertices[1].z = 0;

        vertices[2].x = size.x * 0.5f;
        vertices[2].y = size.y * 0.5f;
        vertices[2].z = 0;

        vertices[3].x = size.x * 0.5f;
        vertices[3].y = size.y * -0.5f;
        vertices[3].z = 0;

        // Each corner is turned by the particle's Euler rotation first and the parent's facing
        // second, then moved by position.
        Quaternion qua = parent.GetFaceDirection();
        qua *= Quaternion.Euler(rotation);
        vertices[0] = qua*vertices[0] + position;
        vertices[1] = qua*vertices[1] + position;
        vertices[2] = qua*vertices[2] + position;
        vertices[3] = qua*vertices[3] + position;

        // The same array is refilled on every call, so a caller that keeps the corners must copy
        // them first.
        return vertices;
    }

    public Color GetColor() {
        if (parent.color.enable) {

            return parent.color.GetColor(now)*parent.startColor;
        } else {
            return parent.startColor;
        }
    }
}
