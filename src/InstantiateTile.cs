using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Instantiates a tile at the start of the awake
/// </summary>
public class InstantiateTile : MonoBehaviour {
    string type;
    /// <summary>
    /// Method that is call directly by BaseTile and create a tile at Awake in Editor
    /// </summary>
    /// <returns name = "tile"> Tile Instantiated during Awake </returns>
    public BaseTile Spawn() {
        // The GameObject's name becomes the tile type passed to Init.
        type = gameObject.name;
        // Loads "LifeTile" on every call and places it at this position as a sibling of this
        // object.
        GameObject tileGO = Instantiate(Resources.Load("LifeTile"), transform.position, Quaternion.identity) as GameObject;
        tileGO.transform.parent = transform.parent;
        BaseTile tile = tileGO.GetComponent<BaseTile>();
        tile.Init(type);
        return tile;
    }
}
