/*
 * Fades a UI Image toward a fixed light tint, then after showLogoDelay seconds fades it back out
 * and loads nextLevelName once it is nearly transparent; Awake schedules ShowLogo, which flips the
 * direction.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class ScreenFader : MonoBehaviour
{
	public float fadeSpeedUp = 1.5f; 
	public float fadeSpeedDown = 1.5f; 
	public float showLogoDelay = 5f;
	public string nextLevelName;

	private Color32 colorHidden = new Color32(206, 237, 246, 0);
	private Color32 colorShown = new Color32(206, 237, 246, 240);

	private Image image;

	private bool up = true;

	private void Awake()
	{
		image = GetComponent<Image>();
		image.color = colorHidden;

		Invoke("ShowLogo", showLogoDelay);
	}

	private void ShowLogo()
	{
		up = false;
	}


	private void Update()
	{
		if (up) {
			// The blend factor grows with Time.time and is clamped at 1, so with 1.5 the colour
			// reaches its target after about 0.67 seconds of play.
			image.color = Color32.Lerp(image.color, colorShown, fadeSpeedUp * Time.time);
		} 
		else {
			image.color = Color32.Lerp(image.color, colorHidden, fadeSpeedDown * Time.time);
			if (image.color.a <= 0.01f)
			{
				// A null or empty name leaves the scene loaded.
				if (nextLevelName != null)
				{
					if (!nextLevelName.Equals(string.Empty))
					{
						Application.LoadLevel(nextLevelName);
					}
				}
			}
		}
		
		
	}
}
