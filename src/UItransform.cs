/*
 * Pops a UIPanel into view each time its object is enabled, and resets it when disabled. Awake and
 * OnDisable leave the panel transparent at zero scale. OnEnable starts Show, which picks a grow
 * effect at random and fades alpha up together with the scale.
 */
using UnityEngine;
using System.Collections;

public class UItransform : MonoBehaviour {
	UIPanel panel;
	void Awake()
	{
		panel=GetComponent<UIPanel>();
		panel.alpha=0;
		gameObject.transform.localScale=Vector3.zero;
	}
	void OnEnable(){
		StartCoroutine(Show(gameObject));
	}
	void OnDisable(){
		panel.alpha=0;
		gameObject.transform.localScale = Vector3.zero;
		gameObject.transform.position =Vector3.zero;
	}
	IEnumerator Show(GameObject game)
	{
		panel.alpha=1;
		float timer = 0;
		// Random.Range with int arguments excludes the maximum, so r is 0, 1 or 2: a uniform grow,
		// a horizontal stretch or a vertical stretch.
		int r=Random.Range(0,3);
		if(r==0)
		{
			while (game.transform.localScale.x < 1)
			{
				yield return 1;
				timer += Time.deltaTime*3f;
				game.transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, timer);
				panel.alpha=Mathf.Lerp(0,1,timer);
			}
		}
		else if(r==1)
		{
			while (game.transform.localScale.x < 1)
			{
				yield return 1;
				timer += Time.deltaTime*3f;
				game.transform.localScale = Vector3.Lerp(new Vector3(0,1,1), Vector3.one, timer);
				panel.alpha=Mathf.Lerp(0,1,timer);
			}
		}
		else if(r==2)
		{
			while (game.transform.localScale.y < 1)
			{
				yield return 1;
				timer += Time.deltaTime*3f;
				game.transform.localScale = Vector3.Lerp(new Vector3(1,0,1), Vector3.one, timer);
				panel.alpha=Mathf.Lerp(0,1,timer);
			}
		}
		// Sets the final scale and world position whichever branch ran.
		game.transform.localScale = Vector3.one;
		game.transform.position =Vector3.zero;
	}
}
