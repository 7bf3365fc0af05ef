using System;
using UnityEngine;
[Serializable]
public class ItemInChestXml
{
    public ObjectTypeEnum m_Type = ObjectTypeEnum.NONE;
    /// <summary>
    /// The three drop columns are the odds for the first, second and third reward slot.
    /// </summary>
    public float m_DropPercent;     // 레벨별 퍼센트... 
    public float m_DropPercent2;     // 레벨별 퍼센트...    2번째 보상
    public float m_DropPercent3;     // 레벨별 퍼센트...    3번째 보상
}
