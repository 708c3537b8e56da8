/*
 * Displays one cell of a five-column sprite sheet by shifting the material's texture offset;
 * Update reapplies the frame whenever currentframe no longer matches prevframe.
 */
using UnityEngine;

[ExecuteInEditMode]
public class playersprite : Sprite
{
	Vector2 _texOffset;
	
	public int currentframe;
	public int prevframe;
	
	public override void Start () {
		base.Start();
		prevframe=0;
		setframe(prevframe);
	}

	public int getframe()
	{
		return currentframe;
	}
	
	public void setframe(int frame){
		prevframe=currentframe;
		currentframe=frame;

		// Cells are 0.2 wide and 0.1 tall; frame 7 gives x 0.4 and y 1-0.1*2 = 0.8.
		_texOffset.x = (frame%5)*0.2f;
		_texOffset.y = 1.0f - 0.1f*(1+frame/5);
	
		material.mainTextureOffset = _texOffset;
	}
	
	public override void Update () {
		if(currentframe != prevframe)
		{
			setframe(currentframe);
		}

		base.Update();
	}
}
