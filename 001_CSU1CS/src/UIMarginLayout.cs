/*
 * Stacks the active children of a RectTransform one after another, down from the top or right from
 * the left, spacing them by each child's UIMarginTransform margins. This runs once in Start, and
 * SetChildrenAlongAxis can be called again after children change.
 */
using UnityEngine;

public class UIMarginLayout : WELLANOMonoBehaviour
{
    //boxcollider的获取需要延迟效果。。各种问题，所以用BoxCollider 上的UIMarginTransform组件代替
    [SerializeField]
    public bool isVertical = false;

    void Start()
    {
        SetChildrenAlongAxis();
    }

    public void SetChildrenAlongAxis()
    {
        float x = 0;
        float y = 0;
        Vector2 totalsize = (transform as RectTransform).sizeDelta;

        for (int i = 0; i < transform.childCount; i++)
        {
            RectTransform childrenTranform = transform.GetChild(i) as RectTransform;
            
            // Children that are inactive, invalid or lack a UIMarginTransform take up no space.
            if (childrenTranform == null || !LuaUtil.UnityObjectIsValid(childrenTranform) || !childrenTranform.gameObject.activeInHierarchy)
                continue;

            UIMarginTransform marginTransform = childrenTranform.GetComponent<UIMarginTransform>();
            
            if (marginTransform == null || !LuaUtil.UnityObjectIsValid(marginTransform))
                continue;

            RectOffset margin = marginTransform.margin;
            Vector2 curSize = childrenTranform.sizeDelta;

            // Each child's bottom margin adds to the next child's top margin: a first child 30
            // high with top 5 and bottom 10 spans 5 to 35 and moves y to 45, so a next child with
            // top 5 starts at 50.
            if (isVertical)
            {
                //顶格
                float up = y + margin.top;
                //底格，也为一下个元素的顶格
                float down =  up + curSize.y + margin.bottom;

                childrenTranform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, up, curSize.y);
                // On the cross axis each child is inset by its own margin only, not by an
                // accumulated offset; SetInsetAndSizeFromParentEdge also anchors the child to
                // those edges.
                childrenTranform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, margin.left, curSize.x);
                y = down;
            }
            else
            {
                //左格
                float left = x + margin.left;
                //右格，也为一下个元素的左格
                float right = left + curSize.x + margin.right;
                
                childrenTranform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, left, curSize.x);
                childrenTranform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, margin.top, curSize.y);
                
                x = right;
            }
        }
    }
}
