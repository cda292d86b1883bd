/*
 * Side panel of buttons, each of which loads one view through GameController. Whenever the view or
 * HUD layout changes, the panel slides out of sight in Maximize mode and back in for any other
 * mode.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GardenUI : MonoBehaviour
{

	#region public vars

	public UIButtonNew btnGardenEarth;
	public UIButtonNew btnGardenMicro;
	public UIButtonNew btnGardenOcean;
	public UIButtonNew btnGardenLand;
	public UIButtonNew btnGardenMan;

	public UIButtonNew btnGardenMiddle;
	public UIButtonNew btnGardenAtom;
	public UIButtonNew btnGardenMars;

	#endregion

	#region private vars

    private RectTransform rect;
	private bool isLoaded;

	private List<GameViewID> allowedViews = new List<GameViewID>
	{
		GameViewID.GARDEN_MAN,
		GameViewID.GARDEN_LAND,
		GameViewID.GARDEN_MARS,
		GameViewID.GARDEN_MICRO,
		GameViewID.GARDEN_OCEAN,
		GameViewID.GARDEN_ATOMIC,
		GameViewID.GARDEN_MIDDLE,
		GameViewID.GARDEN_SINGULARITY,
		GameViewID.EARTH
	};

	#endregion


	/// <summary>
	/// Init must be called to hook the static view and layout events, and OnDestroy unhooks them.
	/// Button handlers are attached only while the panel is enabled.
	/// </summary>
	public void Init() {
		rect = GetComponent<RectTransform>();
		GameController.OnViewChange += OnViewChange;
		Hud.OnLayoutChange += OnLayoutChange;
	}

	void OnDestroy() {
		GameController.OnViewChange -= OnViewChange;
		Hud.OnLayoutChange -= OnLayoutChange;
	}

	void OnEnable()
	{
		btnGardenEarth.onButtonDown += OnPressedEarth;
		btnGardenMicro.onButtonDown += OnPressedMicro;
		btnGardenOcean.onButtonDown += OnPressedOcean;
		btnGardenLand.onButtonDown += OnPressedLand;
		btnGardenMan.onButtonDown += OnPressedMan;
		btnGardenMiddle.onButtonDown += OnPressedMiddle;
		btnGardenAtom.onButtonDown += OnPressedAtom;
		btnGardenMars.onButtonDown += OnPressedMars;
	}

	void OnDisable()
	{
		btnGardenEarth.onButtonDown -= OnPressedEarth;
		btnGardenMicro.onButtonDown -= OnPressedMicro;
		btnGardenOcean.onButtonDown -= OnPressedOcean;
		btnGardenLand.onButtonDown -= OnPressedLand;
		btnGardenMan.onButtonDown -= OnPressedMan;
		btnGardenMiddle.onButtonDown -= OnPressedMiddle;
		btnGardenAtom.onButtonDown -= OnPressedAtom;
		btnGardenMars.onButtonDown -= OnPressedMars;
	}

	public void OnPressedEarth()
	{
		GameController.instance.LoadView(GameViewID.EARTH);
	}

	public void OnPressedMicro()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_MICRO);
	}

	public void OnPressedOcean()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_OCEAN);
	}

	public void OnPressedLand()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_LAND);
	}

	public void OnPressedMan()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_MAN);
	}

	public void OnPressedMiddle()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_MIDDLE);
	}

	public void OnPressedAtom()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_ATOMIC);
	}

	public void OnPressedMars()
	{
		GameController.instance.LoadView(GameViewID.GARDEN_MARS);
	}

	/// <summary>
	/// Only the layout mode decides visibility, so every view change simply re-applies it.
	/// </summary>
	public void Refresh() {
		if (Hud.layoutMode == LayoutMode.Maximize) {
			Unload();
		} else {
			Load();
		}
	}

	public void OnViewChange(GameViewID view) {
		Refresh();
	}

	public void OnLayoutChange(LayoutMode mode) {
		Refresh();
	}

	/// <summary>
	/// isLoaded keeps a tween from restarting. The panel moves to x = 15 to show and x = 75 to
	/// hide, and ignores time scale so it still animates while the game is paused.
	/// </summary>
	public void Load() {
		if (!isLoaded) {
			isLoaded = true;
			LeanTween.moveX(rect, 15f, 0.15f).setEaseOutExpo().setIgnoreTimeScale(true);
		}
	}

	public void Unload() {
		if (isLoaded) {
			isLoaded = false;
			LeanTween.moveX(rect, 75f, 0.15f).setEaseOutExpo().setIgnoreTimeScale(true);
		}
	}
}
