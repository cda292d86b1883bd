/*
 * Fills a detail panel from an ItemInfo: name, description, icon, owned count, and income per
 * second formatted by Calculator.MakeReadableCry.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDetailView : MonoBehaviour {

    public Text textTitle, textDisc, textIncomePerSecond, textOwned;

    public Image icon;

    private void Start()
    {

    }

    public void Init(ItemInfo item)
    {
        textTitle.text = item.DisplayName;
        textIncomePerSecond.text = Calculator.MakeReadableCry(item.incomeRate) + " per/sec";
        textOwned.text = item.owned + " owned";
        textDisc.text = item.Description + "";
        icon.sprite = item.icon;
    }
}
