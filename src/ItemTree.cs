/*
 * Replaces each child placeholder with a spawned tile and hands tiles out one at a time from a
 * queue of those neither locked nor purchased. It also turns off tiles lying far outside the
 * camera view. Init must run before GetNextTile or the visibility pass, because both read tiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ItemTree : MonoBehaviour
{
	public List<BaseTile> tiles;

	List<BaseTile> openTiles = new List<BaseTile>();

	public void Init()
	{
		InstantiateTile[] placeholders = GetComponentsInChildren<InstantiateTile>();

		tiles = new List<BaseTile>(placeholders.Length);

		foreach(InstantiateTile placeholder in placeholders)
		{
			BaseTile spawnedTile = placeholder.Spawn();

			tiles.Add(spawnedTile);

			Destroy(placeholder.gameObject);
		}
	}

	/// <summary>
	/// The queue is refilled only once it is empty, so tiles that open later are picked up at the
	/// next refill. If no tile is open, the first tile is returned every time.
	/// </summary>
	public BaseTile GetNextTile()
	{
		if(openTiles.Count == 0)
		{
			foreach(BaseTile tile in tiles)
			{
                if (!tile.itemInfo.locked && !tile.itemInfo.purchased)
                {
                    openTiles.Add(tile);
                }
			}
		}

		if(openTiles.Count < 1)
		{
			return tiles[0];
		}

		BaseTile returnTile = openTiles[0];

		openTiles.RemoveRange(0, 1);

		return returnTile;
	}

	void FixedUpdate()
	{
		if(Time.realtimeSinceStartup > 10f)
		{
			HideTilesNotInView();
		}
	}

	void HideTilesNotInView()
	{
		Vector3 screenPosition;

		foreach(BaseTile tile in tiles)
		{
			screenPosition = GameController.camHandler.cam.WorldToViewportPoint(tile.gameObject.transform.position);

			// Viewport x and y run from 0 to 1 across the screen, so tiles within half a screen of
			// any edge stay active.
			if(screenPosition.z > -0.5f && screenPosition.x > -0.5 && screenPosition.x < 1.5f && screenPosition.y > -0.5 && screenPosition.y < 1.5f)
			{
				tile.gameObject.SetActive(true);
			}
			else
			{
				tile.gameObject.SetActive(false);
			}
		}
	}
}
