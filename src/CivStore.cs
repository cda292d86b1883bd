using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Civilisation tab: one UIEvolutionItem row for each tech upgrade (category UPGRADE_TECH), as
/// LifeStore does for life forms and ResearchStore for research.
/// </summary>
public class CivStore : MonoBehaviour
{
    public Transform civContainer;
    public GameObject civPrefab;
    public List<UIEvolutionItem> allItems = new List<UIEvolutionItem>();

    /// <summary>
    /// Rows are appended without clearing allItems, so call it once.
    /// </summary>
    public void Init()
    {
        foreach (var pair in ItemInfo.items)
        {
            if (pair.Key == "item_error")
            {
                continue;
            }

            if (pair.Value.category == CategoryType.UPGRADE_TECH)
            {
                var go = Instantiate(civPrefab, civContainer);
                var uiItem = go.GetComponent<UIEvolutionItem>();
                uiItem.Init(pair.Value.type);
                allItems.Add(uiItem);
            }
        }
    }

    public void Refresh()
    {
        foreach (var item in allItems)
        {
            item.UpdateView();
        }
    }
}
