using UnityEngine;

public class FaderScript : MonoBehaviour {
	/*
	 * The FadingIn and FadingOut bools are the main flags that the fader
	 * script uses to determine if currently fading or not.
	 */
	public bool FadingIn  = false;
	public bool FadingOut = false;

	// the time of the original fade (duration)
	public float OriginalFadeTime = 0;
	
	// the current fadeTimer Max, to determine alpha lerping
	public float CurrentFadeTimerMax = 0;
	
	/*
	 * The remaining fade time. It is decreased every frame in Update(),
	 * and its ratio to CurrentFadeTimerMax gives the alpha value. When it
	 * reaches 0, the fading flags are turned off.
	 */
	public float CurrentFadeTimer = 0f;

	private float delayCounter;
	private float delay;

	// Use this for initialization
	void Start () 
	{
		// The renderer is switched on and then faded out from full alpha, so a scene starts
		// covered and clears over OriginalFadeTime.
		renderer.enabled = true;
		FadeOut(0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!FadingIn && !FadingOut)
			return;

		// During a delay the alpha is left untouched and the timer does not run, so the fade
		// starts only once the delay has run out.
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		
		if (FadingIn)
		{
			// Alpha climbs as the timer falls, e.g. 0.25 s left of a 1 s max gives alpha 0.75.
			SetAlphaValue(Mathf.Lerp(0f, 1f, 1f - CurrentFadeTimer/CurrentFadeTimerMax));
		}
		else if (FadingOut)
		{
			SetAlphaValue(Mathf.Lerp(0f, 1f, CurrentFadeTimer/CurrentFadeTimerMax));
		}
		
		CurrentFadeTimer -= Time.deltaTime;

		// The last frame sets alpha from the pre-decrement timer, so alpha can stop just short of
		// 0 or 1.
		if (CurrentFadeTimer <= 0f)
		{
			FadingIn = false;
			FadingOut = false;
		}
	}
	
	/*
	 * Starts fading in, optionally after a delay. A fade time of 0
	 * uses OriginalFadeTime. If a fade is still running, the new fade
	 * time is scaled by the current alpha and the remaining fade ratio.
	 */
	public void FadeIn (float FadeTimeOverride, float _delay = 0f)
	{
		delay = _delay;

		if (FadeTimeOverride == 0)
		{
			FadeTimeOverride = OriginalFadeTime;
		}
		
		FadingOut = false;
		FadingIn = true;
		
		float oldFadeTimerMax = CurrentFadeTimerMax;
		CurrentFadeTimerMax = FadeTimeOverride;
		
		// A fade cut short is shortened to match the current alpha, e.g. a 2 s override with alpha
		// 0.5 and half the old timer left gives 0.5 s.
		if (CurrentFadeTimer > 0)
		{
			FadeTimeOverride *= GetAlphaValue() * (CurrentFadeTimer/oldFadeTimerMax);
		}
		
		CurrentFadeTimer = FadeTimeOverride;
	}

	// Same as FadeIn, but fades out and without a delay
	public void FadeOut (float FadeTimeOverride)
	{
		// Unlike FadeIn this leaves any pending delay in place, so a fade-out called during a
		// delay still waits for it.
		if (FadeTimeOverride == 0)
		{
			FadeTimeOverride = OriginalFadeTime;
		}
		
		FadingOut = true;
		FadingIn = false;
		
		float oldFadeTimerMax = CurrentFadeTimerMax;
		CurrentFadeTimerMax = FadeTimeOverride;

		if (CurrentFadeTimer > 0)
		{
			FadeTimeOverride *= GetAlphaValue() * (CurrentFadeTimer/oldFadeTimerMax);
		}
		
		CurrentFadeTimer = FadeTimeOverride;
	}

	private float GetAlphaValue()
	{
		return renderer.material.color.a;
	}
	
	private void SetAlphaValue(float alpha)
	{
		Color temp = renderer.material.color;
		temp.a = alpha;
		renderer.material.color = temp;
	}
}
