using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds one row per Mars upgrade; each row places one model per owned unit.
/// </summary>
public class GardenLandscape: MonoBehaviour
{
	public List<GardenRow> rows = new List<GardenRow>();
    void Awake() 
    {
		// Arguments are item id, Resources path, local x offset and spacing between models.
		rows.Add(InitRow("m_rover", "model/mars/rover", 0, 20));
		rows.Add(InitRow("m_human_expedition", "model/mars/rocket", 15, 20));
		rows.Add(InitRow("m_settlement", "model/mars/hab", 30, 20));
		rows.Add(InitRow("m_martian_factory", "model/mars/factory", 45, 20));
		rows.Add(InitRow("m_first_city", "model/mars/city", 75, 38));
    }

	GardenRow InitRow(string setType, string setGameObjectToLoad, float setOffSet = 0f, float SetSpacing= 20f)
	{
		GameObject rowObject = new GameObject();
		rowObject.transform.parent = this.gameObject.transform;
		rowObject.transform.localPosition = Vector3.zero;
		rowObject.transform.localPosition = new Vector3(setOffSet, 0f, 0f);
		rowObject.transform.localScale = Vector3.one;
		GardenRow gardenRow = rowObject.AddComponent<GardenRow>();
		gardenRow.Init(ItemInfo.FindItem(setType), (GameObject)Resources.Load(setGameObjectToLoad), SetSpacing);
		return gardenRow;
	}

	public void RefreshView()
	{
		foreach(GardenRow row in rows)
		{
			row.CheckStateOfSystem();
		}
	}

	/// <summary>
	/// Refreshes first so the first model exists if the item is owned; returns the first model of
	/// the last matching row, or null when none matches or its item is not owned.
	/// </summary>
	public GameObject GetGoFromType(ItemInfo item)
	{
		RefreshView();
		GameObject firstModel = null;
		GardenRow gardenRow = null;
		foreach(GardenRow row in rows)
		{
			if (row.item == item)
			{
				gardenRow = row;
				firstModel = gardenRow.objs.Count > 0 ? gardenRow.objs[0] : null;
			}
		}
		return firstModel;
	}
}
