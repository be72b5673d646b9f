/*
 * Declares an empty MonoBehaviour with no fields or methods, so attaching it adds no behavior.
 */
using UnityEngine;

public class pop_pet_exp_result : MonoBehaviour 
{
}
