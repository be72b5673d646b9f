using UnityEngine;

/// <summary>
/// The jump skill popup. The skill runs until DEF.gJumpSkillTime (server time, milliseconds);
/// page_field asks every frame whether it still runs to colour its icon.
/// </summary>
public class pop_skill_jump : MonoBehaviour
{
	/// <summary>
	/// Ends the skill once its time has passed.
	/// </summary>
	public static void CheckSkillTime()
	{
		if(DEF.gJumpSkillTime > 0 && DEF.gJumpSkillTime <= DEF.gServerTime)
		{
			DEF.gJumpSkillTime = 0;
		}
	}

	public static bool IsJump()
	{
		return DEF.gJumpSkillTime > 0;
	}

	public void Init()
	{
		gameObject.SetActive(false);
	}
}
