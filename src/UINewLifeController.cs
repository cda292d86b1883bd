/*
 * Shows a panel naming an item, with a message chosen by the item's category. Init fills the texts
 * and fades the canvas group in after a 1.5 s delay. The confirm button, hooked only while the
 * panel is enabled, calls Exit, which sets isComplete, hides the button, fades the panel out over
 * a second, restores the HUD and destroys the panel.
 */
using I2.Loc;
using TMPro;
using UnityEngine;

public class UINewLifeController : MonoBehaviour {

	ItemInfo _info;
	public TextMeshProUGUI name;
	public TextMeshProUGUI msg;
	public bool isComplete;

	[SerializeField]
	UIButtonBase btnConfirm;

	[SerializeField]
	CanvasGroup cg;

    public void Init(ItemInfo setInfo)
	{
		_info = setInfo;
		name.text = _info.DisplayName;

        if(setInfo.category==CategoryType.UPGRADE_TECH)
        {
		    msg.text = LocalizationManager.GetTranslation("w_age_ach");
        }else{
            msg.text = LocalizationManager.GetTranslation("w_life_create");
        }
		// Alpha is zeroed first so the panel stays invisible during the 1.5 s delay.
		cg.alpha = 0f;
		LeanTween.alphaCanvas(cg, 1f, 1f).setDelay(1.5f);
	}

	void Exit()
	{
		isComplete = true;
		btnConfirm.gameObject.SetActive(false);
		LeanTween.alphaCanvas(cg, 0f, 1f).setOnComplete(() => {
			GameController.UI.hudCanvasGroup.FadeIn(0.5f);
			Destroy(gameObject, 0f);
		});
	}

	void OnEnable(){
		btnConfirm.onButtonDown += Exit;
	}
	void OnDisable(){
		btnConfirm.onButtonDown -= Exit;
	}
}
