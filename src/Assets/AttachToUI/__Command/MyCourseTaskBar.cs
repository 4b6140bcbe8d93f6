/*
 * Keeps a vertical list of items under contentRectTra and sets its height to fit them. AddItem
 * reparents the item and calls AjustHeight, which sums the real height of every child. RemoveItem
 * and ClearItem instead multiply the item count by itemHeight.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyCourseTaskBar : MonoBehaviour
{
    [SerializeField]
    private RectTransform contentRectTra;

    [SerializeField]
    VerticalLayoutGroup group;



    private List<Transform> items = new List<Transform>();

    private float itemHeight;

    public void AddItem(Transform t)
    {
        t.SetParent(contentRectTra.transform);
        t.localScale = Vector3.one;
        t.localPosition = Vector3.zero;
        items.Add(t);
        // Keeps the height of the most recently added item. RemoveItem and ClearItem assume every
        // item has this height.
        itemHeight = t.GetComponent<RectTransform>().sizeDelta.y;
        AjustHeight();

    }

    public void RemoveItem(Transform t)
    {
        items.Remove(t);
        Destroy(t.gameObject);
        contentRectTra.sizeDelta = new Vector2(contentRectTra.sizeDelta.x,
                                               group.padding.top + group.padding.bottom + items.Count * itemHeight + (items.Count - 1) * group.spacing);
    }

    /// <summary>
    /// 清空
    /// </summary>
    public void ClearItem()
    {
        for (int i = contentRectTra.transform.childCount - 1; i >= 0; --i)
        {
            Destroy(contentRectTra.transform.GetChild(i).gameObject);
        }
        items.Clear();
        contentRectTra.sizeDelta = new Vector2(contentRectTra.sizeDelta.x,
                                               group.padding.top + group.padding.bottom + items.Count * itemHeight + (items.Count - 1) * group.spacing);

    }

    public void AjustHeight()
    {
        float totalHeight = 0;
        // Counts every child, including any added without AddItem. For example, heights 50 and 60
        // with padding 10 and 10 and spacing 5 give 110 + 20 + 5 = 135.
        for (int i = contentRectTra.transform.childCount - 1; i >= 0; --i)
        {
            totalHeight += contentRectTra.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta.y;

        }
        totalHeight = totalHeight + group.padding.top + group.padding.bottom + (contentRectTra.transform.childCount - 1) * group.spacing;
        contentRectTra.sizeDelta = new Vector2(contentRectTra.sizeDelta.x, totalHeight);
    }
}
