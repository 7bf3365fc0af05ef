/*
 * Describes one tutorial arrow: the tutorial it belongs to, how to find its target by kind and
 * name, and an integer offset. The non-serialized fields hold runtime state that the notice
 * manager fills in.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorNoticeItem
{
    public TutorialTypeEnum m_targetTutor;
	[NonSerialized]
	public GameObject m_target;
	[NonSerialized]
	public GameObject m_instArrow;
	
    public TNTargetType m_type;
    public String m_targetName;

    public int m_offsetX;
    public int m_offsetY;
    public int m_offsetZ;
    public int m_rotZ;
	[NonSerialized]
	public bool m_bFollowCamera;
	/// <summary>
	/// The constructor leaves this unset. The targeted-building lookup matches object unique ids
	/// against it.
	/// </summary>
	[NonSerialized]
	public System.UInt64 m_tgtUniqueid;

    public TutorNoticeItem(TutorialTypeEnum tt,TNTargetType type, String target, int offsetX, int offsetY, int offsetZ, int rotZ)
    {
        m_targetTutor = tt;
        m_type = type;
        m_targetName = target;
        m_offsetX  = offsetX;
        m_offsetY  = offsetY;
        m_offsetZ  = offsetZ;
        m_rotZ  = rotZ;
    }

    public Boolean EqualTarget(TutorialTypeEnum tt)
    {
        if(m_targetTutor == tt)
            return true;
        return false;
    }

}
