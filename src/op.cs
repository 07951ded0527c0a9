/*
 * Awake reloads the shared shop.KAKINN flags from PlayerPrefs and hides Obj[2] once flag 3 is set.
 * Update blinks Obj[1] every 0.7 seconds. The first Fire1 press plays sound 1, shows a random help
 * entry and loads the main scene 0.2 seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class op : MonoBehaviour {

	public TextMeshProUGUI heruputxt;

	public GameObject[] Obj;
	public Text[] Txt;
	/// <summary>
	/// Becomes 1 on the first press, so later presses are ignored until the scene changes.
	/// </summary>
	private int osi;
	// Use this for initialization

	private void Awake(){
		for (int i = 0; i <= 4; i++){
			shop.KAKINN[i] = PlayerPrefs.GetInt("KAKINNPP"+i, 0);
		}
		if(shop.KAKINN[3] >= 1)
		{
			if(Obj[2].gameObject.activeSelf){
				AdfurikunUtility adf = Obj[2].GetComponent<AdfurikunUtility>();
				adf.kesi();
			}
			Obj[2].SetActive(false);
		}
	}
	void Start () {
		Obj[0].SetActive(false);
	}
	
	// Update is called once per frame
	private float timeleft;
	void Update () {
		timeleft -= Time.deltaTime;
		if (timeleft <= 0){
			timeleft = 0.7f;
			if(Obj[1].activeSelf){
				Obj[1].SetActive(false);
			}else{
				Obj[1].SetActive(true);
			}
		}
		if(Input.GetButtonDown("Fire1") && osi == 0){
			se.toto[1] = 1;
			osi = 1;
			datatext.textData();
			// With int arguments Random.Range excludes the upper bound, so rann runs from 1 to 39.
			int rann = Random.Range(1, 40);
			Txt[0].text = datatext.help[rann];
			heruputxt.text = datatext.helpb[rann];
			Obj[0].SetActive(true);
			Obj[1].SetActive(false);
			Invoke("Load", 0.2f);
		}
	}
	private void Load(){
		SceneManager.LoadScene("main");
	}
}
