/*
 * Fills a container with one upgrade row per research item and refreshes the rows on demand. Init
 * walks ItemInfo.items, skips item_error, and builds rows only for RESEARCH and RESEARCH_TECH
 * items, each set to hide once owned; Refresh calls UpdateView on every row kept in allItems.
 */
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;
using TMPro;




public class ResearchStore : MonoBehaviour
{
    public Transform upgradeContainer;
    public GameObject upgradePrefab;
    public List<UIEvolutionItem> allItems = new List<UIEvolutionItem>();

    /// <summary>
    /// Each call adds another row per matching item.
    /// </summary>
    public void Init()
    {
        foreach (var pair in ItemInfo.items)
        {
            var itemId = pair.Key;
            var item = pair.Value;


            if (itemId == "item_error")
            {
                continue;
            }


            if (item.category == CategoryType.RESEARCH || item.category == CategoryType.RESEARCH_TECH)
            {
                var go = Instantiate(upgradePrefab, upgradeContainer);
                var uiItem = go.GetComponent<UIEvolutionItem>();
                uiItem.hideIfOwned = true;
                uiItem.Init(item.type);
                allItems.Add(uiItem);
            };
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
