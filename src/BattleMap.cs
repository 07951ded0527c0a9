/*
 * Sizes the battle map to the number of unlocked areas each time it is enabled. Every object
 * starts hidden, and each area whose databatoru.Bkuria entry (indices 5, 15 up to 55, and 70) is
 * at least 1 shows its pair of objects and adds to the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleMap : MonoBehaviour {

    public GameObject[] obj;
    //便宜上ここに

    public GameObject map;
    int objsuu;
    public ScrollRect myScrollRect;

    void OnEnable () {
        for (int i = 0; i <= 15; i++) {
            obj[i].SetActive(false);
        }
        objsuu = 0;
        for (int i = 0; i <= 5; i++) {
            if (databatoru.Bkuria[i*10+5] >= 1) {
                objsuu++;
                obj[i*2].SetActive(true);
                obj[i * 2 + 1].SetActive(true);
            }
        }
        if (databatoru.Bkuria[70] >= 1) {
            objsuu++;
            obj[12].SetActive(true);
            obj[13].SetActive(true);
        }
        int map_width;
        // E.g. five unlocked areas give a width of 1650; four or fewer give 1400, and the height
        // stays 1545.
        if (objsuu >= 8) {
            map_width = 2380;
        }else if (objsuu == 7) {
            map_width = 2110;
        }else if (objsuu == 6) {
            map_width = 2110;
        }else if (objsuu == 5) {
            map_width = 1650;
        }else{
            map_width = 1400;
        }
        map.GetComponent<RectTransform>().sizeDelta = new Vector2(map_width, 1545);
        
    }

}
