/*
 * Handles a digging step: each hit of tool_2 on mud4 plays a one-second dig animation and reveals
 * more mud, counted in GameManager.Instance.dig_count; the third hit swaps tool_2 for scene_1's
 * tool_3 and slides it in.
 */
using UnityEngine;
using System.Collections;

public class finaldig : MonoBehaviour {

	void Start () {
		GameManager.Instance.dig_count = 0;
	}
	
	void Update () {
	
	}
	
	
	
	/// <summary>
	/// Unity runs this collision handler as a coroutine. The collider is disabled first so contacts
	/// during the animation start no second pass; it returns one second after hits one and two.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{
		if(gameObject.transform.name == "tool_2" && col.gameObject.transform.name == "mud4")
		{
			Debug.Log ("collision of digtool");
			
			if(gameObject.transform.name == "tool_2")
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				
				gameObject.GetComponent<Animator>().enabled  = true;
				GameObject.Find ("digging_particle").GetComponent<ParticleSystem>().Play();
				
				yield return new WaitForSeconds(1);
				gameObject.GetComponent<Animator>().enabled  = false;
				if(GameManager.Instance.dig_count==0)
				{
					GameObject.Find ("mud1").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("mud4").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.dig_count+=1;
				}
				else if(GameManager.Instance.dig_count==1)
				{
					GameObject.Find ("mud2").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.dig_count+=1;
				}
				else if(GameManager.Instance.dig_count==2)
				{	
					GameObject.Find ("mud3").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.dig_count+=1;
				}
				
				if(GameManager.Instance.dig_count<3)
				{
					yield return new WaitForSeconds(1f);
					
					gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					GameObject.Find ("tool_2").SetActive(false);
					// tool_3 is activated before GameObject.Find looks it up below, since Find
					// skips inactive objects.
					GameObject.Find ("scene_1").GetComponent<scene_1>().tool_3.SetActive(true);
					GameManager.Instance.dig_count = 0;
					
					iTween.MoveTo(GameObject.Find("tool_3"),iTween.Hash("x",-1.9,"easetype",iTween.EaseType.linear,"time",2,"islocal",true)); 
				}
			}
		}
	}
}
