/*
 * Tweens the slide panel's x position and the viewport panel's size to fit a layout mode. A
 * negative duration falls back to the default.
 */
using UnityEngine;

public class LandscapeLayout : HudLayout
{
	public static float slideWidth = 380f;

	public override void SetLayoutMode(LayoutMode mode, float duration = -1)
	{
		if(duration < 0){
			duration = defaultLoadDuration;	
		}

		var transform = this.transform as RectTransform;

		switch(mode)
		{
			case LayoutMode.Cutscene:
				LeanTween.moveX(slidePanel, 0f, duration).setEase(loadEase);
				LeanTween.size(viewportPanel, Vector2.zero, duration).setEase(loadEase);
				break;
			case LayoutMode.Hidden:
				LeanTween.moveX(slidePanel, 30f, duration).setEase(loadEase);
				LeanTween.size(viewportPanel, new Vector2(-30f, 0f), duration).setEase(loadEase);
				break;
			// In Split, the panel moves to x 380 while the viewport's size delta goes to -380 on
			// x, so the two widths stay matched. Maximize starts no tween.
			case LayoutMode.Split:
				LeanTween.moveX(slidePanel, slideWidth, duration).setEase(loadEase);
				LeanTween.size(viewportPanel, new Vector2(-slideWidth, 0f), duration).setEase(loadEase);
				break;
			case LayoutMode.Maximize:
				break;
		}
	}
}
