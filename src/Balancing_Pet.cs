/// <summary>
/// Pet kinds as tens values. PET_SORT is compared with struct_pet_info.Sort * 10 (the tens digit
/// of the pet index, so WARRIOR is pets 11-15 with their sprites pet_15..pet_17), and
/// PET_SKILL_SORT with struct_pet_info.SKILL_SORT (DEF_Balancing_Pet.PS1_SORT .. PS7_SORT).
/// </summary>
public class Balancing_Pet
{
	public enum PET_SORT
	{
		WARRIOR	= 10,
		HERO	= 20,
		GOLD	= 30,
		RIGHT	= 40,
		EMBLE	= 50
	}

	public enum PET_SKILL_SORT
	{
		WARRIOR	= DEF_Balancing_Pet.PS1_SORT,
		HERO	= DEF_Balancing_Pet.PS2_SORT,
		GOLD	= DEF_Balancing_Pet.PS3_SORT,
		COMPLEX	= DEF_Balancing_Pet.PS4_SORT,
		RING	= DEF_Balancing_Pet.PS5_SORT,
		EMBLE	= DEF_Balancing_Pet.PS6_SORT,
		PET		= DEF_Balancing_Pet.PS7_SORT
	}
}
