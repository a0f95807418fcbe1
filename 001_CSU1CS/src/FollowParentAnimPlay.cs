using UnityEngine;

/// <summary>
/// Keeps this object's Animator on the state its parent's Animator plays: whenever the parent
/// enters a state (or starts it over), the same state is played here from the same point.
/// </summary>
public class FollowParentAnimPlay : MonoBehaviour {

	private Animator mAnimator;
	private Animator mParentAnimator;
	private int mFollowedHash = 0;
	private float mFollowedTime = 0f;

	void OnEnable() {
		mAnimator = GetComponent<Animator>();
		mParentAnimator = transform.parent != null ? transform.parent.GetComponentInParent<Animator>() : null;
		mFollowedHash = 0;
		mFollowedTime = 0f;
	}

	void LateUpdate() {
		if (mAnimator == null || mParentAnimator == null) { return; }
		AnimatorStateInfo info = mParentAnimator.GetCurrentAnimatorStateInfo(0);
		if (info.shortNameHash == 0) { return; }
		if (info.shortNameHash != mFollowedHash || info.normalizedTime < mFollowedTime) {
			mAnimator.speed = mParentAnimator.speed;
			mAnimator.Play(info.shortNameHash, 0, info.normalizedTime);
			mFollowedHash = info.shortNameHash;
		}
		mFollowedTime = info.normalizedTime;
	}
}
