/*
 * Stacks one model per owned unit of an item, spaced upward on y. Each physics step it creates
 * models for any owned count not yet shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GardenRow: MonoBehaviour
{
	#region public 

	public int limit = 10;

	#endregion

	#region private
	private ItemInfo _item;
    private GameObject _prefab;
	private float _spacing;
	private List<GameObject> _objs = new List<GameObject>();
	#endregion

	#region accessors

	public ItemInfo item
	{
		get
		{
			return this._item;
		}
		set
		{
			this._item = value;
		}
	}

	public List<GameObject> objs
	{
		get
		{
			return this._objs;
		}
	}

	#endregion

	// Use this for initialization
	void Start () 
	{

	}

	/// <summary>
	/// Runs every physics step, so new models appear soon after the owned count rises.
	/// </summary>
	void FixedUpdate()
	{
		CheckStateOfSystem();
	}
	
	/// <summary>
	/// Must be called before the first check, which reads _item and _prefab.
	/// </summary>
	public void Init(ItemInfo item, GameObject prefab, float spacing = 20f)
	{
		_item = item;
		_prefab = prefab;
		_spacing = spacing;
	}

	/// <summary>
	/// The owned count is truncated to an int, and only missing indices are instantiated. For
	/// example, owned 3 with 1 model at spacing 20 adds models at y = 20 and y = 40. Models are
	/// never removed when the count falls.
	/// </summary>
	public void CheckStateOfSystem()
	{
		int ownedCount = (int)(_item.owned);
		int objCountPrev = _objs.Count;
		for (int i = 0; i < ownedCount; i++)
		{
			if (_objs.Count <= i)
			{
				GameObject model = Instantiate(_prefab, Vector3.zero, Quaternion.identity, this.transform);
				model.transform.localPosition = new Vector3(0, i * _spacing, 0);
				model.transform.localScale = Vector3.one;
				_objs.Add(model);
			}
		}
	}
	
	void UpdateView()
	{
	}
}
