/*
 * Fades all sprites in sprites toward full or zero alpha at 4 units per second, depending on
 * isVisible; reset makes them transparent at once.
 */
using UnityEngine;

public class pad : MonoBehaviour {

	public bool isVisible;
	public UISprite[] sprites;
	
	// Use this for initialization
	void Start () {
	
	}

	public void reset()
	{
		foreach(UISprite sprite in sprites)
		{
			sprite.alpha=0.0f;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// At this rate, a full fade takes 0.25 seconds.
		float add=Time.deltaTime*4.0f;
		if(isVisible)
		{
			foreach(UISprite sprite in sprites)
			{
				sprite.alpha+=add;
				if(sprite.alpha>1.0f)sprite.alpha=1.0f;
			}
		}else{
			foreach(UISprite sprite in sprites)
			{
				sprite.alpha-=add;
				if(sprite.alpha<0.0f)sprite.alpha=0.0f;
			}
		}
	}
}
