/*
 * Builds one UI entry under lifeContainer for each listed key found in ItemInfo.items, and Refresh
 * redraws every built entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class LifeStore : MonoBehaviour
{
	public List<UIEvolutionItem> allItems = new List<UIEvolutionItem>();

	public Transform lifeContainer;

	public GameObject lifePrefab;

	static Dictionary<string, int> aai;

	public void Init()
	{
		// Entries follow the dictionary's enumeration order, and keys missing from the case list
		// create nothing. Init appends without clearing, so each call adds another full set of
		// entries.
		foreach (KeyValuePair<string, ItemInfo> pair in ItemInfo.items) 
		{
			switch (pair.Key) 
			{
				case "item_amino_acid":
				case "item_dna":
				case "item_prokaryotic_cell":
				case "item_eukayoitc_cell":
				case "item_sponge":
				case "item_jelly_fish":
				case "item_flat_worm":
				case "item_fish":
				case "item_lizard":
				case "item_mammal":
				case "item_monkey":
				case "item_humen":
				case "i_cyborg":
				case "i_super_human":
				case "i_extraterrest_human":
				case "d_archosaur":
				case "d_saurischia":
				case "d_ornithischia":
				case "d_pterosaur":
				case "d_stegosaurus":
				case "d_pleisiosaur":
				case "d_ankylosaurus":
				case "d_triceratops":
				case "d_brachiosaur":
				case "d_trex":
				case "d_velociraptor":
					if (pair.Key != "item_error") 
					{
						GameObject entryObject = Instantiate(lifePrefab, lifeContainer);

						UIEvolutionItem entry = entryObject.GetComponent<UIEvolutionItem>();
						// Each entry is set up from the item's type, not from its key.
						entry.Init(pair.Value.type);
						allItems.Add(entry);
					}

					break;
				default:
					break;
			}
		}
	}

	public void Refresh()
	{
		foreach(UIEvolutionItem item in allItems)
		{
			item.UpdateView();
		}
	}
}
