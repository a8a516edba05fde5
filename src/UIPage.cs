/*
 * Turns the children of this object into pages centred by UICenterOnChild, with an optional row of
 * indicator toggles and a Lua callback on page change. SetPage only records a target page, and
 * LateUpdate centres on it. When centring finishes, OnCenterFinished finds the centred child's
 * index, turns on the matching indicator and calls OnPageChanged. Refresh asks LateUpdate to
 * rebuild the indicators, and Awake requests this for the first frame.
 */
using UnityEngine;
using Jalledex;

[AddComponentMenu("NGUI/Interaction/Page")]
[RequireComponent(typeof(UICenterOnChild))]
public class UIPage : MonoBehaviour
{
    public GameObject PageIndicator;
    public int PageIndicatorSize;
    public GameObject IndicatorContainer;
    public LuaInterface.LuaFunction OnPageChanged;

    private UICenterOnChild mCenterOnChildComp;
    private int mCurrentIndex;
    private int mDestPage = -1;
    private bool mRequireRefresh;

    void Awake ()
    {
        mCenterOnChildComp = GetComponent<UICenterOnChild>();
        mCenterOnChildComp.onCenter = OnCenterFinished;
        mRequireRefresh = true;
    }

    void Start ()
    {
	}

    void LateUpdate()
    {
        if (mDestPage >= 0)
        {
            mCenterOnChildComp.CenterOn(transform.GetChild(mDestPage));
            mDestPage = -1;
        }

        if (mRequireRefresh)
        {
            DoRefresh();
            mRequireRefresh = false;
        }
    }

    private void OnCenterFinished(GameObject centerObject)
    {
        // A centred object that is not a child, or is null, leaves the index at 0.
        mCurrentIndex = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject == centerObject)
            {
                mCurrentIndex = i;
                break;
            }
        }

        // Indicators are matched to pages by position. With fewer than index + 1 indicators, none
        // is turned on.
        if (IndicatorContainer != null && IndicatorContainer.transform.childCount >= mCurrentIndex + 1)
        {
            GameObject indicator = IndicatorContainer.transform.GetChild(mCurrentIndex).gameObject;
            UIToggle ut = indicator.GetComponent<UIToggle>();
            if (ut != null)
            {
                ut.value = true;
            }
        }

        if (OnPageChanged != null)
        {
            KLuaFunc.Call(OnPageChanged, mCurrentIndex);
        }
    }

    public void Refresh()
    {
        mRequireRefresh = true;
    }

    private void RemoveAllIndicator()
    {
        if (IndicatorContainer == null)
        {
            return;
        }

        int lastIdx = IndicatorContainer.transform.childCount - 1;
        for (int i = lastIdx; i >= 0; i--)
        {
            // DestroyImmediate removes the child at once, so index 0 always names the next
            // remaining one, and the loop runs once per original child.
            Object.DestroyImmediate(IndicatorContainer.transform.GetChild(0).gameObject);
        }
    }

    public void LeftPage()
    {
        // At page 0 this asks for -1, which clamps back to 0 and does nothing. RightPage on the
        // last page stops the same way.
        SetPage(mCurrentIndex - 1);
    }

    public void RightPage()
    {
        SetPage(mCurrentIndex + 1);
    }

    public int GetPage()
    {
        return mCurrentIndex;
    }

    public int GetMaxPage()
    {
        int pageCount = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                pageCount++;
            }
        }
        return pageCount;
    }

    public void SetPage(int page)
    {
        // Counts every child, active or not, so the clamp can land on a hidden page, which the
        // next check refuses. With no children the clamp gives -1, and there is no page to set.
        int validPage = Mathf.Clamp(page, 0, transform.childCount - 1);
        if (validPage == mCurrentIndex || validPage < 0)
        {
            return;
        }
        if (!transform.GetChild(validPage).gameObject.activeSelf)
        {
            return;
        }

        mDestPage = validPage;
    }

    private void DoRefresh()
    {
        RemoveAllIndicator();
        if (PageIndicator != null && IndicatorContainer != null)
        {
            // Indicators are spaced PageIndicatorSize apart and centred on zero: with 3 pages and
            // a size of 20 they sit at -20, 0 and 20.
            float startPosX = (transform.childCount - 1) * PageIndicatorSize * -0.5f;
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject go =  Object.Instantiate(PageIndicator) as GameObject;
                if (go == null)
                {
                    break;
                }

                go.SetActive(true);
                go.transform.parent = IndicatorContainer.transform;
                go.transform.localPosition = new Vector3(startPosX + i * PageIndicatorSize, 0, 0);
                go.transform.localScale = Vector3.one;

                UIToggle ut = go.GetComponent<UIToggle>();
                // startsActive marks the current page's toggle. The OnCenterFinished call below
                // then sets the value for whichever child is centred.
                ut.startsActive = i == mCurrentIndex;
            }
        }

        OnCenterFinished(mCenterOnChildComp.centeredObject);
    }

    public void Clear()
    {
        KUtil.DestroyChildren(gameObject);
        KUtil.DestroyChildren(IndicatorContainer);
        mCurrentIndex = 0;
        // Clear resets the index and the pending page but does not schedule a refresh of the
        // indicators.
        mDestPage = -1;
    }
}
