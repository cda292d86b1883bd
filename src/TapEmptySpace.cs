/*
 * Turns quick, nearly still taps on empty space into currency popups. Pointer down resets a timer
 * and a movement total, drag adds the squared pointer deltas, and Update advances the timer every
 * frame. On click, a short enough, still enough tap plays a pop sound and shows the tap value for
 * the evolution or idea currency.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TapEmptySpace : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IDragHandler
{
	private float unitsMoved;

	private float tapDownTime;

	private bool isDown;

	public bool isMap;

	public ClickerType type;

	public enum ClickerType
	{
		Evolution,
		Idea,
		None
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (this.isDown)
		{
			// Squared lengths are summed, so a single delta of (1, 0) already exceeds the 0.5
			// threshold.
			this.unitsMoved += Vector2.SqrMagnitude(eventData.delta);
		}
	}

	void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
	{
		this.tapDownTime = 0f;
		this.unitsMoved = 0f;
		this.isDown = true;
	}

	// Update is called once per frame
	private void Update()
	{
		// The timer runs in every frame, but only the time since the last pointer down matters,
		// because OnPointerDown resets it.
		this.tapDownTime += Time.deltaTime;
	}

	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		if (eventData.dragging)
		{
			return;
		}
		if (this.type == ClickerType.None)
		{
			return;
		}
		// A tap counts only if accumulated squared movement is under 0.5 and it was released
		// within 0.3 seconds.
		if (unitsMoved < 0.5f && tapDownTime < 0.3f)
		{
			Cry tapValue = new Cry();
			CurrencyType currency;
			// Idea taps store their value in field b, and every other non-None type stores it in
			// field a as evolution.
			if (this.type == ClickerType.Idea)
			{
				tapValue.b = GameController.CalTapIdeaValue();
				currency = CurrencyType.IDEA;
			}
			else
			{
				tapValue.a = GameController.CalTapEvolutionValue();
				currency = CurrencyType.EVO;
			}
			AudioController.getSingleton().PlaySFX(SoundClipId.SFX_POP, 1f, 1f, 0f);
			UIPopupManager.ShowUIPopup(Calculator.MakeReadableCry(tapValue), eventData.position, currency, false);
		}
	}
}
