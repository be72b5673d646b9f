/*
 * Each frame puts the attachment named m_Head into Spine slot m_Slot on this object's
 * SkeletonAnimation, which Start finds.
 */
using UnityEngine;
using Spine.Unity;

public class hero : MonoBehaviour
{
    [SpineSlot]
    public string m_Slot;

    [SpineAttachment (true, false, false, "Sward")]
    public string m_Head;

    SkeletonAnimation m_Animation;

    void Start()
    {
        m_Animation = transform.GetComponent<SkeletonAnimation> ();
    }


    void Update()
    {
        m_Animation.skeleton.SetAttachment (m_Slot, m_Head);
    }
}
