/*
 * Tech-tree view that builds its ItemTree before the base setup and centers the camera on a tile
 * when it loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class GameViewTechTree : GameView {
    
    ItemTree tree;

    /// <summary>
    /// The object is activated first because coroutines need an active object. base.Init then
    /// deactivates it one frame after the tree is built.
    /// </summary>
    public override void Init()
    {
        gameObject.SetActive(true);
        StartCoroutine(InitCR());
    }

    IEnumerator InitCR()
    {
        tree = gameObject.AddComponent<ItemTree>();
        tree.Init();

        yield return null;

        base.Init();
    }

    /// <summary>
    /// Centers on the given item's tile, or else the position saved by the last Unload, or else the
    /// tree's next tile.
    /// </summary>
    protected override void SetStartPosition(ItemInfo info)
    {
        if (info != null)
        {
            // center on the tile we just unlocked/purchased
            GameController.camHandler.PlaceAt(info.lifeTile.transform.position);
        }
        else if (!VectorUtility.IsNaN(lastCamPos))
            GameController.camHandler.PlaceAt(lastCamPos);
        else
        {
            var nextTile = tree.GetNextTile();
            GameController.camHandler.PlaceAt(nextTile.transform.position);
        }
    }
}
