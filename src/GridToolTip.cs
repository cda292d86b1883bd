using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Achievement tab: a grid with one UIGridItem for each achievement, and a tooltip that shows the
/// name and description of the item picked last.
/// </summary>
public class GridToolTip : MonoBehaviour
{
    /// <summary>
    /// The picked item; UIGridItem frames its tile yellow.
    /// </summary>
    public static ItemInfo curInfo;

    public Transform gridContainer;
    public GameObject gridItemPrefab;
    public TextMeshProUGUI textTitle;
    public TextMeshProUGUI textDescription;
    public List<UIGridItem> allItems = new List<UIGridItem>();

    /// <summary>
    /// Tiles are appended without clearing allItems, so call it once.
    /// </summary>
    public void Init()
    {
        curInfo = null;
        foreach (var pair in ItemInfo.items)
        {
            if (pair.Value.category == CategoryType.ACHIEVEMENT)
            {
                var go = Instantiate(gridItemPrefab, gridContainer);
                var gridItem = go.GetComponent<UIGridItem>();
                gridItem.Init(pair.Value.type, this);
                allItems.Add(gridItem);
            }
        }
    }

    /// <summary>
    /// A grid that no owner has filled (the achievement panel's; DashboardUI fills its own tab)
    /// fills itself.
    /// </summary>
    void Start()
    {
        if (allItems.Count == 0)
        {
            Init();
        }
    }

    /// <summary>
    /// Achievements unlock while the tab is closed, so the tiles are redrawn when it opens.
    /// </summary>
    void OnEnable()
    {
        CheckStatus();
    }

    public void SetNewItem(ItemInfo item)
    {
        curInfo = item;
        if (textTitle)
        {
            textTitle.text = item.DisplayName;
        }
        if (textDescription)
        {
            textDescription.text = item.Description;
        }
        CheckStatus();
    }

    /// <summary>
    /// Redraws every tile from its item's state and the picked item.
    /// </summary>
    public void CheckStatus()
    {
        foreach (var gridItem in allItems)
        {
            gridItem.RenderView();
        }
    }
}
