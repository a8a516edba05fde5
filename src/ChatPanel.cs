using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A chat window: messages become ChatCell clones in a ChatGrid under scrollPanel, others' on the
/// left and the player's own on the right, at most MaxCount of them. It also keeps the lines the
/// player sent, walked with the up and down arrow keys in input.
/// </summary>
public class ChatPanel : MonoBehaviour
{
    public GameObject ChatCell;
    public UIScrollBar scrollBar;
    public UIInput input;
    public UIPanel scrollPanel;
    public int MaxCount = 50;
    public bool autoScrollEnd = true;

    private ChatGrid mGrid;
    private int mCellCount = 0;
    private List<string> mHistorys = new List<string>();
    // Where the history walk stands; mHistorys.Count is past the newest line.
    private int mHistoryIndex = 0;

    /// <summary>
    /// Takes the ChatGrid under scrollPanel (making one when there is none) and hooks the arrow keys
    /// that UICamera sends to input while it is selected. Call it once before adding messages.
    /// </summary>
    public void Init()
    {
        mGrid = scrollPanel.GetComponentInChildren<ChatGrid>();
        if (mGrid == null)
        {
            mGrid = NGUITools.AddChild<ChatGrid>(scrollPanel.gameObject);
        }
        if (input != null)
        {
            UIEventListener.Get(input.gameObject).onKey += OnKey;
        }
    }

    void OnKey(GameObject go, KeyCode key)
    {
        if (key == KeyCode.UpArrow)
        {
            OnKeyUpArrow();
        }
        else if (key == KeyCode.DownArrow)
        {
            OnKeyDownArrow();
        }
    }

    public void OnKeyUpArrow()
    {
        input.value = GetHistoryUp();
    }

    public void OnKeyDownArrow()
    {
        input.value = GetHistoryDown();
    }

    /// <summary>Removes every message; the history stays.</summary>
    public void Clear()
    {
        Transform grid = mGrid.transform;
        while (grid.childCount > 0)
        {
            NGUITools.Destroy(grid.GetChild(0).gameObject);
        }
        RepositionGrid();
    }

    // The arguments after the text, read in the plainest way their types allow: isNormal is
    // ChatItem.isNormal (false: a notice shown without the name); extra is data carried with the
    // message (a voice clip in the game) that a chat line does not show, so it is not used here;
    // reposition lays the grid out at once (false leaves it to the grid's next Update, for adding
    // many lines in one frame); scrollEnd scrolls to the newest line even when autoScrollEnd is off.
    public void AddLeftMessages(string name, string text, bool isNormal, byte[] extra, bool reposition, bool scrollEnd)
    {
        AddMessage(name, text, isNormal, false, reposition, scrollEnd);
    }

    public void AddRightMessage(string name, string text, bool isNormal, byte[] extra, bool reposition, bool scrollEnd)
    {
        AddMessage(name, text, isNormal, true, reposition, scrollEnd);
    }

    void AddMessage(string name, string text, bool isNormal, bool myself, bool reposition, bool scrollEnd)
    {
        GameObject go = NGUITools.AddChild(mGrid.gameObject, ChatCell);
        // Named in the order of arrival, so a sorted grid keeps that order.
        go.name = (++mCellCount).ToString("D6");
        go.SetActive(true);
        ChatItem item = go.GetComponent<ChatItem>();
        item.isMyself = myself;
        item.isAlignRight = myself;
        item.isNormal = isNormal;
        item.nameText = name;
        item.text = text;

        Transform grid = mGrid.transform;
        while (grid.childCount > MaxCount && grid.childCount > 0)
        {
            NGUITools.Destroy(grid.GetChild(0).gameObject);
        }
        if (reposition)
        {
            mGrid.Reposition();
        }
        else
        {
            mGrid.repositionNow = true;
        }
        if (autoScrollEnd || scrollEnd)
        {
            ScrollEnd();
        }
    }

    // Sending a line puts the walk back past the newest.
    public void AddHistorys(string line)
    {
        mHistorys.Add(line);
        mHistoryIndex = mHistorys.Count;
    }

    /// <summary>The line before the one shown; at the oldest it stays there ("" with no history).</summary>
    public string GetHistoryUp()
    {
        if (mHistorys.Count == 0)
        {
            return "";
        }
        mHistoryIndex = Mathf.Max(0, mHistoryIndex - 1);
        return mHistorys[mHistoryIndex];
    }

    /// <summary>The line after the one shown; past the newest it is "", for a new line.</summary>
    public string GetHistoryDown()
    {
        mHistoryIndex = Mathf.Min(mHistorys.Count, mHistoryIndex + 1);
        return mHistoryIndex < mHistorys.Count ? mHistorys[mHistoryIndex] : "";
    }

    public void RepositionGrid()
    {
        mGrid.Reposition();
        if (autoScrollEnd)
        {
            ScrollEnd();
        }
    }

    // The vertical scroll bar at its end shows the newest line.
    void ScrollEnd()
    {
        if (scrollBar != null)
        {
            scrollBar.value = 1f;
        }
    }
}
