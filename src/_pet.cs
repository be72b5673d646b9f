/*
 * Runs one pet on the field. Init takes a slot index and picks the matching eligible entry from
 * DEF.gPetList. ChangePet loads that pet's Spine skeleton and scale, and ResetPosition places it
 * at the slot's fixed coordinates. Each Update, unless the intro screen is open, adds time toward
 * the pet's attack interval. When the interval passes, it plays "attack", counts frames to a
 * per-pet release frame, then flies a cloned missile sprite along a LeanTween spline. 0.45 s after
 * launch it hides the missile and calls page_field.PetAttack. Awake must run before Init, because
 * Init and RefreshInfo use the missile clone and the skeleton component that Awake finds.
 */
using UnityEngine;
using System.Text;
using Spine.Unity;

[System.Serializable]
public class _pet : MonoBehaviour
{
	int m_Index;
    int m_Timer;
	/// <summary>
	/// 0 means idle. An attack sets it to 1 and each Update adds one, so it counts rendered frames,
	/// not seconds.
	/// </summary>
	int m_AttackTimer;
	
    bool m_UPStart;
    bool m_Attack;

    /// <summary>
    /// Seconds since the missile was launched.
    /// </summary>
    float m_Frame;

    screen_intro    m_PageIntro;
    page_field 		m_PageField;

    SkeletonAnimation   m_UIPet;
	SpriteRenderer 		m_UIMissail;

    /// <summary>
    /// Index of the pet whose skeleton is loaded. -1 makes the first ChangePet load always.
    /// </summary>
    int m_PetIndex;
    struct_save_pet m_Pet;
	
    Vector3 m_TempVec;
    Vector3[] m_TempVecDashList;
    Vector3[] m_TempVecUpList;

    effect_pet_damage m_Effect_Pet_Damage;

    /// <summary>
    /// Despite its name, this holds the seconds built up toward the next attack. It is compared
    /// with the pet's SPD value.
    /// </summary>
    float m_AttackSpeed;
    /// <summary>
    /// The m_AttackTimer value at which the missile is released.
    /// </summary>
    int m_AttackFrame;

    public int m_TempAttackFrame;
    public int m_TempX;
    public int m_TempY;

    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// m_PetIndex is set to -1 so the first RefreshInfo reloads the skeleton even when nReLoad is
    /// false.
    /// </summary>
    public void Init(int nIndex)
    {       
        m_Index = nIndex;
        m_PetIndex = -1;
        m_UPStart = false;

        m_AttackTimer = 0;

        // On the first call m_Pet is still null here, so no offset applies. ChangePet calls
        // ResetPosition again once a pet is chosen.
        ResetPosition();
        RefreshInfo(false);
    }
    /// <summary>
    /// Takes the (m_Index+1)-th pet with Index &gt;= 0 and State == 0; slot 2 takes the third such
    /// pet. If there are fewer, it hides this object and its missile and returns false.
    /// </summary>
    public bool RefreshInfo(bool nReLoad)
    {
        int nIndex = 0;
        m_Pet = null;
        for (int i = 0; i < DEF.gPetList.Length; i++)
        {
            if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0)
            {
                nIndex++;

                if (nIndex > m_Index)
                {
                    m_Pet = DEF.gPetList[i];
                    break;
                }
            }
        }

        if (m_Pet == null)
        {
            m_UIMissail.gameObject.SetActive(false);            
            gameObject.SetActive(false);

            return false;
        }

        gameObject.SetActive(true);

        ChangePet(m_Pet.Index, nReLoad);

        if (Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT == 10)
        {
            // Multiplication binds first, so this is (0.07 * m_Index) % 20; slot 3 gets 0.21.
            // Slots start their timers at different offsets so they don't attack together.
            m_AttackSpeed = 0.07f * m_Index % 20;
        }
        else
        {
            // An integer 0–99 taken modulo the float SPD gives a random head start below SPD. With
            // SPD 1.5 it lands in [0, 1.5).
            m_AttackSpeed = Random.Range(0, 100) % DEF_Balancing_Pet.getPet_SPD(m_Pet);
        }
        
        return true;
    }

    void Awake()
    {
        // Found by fixed hierarchy paths under "UI Root". The objects must exist when Awake runs.
        m_PageIntro = GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
       
        m_UIPet = transform.Find("spine").GetComponent<SkeletonAnimation>();

		SpriteRenderer effect = GameObject.Find("UI Root").transform.Find ("field").Find("effect_pet_missail").GetComponent<SpriteRenderer>();
		// Each pet clones the scene's missile and damage templates so it has its own copies. The
		// templates are then hidden.
		m_UIMissail = Object.Instantiate(effect, effect.transform.position, Quaternion.identity) as SpriteRenderer;

		m_UIMissail.transform.parent = effect.transform.parent;

		m_TempVec.Set(0.03f, 0.03f, 0.03f);
		m_UIMissail.transform.localScale = m_TempVec;

		m_UIMissail.gameObject.SetActive(false);
		effect.gameObject.SetActive(false);

		effect_pet_damage effect_pet_damage = GameObject.Find("UI Root").transform.Find("field").Find("effect_pet_damage").GetComponent<effect_pet_damage>();
		m_Effect_Pet_Damage = Object.Instantiate(effect_pet_damage, effect_pet_damage.transform.position, Quaternion.identity) as effect_pet_damage;

		m_Effect_Pet_Damage.transform.parent = effect_pet_damage.transform.parent;
		
		m_TempVec.Set(0.3f, 0.3f, 0.3f);
		m_Effect_Pet_Damage.transform.localScale = m_TempVec;

		m_Effect_Pet_Damage.gameObject.SetActive(false);
		effect_pet_damage.gameObject.SetActive(false);

		m_Effect_Pet_Damage.Init ();
		
        m_TempVecDashList = new Vector3[5];
        m_TempVecUpList = new Vector3[5];
    }
    void Update()
    {
        if(m_PageIntro.gameObject.activeSelf)
            return;

        UpdateAttak();
    }

	/// <summary>
	/// Two phases. Timing the attack only runs while page_field is not waiting. The missile
	/// countdown below runs whatever that flag says.
	/// </summary>
	void UpdateAttak()
	{
        if(m_Pet != null)
        {
            if (!m_PageField.CheckWaitAttack)
            {
                m_AttackSpeed += Time.deltaTime; 

                // The threshold is rolled again every frame with 0.00–0.09 s of jitter, from
                // Random.Range(0, 10) scaled by 0.01.
                float nSpeed = DEF_Balancing_Pet.getPet_SPD(m_Pet) + Random.Range(0, 10)*0.01f;

                if (m_AttackSpeed > nSpeed)
                {
                    // Reset to 0 rather than reduced by nSpeed, so any extra time past the
                    // threshold is dropped.
                    m_AttackSpeed = 0;

                    m_UIPet.state.SetAnimation(0, "attack", false);
                    m_UIPet.state.TimeScale = 1.0f;

                    m_AttackTimer = 1;

                    // The release frame depends on the pet Index. For indices ending in 5 it also
                    // depends on IsChange. Unlisted indices get 0.
                    if(m_Pet.Index == 11)
                    {
                        m_AttackFrame = 18;
                    }
                    else if(m_Pet.Index == 12)
                    {
                        m_AttackFrame = 27;
                    }
                    else if(m_Pet.Index == 13)
                    {
                        m_AttackFrame = 15;
                    }
                    else if(m_Pet.Index == 14)
                    {
                        m_AttackFrame = 22;
                    }
                    else if(m_Pet.Index == 15)
                    {
                        if(m_Pet.IsChange)
                            m_AttackFrame = 30;
                        else
                            m_AttackFrame = 40;
                    }
                    else if(m_Pet.Index == 21)
                    {
                        m_AttackFrame = 13;
                    }
                    else if(m_Pet.Index == 22)
                    {
                        m_AttackFrame = 25;
                    }
                    else if(m_Pet.Index == 23)
                    {
                        m_AttackFrame = 32;
                    }
                    else if(m_Pet.Index == 24)
                    {
                        m_AttackFrame = 34;
                    }
                    else if(m_Pet.Index == 25)
                    {
                        if(m_Pet.IsChange)
                            m_AttackFrame = 30;
                        else
                            m_AttackFrame = 38;
                    }
                    else if(m_Pet.Index == 31)
                    {
                        m_AttackFrame = 14;
                    }
                    else if(m_Pet.Index == 32)
                    {
                        m_AttackFrame = 15;
                    }
                    else if(m_Pet.Index == 33)
                    {
                        m_AttackFrame = 22;
                    }
                    else if(m_Pet.Index == 34)
                    {
                        m_AttackFrame = 32;
                    }
                    else if(m_Pet.Index == 35)
                    {
                        if(m_Pet.IsChange)
                            m_AttackFrame = 30;
                        else
                            m_AttackFrame = 26;
                    }
                    else if(m_Pet.Index == 45)
                    {
                        if(m_Pet.IsChange)
                            m_AttackFrame = 30;
                        else
                            m_AttackFrame = 26;
                    }
                    else if(m_Pet.Index == 55)
                    {
                        if(m_Pet.IsChange)
                            m_AttackFrame = 30;
                        else
                            m_AttackFrame = 26;
                    }
                    else
                    {
                        m_AttackFrame = 0;
                    }
                }
            }

            if(m_AttackTimer > 0)
            {
                // The release point is counted in frames, so in real time it depends on frame
                // rate.
                m_AttackTimer++;
                
                if(m_AttackTimer == m_AttackFrame)
                {
                    m_UIMissail.gameObject.SetActive(true);
                    
                    // The missile starts at the pet's local position and ends at the fixed point
                    // (5.83, 0.55). Start and end each appear twice because LeanTween's spline
                    // treats the outer points as control handles.
                    m_TempVec = transform.localPosition;
                    m_UIMissail.transform.localPosition = m_TempVec;

                    m_TempVecUpList[0] = m_TempVec;
                    m_TempVecUpList[1] = m_TempVec;

                    m_TempVecUpList[2].Set(5.50f, 0.54f, 0);
                    m_TempVecUpList[3].Set(5.83f, 0.55f, 0);
                    m_TempVecUpList[4].Set(5.83f, 0.55f, 0);
                    
                    LeanTween.moveSplineLocal(m_UIMissail.gameObject, m_TempVecUpList, 0.5f);

                    m_Frame = 0;
                }
                else if(m_AttackTimer >= m_AttackFrame)
                {
                    // The hit lands at 0.45 s, just before the 0.5 s tween would finish.
                    m_Frame += Time.deltaTime;

                    if(m_Frame >= 0.45f)
                    {
                        m_UIMissail.gameObject.SetActive(false);
                        
                        m_UPStart = false;
                        m_AttackTimer = 0;

                        // In Infinity mode the hit is dropped after the flight when page_field
                        // refuses attacks or dungeon_2's max HP is below the hero damage.
                        if((page_field.gMode == page_field.MODE.Infinity && (!m_PageField.CanIAttak() || dungeon_2.gDungeon2MaxHP < dungeon_2.gHeroDamage)))
                        {
                            return;
                        }

                        DEF.NoProblem_ver1002();
                        // Attack and crit values are read from balancing at impact, not at launch.
                        m_PageField.PetAttack(DEF_Balancing_Pet.getPet_ATT(m_Pet), DEF_Balancing_Pet.getPet_CRT(m_Pet), DEF_Balancing_Pet.getPet_SuperCRT(m_Pet));
                    }
                }
            }
        }
	}
    #region CHANGE_PET_GRAPHIC

    /// <summary>
    /// Returns early when the same pet is already loaded and no reload is forced. Otherwise it
    /// builds "spine/pet" + id + "/pet_SkeletonData" and picks a scale.
    /// </summary>
    void ChangePet(int nIndex, bool nReLoad)
    {
        if (m_PetIndex == nIndex && nReLoad == false)
            return;

        m_PetIndex = nIndex;
        
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("spine/pet");
        
        // Only indices ending in 5 have other graphics. Awaken is checked first and wins over
        // IsChange. Pet 25 awakened loads pet27; changed but not awakened, it loads pet26.
        if (nIndex%10 == 5 && m_Pet.IsAwaken)
        {
            m_TempVec.Set(0.065f, 0.065f, 1.0f);
            
            if (m_Pet.Index == 15)
                m_TempStr.Append("17");
            else if (m_Pet.Index == 25)
                m_TempStr.Append("27");
            else if (m_Pet.Index == 35)
                m_TempStr.Append("37");
            else if (m_Pet.Index == 45)
            {
                m_TempVec.Set(0.07f, 0.07f, 1.0f);
                m_TempStr.Append("47");
            }
            else if (m_Pet.Index == 55)
                m_TempStr.Append("57");
		}
		else if (nIndex % 10 == 5 && m_Pet.IsChange)
        {
            m_TempVec.Set(0.065f, 0.065f, 1.0f);
            
            if (m_Pet.Index == 15)
                m_TempStr.Append("16");
            else if (m_Pet.Index == 25)
                m_TempStr.Append("26");
            else if (m_Pet.Index == 35)
                m_TempStr.Append("36");
            else if (m_Pet.Index == 45)
            {
                m_TempVec.Set(0.07f, 0.07f, 1.0f);
                m_TempStr.Append("46");
            }
            else if (m_Pet.Index == 55)
                m_TempStr.Append("56");
		}
		else
        {
            // The plain form uses the index itself. Pet 14 loads "spine/pet14/pet_SkeletonData" at
            // scale 0.016.
            m_TempStr.Append(nIndex.ToString());
            
            if (nIndex == 14)
            {
                m_TempVec.Set(0.016f, 0.016f, 1.0f);
            }
            else if (nIndex == 45)
            {
                m_TempVec.Set(0.08f, 0.08f, 1.0f);
            }
            else if (nIndex == 55)
            {
                m_TempVec.Set(0.075f, 0.075f, 1.0f);
            }
            else if (m_Pet.Index == 65 || m_Pet.Index == 75)
            {
                m_TempVec.Set(0.065f, 0.065f, 1.0f);
            }
			else
            {
                m_TempVec.Set(0.012f, 0.012f, 1.0f);
            }
        }
        m_TempStr.Append("/pet");

        m_UIPet.transform.localScale = m_TempVec;
        m_TempStr.Append("_SkeletonData");
        // If the asset loads, its first atlas and its cached data are cleared so Initialize(true)
        // rebuilds the skeleton from them. This assumes atlasAssets has at least one entry.
        m_UIPet.skeletonDataAsset = ((SkeletonDataAsset)Resources.Load(m_TempStr.ToString()));
        if(m_UIPet.skeletonDataAsset != null)
        {
            if(m_UIPet.skeletonDataAsset.atlasAssets != null)
            {
                m_UIPet.skeletonDataAsset.atlasAssets[0].Clear();
            }
            m_UIPet.skeletonDataAsset.Clear();
        }

        // Instantiate the updated SkeletonDataAsset.
        m_UIPet.Initialize(true);

		m_UIPet.state.SetAnimation(0, "wait", true);
		m_UIPet.state.TimeScale = 1.0f;
		m_UIPet.state.Complete += AnimationCompletedEventHandlerPet;

        // Runs again after loading because the y offset depends on the current m_Pet.
        ResetPosition();
    }

    /// <summary>
    /// Any animation whose name starts with "attack" returns to a looping "wait" when it completes.
    /// Completions of "wait" are ignored.
    /// </summary>
    void AnimationCompletedEventHandlerPet(Spine.TrackEntry nEntry)
    {
        if (nEntry.Animation.Name.StartsWith("attack"))
        {
			m_UIPet.state.SetAnimation(0, "wait", true);
			m_UIPet.state.TimeScale = 1.0f;
		}
    }

    void ResetPosition()
    {
		// Slots 0–8 have fixed coordinates. Any other m_Index keeps whatever m_TempVec last held.
		if (m_Index == 0)
		{
			m_TempVec.Set(5.13f, 0.76f, 0);
		}
		else if (m_Index == 1)
		{
			m_TempVec.Set(5.27f, 0.92f, 0);
		}
		else if (m_Index == 2)
		{
			m_TempVec.Set(5.05f, 0.95f, 0);
		}
		else if (m_Index == 3)
		{
			m_TempVec.Set(5.46f, 1.01f, 0);
		}
		else if (m_Index == 4)
		{
			m_TempVec.Set(5.22f, 1.11f, 0);
		}
		else if (m_Index == 5)
		{
			m_TempVec.Set(5.04f, 0.56f, 0);
		}
		else if (m_Index == 6)
		{
			m_TempVec.Set(4.93f, 0.76f, 0);
		}
		else if (m_Index == 7)
		{
			m_TempVec.Set(5.00f, 1.18f, 0);
		}
		else if (m_Index == 8)
		{
			m_TempVec.Set(4.84f, 1f, 0);
		}


		// 펫 들의 x, y 좌표 보정 치 (시각적 간섭요소)
		if (m_Pet != null)
        {
            // Changed pets ending in 5 drop 0.05–0.06. Pets 65 and 75 drop 0.06 only when not
            // changed, since that branch is an else. Awakening does not affect the offset.
            if(m_Pet.IsChange)
            {
                if(m_Pet.Index == 15)
                {
                    m_TempVec.y -= 0.05f;
                }
                else if(m_Pet.Index == 25)
                {
                    m_TempVec.y -= 0.06f;
                }
                else if(m_Pet.Index == 35)
                {
                    m_TempVec.y -= 0.05f;
                }
                else if(m_Pet.Index == 45)
                {
                    m_TempVec.y -= 0.05f;
                }
                else if(m_Pet.Index == 55)
                {
                    m_TempVec.y -= 0.06f;
                }
            }
            else if (m_Pet.Index == 65 || m_Pet.Index == 75)
            {
                m_TempVec.y -= 0.06f;
            }
        }
        
        transform.localPosition = m_TempVec;
    }
    #endregion // CHANGE_PET_GRAPHIC
}
