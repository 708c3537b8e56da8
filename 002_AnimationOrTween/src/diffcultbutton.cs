/*
 * Steps the CPU difficulty by diffcult, wrapping values below 0 to 2 and values above 2 to 0, then
 * stores it and shows it on the parent label.
 */
using UnityEngine;

public class diffcultbutton : MonoBehaviour {

	public int diffcult;

	public void OnClick(){
		int newdiffcult = (int)gameprocess.Instance.enemydiffcult + diffcult;
		if (newdiffcult < 0) {
						newdiffcult=2;
				}
		if (newdiffcult > 2) {
			newdiffcult = 0;
				}
		this.transform.parent.GetComponent<UILabel> ().text =  "CPU - "+((player.PlayerDiffcult)newdiffcult).ToString();
		gameprocess.Instance.enemydiffcult = (player.PlayerDiffcult)newdiffcult;

	}
}
