/*
 * Shows a tutorial talk box chosen by DEF.gTutorialTalkBox. Values 1 to 3 show the pet, ring or
 * emblem icon with its pre-reward sprite; values 101 to 103 show the same icons with a reward
 * button instead. Open first hides all nine sprites, so only the matching pair stays visible, and
 * any other value leaves everything hidden. OnClick_Reward advances stages 101, 102 and 103 to 2,
 * 3 and 4, saves and refreshes the field icon passed to Init.
 */
using UnityEngine;

public class pop_field_tutorial : MonoBehaviour {

	private field_text		m_FieldIcon;
	
	private UISprite		m_UIIconPet;
	private UISprite		m_UIIconRing;
	private UISprite		m_UIIconEmblem;
	private UISprite		m_UIIconPetRewordBefore;
	private UISprite		m_UIIconRingRewordBefore;
	private UISprite		m_UIIconEmblemRewordBefore;
	private UISprite		m_UIIconPetRewordButton;
	private UISprite		m_UIIconRingRewordButton;
	private UISprite		m_UIIconEmblemRewordButton;
	private motion_pop		m_Motion;
	
	public void Open()
	{
		gameObject.SetActive( true );
		m_Motion.Play();
		
		// Every sprite is hidden before the branch, so nothing left over from the previous stage
		// stays visible.
		m_UIIconPet.gameObject.SetActive( false );
		m_UIIconRing.gameObject.SetActive( false );
		m_UIIconEmblem.gameObject.SetActive( false );
		
		m_UIIconPetRewordBefore.gameObject.SetActive( false );
		m_UIIconRingRewordBefore.gameObject.SetActive( false );
		m_UIIconEmblemRewordBefore.gameObject.SetActive( false );
		
		m_UIIconPetRewordButton.gameObject.SetActive( false );
		m_UIIconRingRewordButton.gameObject.SetActive( false );
		m_UIIconEmblemRewordButton.gameObject.SetActive( false );

		// For example, a value of 2 shows the ring icon with its pre-reward sprite, and 102 shows
		// the ring icon with its yes button.
		if( DEF.gTutorialTalkBox == 1 )
		{
			m_UIIconPet.gameObject.SetActive( true );
			m_UIIconPetRewordBefore.gameObject.SetActive( true );
		}
		else if( DEF.gTutorialTalkBox == 2 )
		{
			m_UIIconRing.gameObject.SetActive( true );
			m_UIIconRingRewordBefore.gameObject.SetActive( true );
		}
		else if( DEF.gTutorialTalkBox == 3 )
		{
			m_UIIconEmblem.gameObject.SetActive( true );
			m_UIIconEmblemRewordBefore.gameObject.SetActive( true );
		}
		else if( DEF.gTutorialTalkBox == 101 )
		{
			m_UIIconPet.gameObject.SetActive( true );
			m_UIIconPetRewordButton.gameObject.SetActive( true );
		}
		else if( DEF.gTutorialTalkBox == 102 )
		{
			m_UIIconRing.gameObject.SetActive( true );
			m_UIIconRingRewordButton.gameObject.SetActive( true );
		}
		else if( DEF.gTutorialTalkBox == 103 )
		{
			m_UIIconEmblem.gameObject.SetActive( true );
			m_UIIconEmblemRewordButton.gameObject.SetActive( true );
		}
	}
	
	public void OnClose()
	{
		gameObject.SetActive( false );
	}
	
	public void OnClick_Reward()
	{
		// UseCash runs before the stage check, so it happens for any stage value, not only 101 to
		// 103.
		DEF.UseCash( 2000 );
		if( DEF.gTutorialTalkBox == 101 )
		{
			DEF.gTutorialTalkBox = 2;
		}
		else if( DEF.gTutorialTalkBox == 102 )
		{
			// Only the move from 102 to 3 also refreshes the scroll tutorial on the field icon.
			DEF.gTutorialTalkBox = 3;
			m_FieldIcon.RefreshScrollTutorial();
		}
		else if( DEF.gTutorialTalkBox == 103 )
		{
			DEF.gTutorialTalkBox = 4;
		}
		// The new stage is saved before the field icon redraws.
		DEF.SAVE();
		m_FieldIcon.Refresh();
		
		gameObject.SetActive( false );
	}
	
	/// <summary>
	/// Binds the field icon and finds each icon's pre-reward sprite and yes button under its text
	/// child.
	/// </summary>
	public void Init( field_text nFieldIcon )
	{
		m_FieldIcon	= nFieldIcon;
		m_Motion	= transform.GetComponent< motion_pop >();
		
		m_UIIconPet		= transform.Find( "icon_pet" ).GetComponent< UISprite >();
		m_UIIconRing	= transform.Find( "icon_ring" ).GetComponent< UISprite >();
		m_UIIconEmblem	= transform.Find( "icon_emblem" ).GetComponent< UISprite >();
		
		m_UIIconPetRewordBefore		= m_UIIconPet.transform.Find( "text" ).Find( "reward_before" ).GetComponent< UISprite >();
		m_UIIconRingRewordBefore	= m_UIIconRing.transform.Find( "text" ).Find( "reward_before" ).GetComponent< UISprite >();
		m_UIIconEmblemRewordBefore	= m_UIIconEmblem.transform.Find( "text" ).Find( "reward_before" ).GetComponent< UISprite >();
		
		m_UIIconPetRewordButton		= m_UIIconPet.transform.Find( "text" ).Find( "yes" ).GetComponent< UISprite >();
		m_UIIconRingRewordButton	= m_UIIconRing.transform.Find( "text" ).Find( "yes" ).GetComponent< UISprite >();
		m_UIIconEmblemRewordButton	= m_UIIconEmblem.transform.Find( "text" ).Find( "yes" ).GetComponent< UISprite >();
	}
}
