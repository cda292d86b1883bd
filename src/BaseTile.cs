using UnityEngine;

/// <summary>
/// A tile of the item tree for one item. It scales on touch like any BtnTile, registers itself as
/// the item's lifeTile and pulses when the item is bought.
/// </summary>
public class BaseTile : BtnTile
{
    public ItemInfo itemInfo;

    private UIEvolutionItem card;

    /// <summary>
    /// type is the item id; an unknown id gives the error item. A UIEvolutionItem card among the
    /// children, if the tile has one, shows that item.
    /// </summary>
    public virtual void Init(string type)
    {
        base.Init();
        itemInfo = ItemInfo.FindItem(type);
        itemInfo.lifeTile = this;
        gameObject.name = type;

        card = GetComponentInChildren<UIEvolutionItem>(true);
        if (card)
        {
            card.Init(type);
        }
        // A card hides itself while its item is locked and, hidden, no longer hears
        // Calculator.OnUpdate; like the store rows, it is shown again after each purchase.
        Calculator.OnNeedRefresh += Refresh;
    }

    void Refresh(ItemInfo bought)
    {
        if (card)
        {
            card.UpdateView();
        }
    }

    void OnDestroy()
    {
        Calculator.OnNeedRefresh -= Refresh;
    }

    public virtual void OnBuySuccess()
    {
        ButtonClicked();
    }
}
