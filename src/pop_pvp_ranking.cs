/*
 * PVP ranking popup whose Open and Close only show and hide its game object; Init does nothing.
 */
using UnityEngine;

//-------------------------------- PVP 랭킹 팝업 ----------------------------
public class pop_pvp_ranking : MonoBehaviour {

    public void Open() {
        this.gameObject.SetActive(true);
    }

    public void Close() {
        this.gameObject.SetActive(false);
    }
    //----------------------------- [ INIT ] -------------------
    public void Init() {

    }
}
