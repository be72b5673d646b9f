/*
 * Shows and hides a popup. Awake looks up the page_field component under UI Root/screen_game and
 * stores it.
 */
using UnityEngine;

public class pop_clear_reward : MonoBehaviour {

    page_field m_PageField;

    //--------------------------------------------//
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    //--------------------------------------------//
    void Awake()
    {
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
    }

    void Update()
    {
    }
}
