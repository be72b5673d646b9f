/*
 * Sound clip cache: LoadSound fills gSound slots 0, 1 and 5 and both background slots from
 * Resources, and the getters read those fixed slots, so their clips are null until LoadSound has
 * run. getSound_PlayBG returns the story track for BG.STORY and the game track for any other
 * value.
 */
using UnityEngine;

public class DEF_SOUND
{

		public static AudioClip[] gSound = new AudioClip[6];
		public static AudioClip[] gSoundBG = new AudioClip[2];
		
		public static void LoadSound()
		{
			DEF.DEBUG("################ LoadSound ##################");
			gSound[0] = Resources.Load("sound/ef_monster") as AudioClip;
			gSound[1] = Resources.Load("sound/ef_attack") as AudioClip;
			gSound[5] = Resources.Load("sound/ef_tap") as AudioClip;
			gSoundBG[0] = Resources.Load("sound/bg_story") as AudioClip;
			gSoundBG[1] = Resources.Load("sound/bg_game") as AudioClip;
		}// LoadSound
		
		

		
		public enum BG
		{
			STORY=1, FIELD=2
		}// BG
		
		public static AudioClip getSound_PlayBG(BG nBG)
		{
			if(nBG == BG.STORY)
			{
				return gSoundBG[0];
			}
			return gSoundBG[1];
		}// getSound_PlayBG
		

		public static AudioClip getMonster{get{return gSound[0];}}
		public static AudioClip getAttack{get{return gSound[1];}}
		public static AudioClip getTAP{get{return gSound[5];}}

}// CLASS
