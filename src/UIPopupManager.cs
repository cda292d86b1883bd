using UnityEngine;

public class UIPopupManager : MonoBehaviour
{
    /// <summary>
    /// Spawns a popup at strPos that travels to pos.
    /// </summary>
    public static void ShowUIPopupAndMove(string msg, Vector3 strPos, Vector3 pos, CurrencyType curType=CurrencyType.PREMIUM) {
        GameObject btnStart = Instantiate(Resources.Load("UIPopup")) as GameObject;
        GameObject notifyView = GameController.UI.gameObject;
        if (notifyView) {
            btnStart.transform.SetParent(notifyView.transform, false);

            RectTransform UIPopupTrans = notifyView.transform as RectTransform;
            float rectHeight = UIPopupTrans.rect.height;
            btnStart.transform.localPosition = strPos;
        }

        UIPopup newNote=btnStart.GetComponentInChildren<UIPopup>();
        
        if(newNote)
        {
            newNote.textSetUpToMove(msg,pos);
        }
    }

    public static void ShowUIPopupCenter(string msg, Vector3 pos, CurrencyType curType = CurrencyType.PREMIUM)
    {
        GameObject btnStart = Instantiate(Resources.Load("UIPopup")) as GameObject;
        GameObject notifyView = GameController.UI.gameObject;
        if (notifyView)
        {
            btnStart.transform.SetParent(notifyView.transform, false);

            RectTransform UIPopupTrans = notifyView.transform as RectTransform;
            float rectHeight = UIPopupTrans.rect.height;
            btnStart.transform.localPosition = Vector3.zero;
        }

		RectTransform panel = BankGroupUI.GetRectOfBank(curType);

		UIPopup newNote = btnStart.GetComponentInChildren<UIPopup>();

        if (newNote)
        {
			newNote.textSetUp(msg, panel, false);
        }
    }

	public static void ShowUIPopup(string msg, Vector3 pos, CurrencyType curType=CurrencyType.EVO, bool slow=false)
	{
		
		GameObject btnStart = Instantiate(Resources.Load("UIPopup")) as GameObject;
		GameObject notifyView = GameController.UI.gameObject;
		if (notifyView)
		{
			btnStart.transform.SetParent(notifyView.transform,false);

			Canvas GUICanvas = notifyView.GetComponent<Canvas>();
			Vector2 lPos;
			// pos is a screen point; it is turned into a canvas-local point with the canvas
			// camera, then into a world position.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(notifyView.transform as RectTransform, pos, GUICanvas.worldCamera, out lPos);
			btnStart.transform.position = notifyView.transform.TransformPoint(lPos) ;
		}

		RectTransform panel=BankGroupUI.GetRectOfBank(curType);

		UIPopup newNote = btnStart.GetComponentInChildren<UIPopup>();

		if (newNote)
		{
			newNote.textSetUp(msg,panel,slow);
		}
	}

    static int needed = 0;
    /// <summary>
    /// Queues num centered popups for Update to release and fires a fixed burst of 50 moving ones
    /// now.
    /// </summary>
    public static void RequestDanceLine(int num)
    {
        needed = num;

        for(int i=0;i<50;i++)
        {
            Vector2 a=Random.insideUnitCircle*400;
            ShowUIPopupAndMove("<size=110%><sprite=4></size>", Vector3.zero,(Vector3)a,CurrencyType.PREMIUM);


        }
    }

    public static void MoneyMoveToWallet(Cry amount)
    {
        
    }

	public static void RequestMoneyExspltion(int num,Cry money,  float amount = 120f)
	{
        Vector3 middle = (Vector3)GameController.UI.Canvas.pixelRect.center;
        
        ShowUIPopup("<size=130%><color=#36b5d0></color>" + Calculator.MakeReadableCry(money,true,true,false,true), middle, CurrencyType.EVO,true);

		// amount is a float, so the loop spawns its value rounded up.
		for (int i = 0; i < amount; i++)
		{
			Vector2 a = Random.insideUnitCircle * 400;
			ShowUIPopupAndMove("<size=110%><sprite=0></size>", Vector3.zero, (Vector3)a, CurrencyType.EVO);
		}
	}

    float tempTime;
    float sendRate=0.06f;

    /// <summary>
    /// Releases one queued popup per 0.06 s; leftover time carries over so the rate holds across
    /// frame lengths.
    /// </summary>
    void Update(){

        if(needed>0)
        {
            tempTime += Time.deltaTime;
            if(tempTime> sendRate)
            {
                tempTime -= sendRate;
                 needed--;
                ShowUIPopupCenter("<size=160%><sprite=4></size>",Vector3.zero,CurrencyType.PREMIUM);
            }
        }
    }
}
