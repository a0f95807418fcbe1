using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Shows a word tip (a row of ui_word_tips.csv, by UIWordTipsID) while the pointer is over or
/// pressed on a UI element. The tip is the first Text below the element: ShowTips writes the
/// content into it and shows it, HideTips hides it.
/// </summary>
public class UIShowWordTips : WELLANOMonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler {

	private int mUIWordTipsID = 0;
	private string mContent = string.Empty;
	private Text mTipsText;

	public int UIWordTipsID {
		get { return mUIWordTipsID; }
		set { mUIWordTipsID = value; }
	}

	public void SetUIWordTipsID(int id) {
		mUIWordTipsID = id;
	}

	public void SetUIWordTipsContent(string content) {
		mContent = content != null ? content : string.Empty;
		if (mTipsText != null && mTipsText.gameObject.activeSelf) {
			mTipsText.text = mContent;
		}
	}

	public void OnPointerEnter(PointerEventData eventData) {
		ShowTips();
	}

	public void OnPointerExit(PointerEventData eventData) {
		HideTips();
	}

	// Touch screens have no hover, so a press shows the tip too.
	public void OnPointerDown(PointerEventData eventData) {
		ShowTips();
	}

	public void ShowTips() {
		// The element's own Text is its label, not the tip, so only the children are searched.
		for (int i = 0; mTipsText == null && i < transform.childCount; ++i) {
			mTipsText = transform.GetChild(i).GetComponentInChildren<Text>(true);
		}
		if (mTipsText == null) { return; }
		mTipsText.text = mContent;
		mTipsText.gameObject.SetActive(true);
	}

	public void HideTips() {
		if (mTipsText == null) { return; }
		mTipsText.gameObject.SetActive(false);
	}
}
