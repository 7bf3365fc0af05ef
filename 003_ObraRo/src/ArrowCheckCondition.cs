/*
 * Serializable pair of a check type and string value; IsEqual matches both fields, strings
 * compared by value.
 */
using GameProtocol;
using System;
using UnityEngine;

[Serializable]
public class ArrowCheckCondition
{
    public ArrowCheckType m_checkType;
    public String m_val;

    public Boolean IsEqual(ArrowCheckCondition other)
    {
        if (m_checkType == other.m_checkType && m_val == other.m_val)
            return true;
        return false;
    }
}
