using UnityEngine;

//-------------------------------- Pet 업글 팝업 ----------------------------
public class pop_pet_upgrade : MonoBehaviour {
}
