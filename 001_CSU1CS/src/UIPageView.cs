using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// A paged ScrollRect: each child of the content is one page. A drag ends on the nearest page,
/// the content slides to the current page at the speed smooting, and OnPageChanged(old, new)
/// is raised whenever the current page changes.
/// </summary>
public class UIPageView : WELLANOMonoBehaviour, IBeginDragHandler, IEndDragHandler {

	public float smooting = 4f;
	public bool isAutoScrolling = false;
	public float autoScrollingTimeInterval = 3f;
	public bool isLoop = false;
	public Action<int, int> OnPageChanged;

	private ScrollRect mScrollRect;
	private int mCurPage = 0;
	private float mPos = 0f;
	private float mTargetPos = 0f;
	private bool mIsDragging = false;
	private bool mIsMoving = false;
	private float mAutoScrollTimer = 0f;

	void Awake() {
		mScrollRect = GetComponent<ScrollRect>();
	}

	private int PageCount {
		get {
			if (mScrollRect == null || mScrollRect.content == null) { return 0; }
			return mScrollRect.content.childCount;
		}
	}

	// The normalized scroll position of a page: 0..1 from the first page to the last.
	private float PagePos(int page) {
		int count = PageCount;
		float pos = count > 1 ? (float)page / (count - 1) : 0f;
		return mScrollRect.horizontal ? pos : 1f - pos;
	}

	private float CurPos {
		get { return mScrollRect.horizontal ? mScrollRect.horizontalNormalizedPosition : mScrollRect.verticalNormalizedPosition; }
		set {
			if (mScrollRect.horizontal) { mScrollRect.horizontalNormalizedPosition = value; }
			else { mScrollRect.verticalNormalizedPosition = value; }
		}
	}

	private void ChangePage(int page) {
		int oldPage = mCurPage;
		mCurPage = page;
		if (oldPage != page && OnPageChanged != null) {
			OnPageChanged(oldPage, page);
		}
	}

	// Marks a page as the current one and puts the content on it at once.
	public void SetPageMark(int page) {
		if (PageCount == 0) { return; }
		page = Mathf.Clamp(page, 0, PageCount - 1);
		mIsMoving = false;
		mAutoScrollTimer = 0f;
		mTargetPos = PagePos(page);
		mPos = mTargetPos;
		CurPos = mPos;
		ChangePage(page);
	}

	private int ScrollToPage(int page) {
		int count = PageCount;
		if (count == 0) { return mCurPage; }
		if (page < 0) {
			page = isLoop ? count - 1 : 0;
		} else if (page >= count) {
			page = isLoop ? 0 : count - 1;
		}
		mAutoScrollTimer = 0f;
		mTargetPos = PagePos(page);
		mIsMoving = true;
		ChangePage(page);
		return mCurPage;
	}

	// Scrolls to the page before the current one and returns the new current page.
	public int ScrollToLastPage() {
		return ScrollToPage(mCurPage - 1);
	}

	public int ScrollToNextPage() {
		return ScrollToPage(mCurPage + 1);
	}

	public void OnBeginDrag(PointerEventData eventData) {
		mIsDragging = true;
		mIsMoving = false;
	}

	// The drag ends on the page nearest to where the content was let go.
	public void OnEndDrag(PointerEventData eventData) {
		mIsDragging = false;
		int count = PageCount;
		if (count == 0) { return; }
		int nearest = 0;
		float nearestDist = float.MaxValue;
		mPos = CurPos;
		for (int i = 0; i < count; ++i) {
			float dist = Mathf.Abs(PagePos(i) - mPos);
			if (dist < nearestDist) {
				nearestDist = dist;
				nearest = i;
			}
		}
		ScrollToPage(nearest);
	}

	void Update() {
		if (mScrollRect == null) { return; }
		if (mIsMoving && !mIsDragging) {
			mPos = Mathf.Lerp(mPos, mTargetPos, Time.deltaTime * smooting);
			if (Mathf.Abs(mPos - mTargetPos) < 0.001f) {
				mPos = mTargetPos;
				mIsMoving = false;
			}
			CurPos = mPos;
		}
		if (isAutoScrolling && !mIsDragging && PageCount > 1) {
			mAutoScrollTimer += Time.deltaTime;
			if (mAutoScrollTimer >= autoScrollingTimeInterval) {
				ScrollToNextPage();
			}
		}
	}
}
