using UnityEngine;

/// <summary>
/// Base of the frame sprites: takes the material of the renderer on its object at Start, so a
/// subclass can move the texture offset over it.
/// </summary>
public class Sprite : MonoBehaviour {

	public Material material;

	public virtual void Start () {
		material = GetComponent<Renderer>().material;
	}

	public virtual void Update () {
	}
}
