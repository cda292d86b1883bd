/*
 * Spawns text popups from the UIPopup prefab under the UI root and passes them to UIPopup to
 * animate, either toward a point or toward a currency's bank rectangle. RequestDanceLine fires 50
 * moving popups at once and sets a shared count. Update then drains that count as one centred
 * popup per 0.06 s. RequestMoneyExspltion shows one amount popup plus a burst of moving icons.
 */
using UnityEngine;

public class UIPopupManager : MonoBehaviour
{
    /// <summary>
    /// Spawns a popup at startPos that travels to pos.
    /// </summary>
    public static void ShowUIPopupAndMove(string msg, Vector3 startPos, Vector3 pos, CurrencyType curType=CurrencyType.PREMIUM) {
        GameObject popupObject = Instantiate(Resources.Load("UIPopup")) as GameObject;
        GameObject uiRoot = GameController.UI.gameObject;
        if (uiRoot) {
            popupObject.transform.SetParent(uiRoot.transform, false);

            RectTransform uiRootRect = uiRoot.transform as RectTransform;
            float rectHeight = uiRootRect.rect.height;
            // startPos is applied as a local position under the UI root, not as a screen point.
            popupObject.transform.localPosition = startPos;
        }

        UIPopup popup=popupObject.GetComponentInChildren<UIPopup>();
        
        if(popup)
        {
            popup.textSetUpToMove(msg,pos);
        }
    }

    public static void ShowUIPopupCenter(string msg, Vector3 pos, CurrencyType curType = CurrencyType.PREMIUM)
    {
        GameObject popupObject = Instantiate(Resources.Load("UIPopup")) as GameObject;
        GameObject uiRoot = GameController.UI.gameObject;
        if (uiRoot)
        {
            popupObject.transform.SetParent(uiRoot.transform, false);

            RectTransform uiRootRect = uiRoot.transform as RectTransform;
            float rectHeight = uiRootRect.rect.height;
            popupObject.transform.localPosition = Vector3.zero;
        }

		RectTransform bankRect = BankGroupUI.GetRectOfBank(curType);

		UIPopup popup = popupObject.GetComponentInChildren<UIPopup>();

        if (popup)
        {
			popup.textSetUp(msg, bankRect, false);
        }
    }

	public static void ShowUIPopup(string msg, Vector3 pos, CurrencyType curType=CurrencyType.EVO, bool slow=false)
	{
		
		GameObject popupObject = Instantiate(Resources.Load("UIPopup")) as GameObject;
		GameObject uiRoot = GameController.UI.gameObject;
		if (uiRoot)
		{
			popupObject.transform.SetParent(uiRoot.transform,false);

			Canvas canvas = uiRoot.GetComponent<Canvas>();
			Vector2 localPoint;
			// pos is treated as a screen point and converted to the root's local space with the
			// canvas world camera, which is null for an overlay canvas. It is then converted back
			// to world space for placement.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(uiRoot.transform as RectTransform, pos, canvas.worldCamera, out localPoint);
			popupObject.transform.position = uiRoot.transform.TransformPoint(localPoint) ;
		}

		RectTransform bankRect=BankGroupUI.GetRectOfBank(curType);

		UIPopup popup = popupObject.GetComponentInChildren<UIPopup>();

		if (popup)
		{
			popup.textSetUp(msg,bankRect,slow);
		}
	}

    /// <summary>
    /// The count is static, so every active instance's Update drains the same value.
    /// </summary>
    static int needed = 0;
    /// <summary>
    /// Queues count centered popups for Update to release and fires a fixed burst of 50 moving ones
    /// now.
    /// </summary>
    public static void RequestDanceLine(int count)
    {
        // The count is overwritten rather than added to, so a new request replaces any centred
        // popups still pending.
        needed = count;

        for(int i=0;i<50;i++)
        {
            // Each target is a random offset up to 400 units from the origin.
            Vector2 target=Random.insideUnitCircle*400;
            ShowUIPopupAndMove("<size=110%><sprite=4></size>", Vector3.zero,target,CurrencyType.PREMIUM);


        }
    }

    public static void MoneyMoveToWallet(Cry amount)
    {
        
    }

	public static void RequestMoneyExspltion(int num,Cry money,  float amount = 120f)
	{
        // pixelRect.center is in screen pixels, which matches the screen-point input that
        // ShowUIPopup expects.
        Vector3 middle = GameController.UI.Canvas.pixelRect.center;
        
        ShowUIPopup("<size=130%><color=#36b5d0></color>" + Calculator.MakeReadableCry(money,true,true,false,true), middle, CurrencyType.EVO,true);

		// amount is a float, so a fractional value rounds the popup count up. For example, 2.5
		// runs for i = 0, 1 and 2, giving 3 popups; the default makes 120.
		for (int i = 0; i < amount; i++)
		{
			Vector2 target = Random.insideUnitCircle * 400;
			ShowUIPopupAndMove("<size=110%><sprite=0></size>", Vector3.zero, target, CurrencyType.EVO);
		}
	}

    float tempTime;
    float sendRate=0.06f;

    void Update(){

        if(needed>0)
        {
            tempTime += Time.deltaTime;
            // Subtracting sendRate keeps the leftover time, but at most one popup is released per
            // frame. For example, with a 0.1 s frame the timer reaches 0.1, releases one popup and
            // keeps 0.04; the next frame brings it to 0.14, which leaves 0.08.
            if(tempTime> sendRate)
            {
                tempTime -= sendRate;
                 needed--;
                ShowUIPopupCenter("<size=160%><sprite=4></size>",Vector3.zero,CurrencyType.PREMIUM);
            }
        }
    }
}
