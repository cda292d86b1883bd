using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the models of a garden view: one model for each owned item of this view, placed in a row
/// along local x.
/// </summary>
public class SpawnOnPlanet : MonoBehaviour
{
    public float spacing = 15f;

    private GameView view;
    private Dictionary<string, GameObject> models = new Dictionary<string, GameObject>();

    /// <summary>
    /// Called by the view's Init, after the save is loaded: places the models of the items already
    /// owned.
    /// </summary>
    public void Init()
    {
        view = GetComponentsInParent<GameView>(true)[0];
        foreach (var pair in ItemInfo.items)
        {
            ItemInfo item = pair.Value;
            if (item.owned > 0 && ItemDefs.GetItemView(item) == view.viewID)
            {
                Spawn(item);
            }
        }
    }

    /// <summary>
    /// cutTo also opens this view centred on the item's model.
    /// </summary>
    public void OnItemBought(ItemInfo item, bool cutTo)
    {
        GameObject model = Spawn(item);
        if (cutTo && model)
        {
            GameController.instance.LoadView(view.viewID, item);
            GameController.camHandler.PlaceAt(model.transform.position);
        }
    }

    /// <summary>
    /// Only items that are bought by count (UPGRADE, UPGRADE_TECH) have a model; a second call for
    /// the same item returns the model already placed.
    /// </summary>
    GameObject Spawn(ItemInfo item)
    {
        GameObject model;
        if (models.TryGetValue(item.type, out model))
        {
            return model;
        }
        if (item.category != CategoryType.UPGRADE && item.category != CategoryType.UPGRADE_TECH)
        {
            return null;
        }

        GameObject prefab = Resources.Load(ItemDefs.GetModelURL(item.type)) as GameObject;
        model = prefab ? Instantiate(prefab, transform) : new GameObject();
        model.transform.SetParent(transform, false);
        model.name = item.type;
        model.transform.localPosition = new Vector3(models.Count * spacing, 0f, 0f);
        models.Add(item.type, model);
        return model;
    }
}
