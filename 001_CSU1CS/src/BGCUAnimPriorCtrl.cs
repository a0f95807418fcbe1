/*
 * Keeps a list of requested legacy animations with priorities and plays only the highest-priority
 * one. PlayAnim and StopAnim edit the list and call RefreshAnimPlay, which picks a winner and
 * stores its index in waitingPlay. OnLateUpdate then crossfades to that winner, so at most one
 * play call happens per frame. OnUpdate counts down non-looping entries and, when the chosen one
 * expires, picks the next winner.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BGCUAnimPriorCtrl : BGCUCompElement {
    bool pause = false;

    private Animation animComp;
    private Animation AnimComp {
        get {
            return animComp;
        }
    }

    /// <summary>
    /// One requested animation. leftTime counts down from the clip length in OnUpdate, and loop
    /// entries are never counted down.
    /// </summary>
    class AnimPlayData {
        public string animName;
        public int priority;
        public float pauseAt;

        public float leftTime;
        public bool loop;

        public float animSpeed;

        public static AnimPlayData Create(string animName, int priority, float pauseAt, float animSpeed) {
            return new AnimPlayData() { animName = animName, priority = priority, pauseAt = pauseAt, animSpeed = animSpeed, leftTime = 0, loop = false };
        }
    }

    /// <summary>
    /// Index into animPlays of the chosen entry, or -1 when none is chosen. It is shifted down
    /// whenever an earlier entry is removed.
    /// </summary>
    private int curPlayAnimIdx = -1;
    List<AnimPlayData> animPlays = new List<AnimPlayData>();
    private int waitingPlay = -1;

    public BGCUAnimPriorCtrl(BGCUCompCache compCache)
        : base(compCache) {
        animComp = compCache.CAnimation;
    }

    public override void OnEnable() {
        animPlays.Clear();
        curPlayAnimIdx = -1;
        pause = false;
        waitingPlay = -1;
    }

    public override void OnUpdate() {
        if (pause) {
            return;
        }

        float deltaTime = UnityEngine.Time.deltaTime;
        bool needRefresh = false;
        for (int i = animPlays.Count - 1; i >= 0; --i) {
            AnimPlayData data = animPlays[i];
            if (data.loop == false) {
                data.leftTime -= deltaTime;
                // Example: a 1.5 s clip is removed on the first frame its remaining time drops
                // below zero. If it was the chosen entry, RefreshAnimPlay promotes the next
                // highest priority.
                if (data.leftTime < 0) {
                    animPlays.RemoveAt(i);
                    if (i == curPlayAnimIdx) {
                        needRefresh = true;
                        curPlayAnimIdx = -1;
                    } else if (curPlayAnimIdx > i) {
                        --curPlayAnimIdx;
                        --waitingPlay;
                    }
                }
            }
        }
        if (needRefresh) {
            RefreshAnimPlay();
        }
    }

    public void OnLateUpdate() {
        if (waitingPlay >= 0) {
            if (animPlays.Count > waitingPlay) {
                AnimPlayData data = animPlays[waitingPlay];
                // Plays with a fixed 0.2 s crossfade. The index is checked against the list size
                // because entries may be removed between the refresh and the late update.
                AnimationPlay(data.animName, 0.2f, 0.2f, data.animSpeed);
            }
            waitingPlay = -1;
        }
    }

    public void UpdateAnim(string animName, float animSpeed) {
        for (int i = 0; i < animPlays.Count; ++i) {
            AnimPlayData data = animPlays[i];
            if (data.animName.Equals(animName)) {
                // Speed is written only for an entry already in the list, and only when it differs
                // by more than Mathf.Epsilon. Unknown names are ignored.
                if (Mathf.Abs(data.animSpeed - animSpeed) > UnityEngine.Mathf.Epsilon) {
                    data.animSpeed = animSpeed;
                    LuaObjectUtil.SetAnimationSpeed(gameObject.GetInstanceID(), animName, animSpeed);
                }
                return;
            }
        }
    }

    public void PlayAnim(string animName, int priority, float animSpeed) {
        pause = false;
        for (int i = 0; i < animPlays.Count; ++i) {
            // A repeated request for an animation already listed only updates its speed. Its
            // priority and remaining time stay unchanged.
            if (animPlays[i].animName.Equals(animName)) {
                animPlays[i].animSpeed = animSpeed;
                if (AnimComp[animName]) {
                    AnimComp[animName].speed = animSpeed;
                }
                return;
            }
        }
        AnimPlayData data = AnimPlayData.Create(animName, priority, 0, animSpeed);

        bool loop = LuaUtil.AnimationIsLoop(gameObject, animName);
        float animLen = LuaUtil.AnimationGetLength(gameObject, animName);
        // A clip with zero or negative length is never listed, so it can never be chosen.
        if (animLen <= 0) {
            return;
        }
        data.leftTime = animLen;
        data.loop = loop;
        if (loop) {
            data.leftTime = 99999.0f;
        }

        animPlays.Add(data);
        RefreshAnimPlay();
    }

    public void StopAnim(string animName) {
        pause = false;
        for (int i = animPlays.Count - 1; i >= 0; --i) {
            AnimPlayData data = animPlays[i];
            if (data.animName.Equals(animName)) {
                // Only the first match, scanning from the end, is removed. Stopping the chosen
                // entry stops the clip and picks a new winner, while stopping any other entry
                // leaves playback alone.
                if (curPlayAnimIdx == i) {
                    LuaUtil.AnimationStop(gameObject, animName);
                    curPlayAnimIdx = -1;
                    animPlays.RemoveAt(i);
                    RefreshAnimPlay();
                } else {
                    animPlays.RemoveAt(i);
                    if (curPlayAnimIdx > i) {
                        --curPlayAnimIdx;
                        --waitingPlay;
                    }
                }
                return;
            }
        }
    }

    void RefreshAnimPlay() {
        int maxPrior = -1;
        int maxPriorVal = -9999;
        for (int i = 0; i < animPlays.Count; ++i) {
            // The strict comparison keeps the earliest entry among equal priorities; for example,
            // two entries of priority 0 resolve to the lower index. Because the search starts at
            // -9999, entries at or below -9999 are never chosen.
            if (maxPriorVal < animPlays[i].priority) {
                maxPriorVal = animPlays[i].priority;
                maxPrior = i;
            }
        }

        if (maxPrior >= 0 && maxPrior != curPlayAnimIdx) {
            curPlayAnimIdx = maxPrior;
            waitingPlay = curPlayAnimIdx;
        }
    }

    private void AnimationPlay(string anim, float fadeInTime, float fadeOutTime, float speed) {
        if (AnimComp == null ||
            AnimComp[anim] == null) {
            return;
        }

        AnimComp[anim].speed = speed;
        if (fadeInTime > 0) {
            AnimComp.CrossFade(anim, fadeInTime);
        } else {
            AnimComp.Play(anim);
        }
    }
}
