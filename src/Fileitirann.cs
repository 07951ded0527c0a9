/*
 * A list entry that shows one help or key text and reports its index when pressed; MenuObj[54]
 * being active picks help over key for both the text and the menubutton method called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fileitirann : MonoBehaviour {
    GameObject refObj = null;
    public static int id;
    public int idk;
    public Text[] text;
    void Awake()
    {
        // The static id must be set before each entry is created, since Awake copies it into idk.
        idk = id;
        refObj = GameObject.Find("ButtonController");
        menubutton cs = refObj.GetComponent<menubutton>();
        if (cs.MenuObj[54].gameObject.activeSelf){
            text[0].text = datatext.help[idk];
        }else{
            text[0].text = datatext.key[idk];
        }
    }
    public void osi() {
        se.toto[1] = 1;
        id = idk;
        menubutton cs = refObj.GetComponent<menubutton>();
        if (cs.MenuObj[54].gameObject.activeSelf)
        {
            cs.helpkobetu();
        }else{
            cs.keykobetu();
        }
    }
    void OnDisable()
    {
        Destroy(this.gameObject);
    }
}
