/*
 * Keeps a lazily created shared registry that maps event names to GameObjects. SendEvent wraps the
 * name and argument in one RUIEvent and sends it as "OnRUIEvent" to each registered object in list
 * order. BroadCastEvent, Broadcast, FireEvent and RegistEvent only forward to SendEvent or
 * AddReceiver.
 */
using UnityEngine;
using System.Collections.Generic;

public class RUIEvent {
	// 범용 이벤트 루틴...
	public string m_szEventName;
	public object m_objArg;
}

public class RUIEventMgr {
	private static RUIEventMgr c_instance;
	/// <summary>
	/// RemoveReceiver leaves emptied lists in place, and destroyed objects stay listed until
	/// removed.
	/// </summary>
	public Dictionary<string,List<GameObject>> m_receiverList = new Dictionary<string,List<GameObject>>(); 


	public static RUIEventMgr instance { 
		get{ 
			if ( c_instance == null ) {
				c_instance = new RUIEventMgr();
			}
			return c_instance;
		} 
		set { 
			// Assigning null makes the next get build a fresh instance with no registrations.
			c_instance = value;
		}
	}

	public bool AddReceiver( string szEventName, GameObject objToBeRecevier) {
		if(objToBeRecevier == null) {
			return false;
		}

		if(m_receiverList.ContainsKey(szEventName) == false) {
			// 키조자..없다..
			List<GameObject> objList = new List<GameObject>();
			objList.Add(objToBeRecevier);
			m_receiverList.Add(szEventName, objList);
		}
		else {
			// 있다. 추가한다.
			List<GameObject> objList = m_receiverList[szEventName];

			// A duplicate registration returns false and leaves the list unchanged.
			if(objList.Contains(objToBeRecevier)) {
				return false;
			}
			objList.Add(objToBeRecevier);
		}
		
		return true;
	}

	public bool RemoveReceiver( string szEventName, GameObject objToBeRecevier ) {
		if(objToBeRecevier == null) {
			return false;
		}
		
		if(m_receiverList.ContainsKey(szEventName) == false) {
			return false; 
		} 
		else {
			// 있다. 삭제한다.
			List<GameObject> objList = m_receiverList[szEventName];
			
			// False when the object was not registered under this name.
			return objList.Remove(objToBeRecevier);
		}
	}

	// 이벤트 보낸다!
	public void SendEvent(string szEventName, object objArg ) {
		if(m_receiverList.ContainsKey(szEventName) == false) {
			return;
		} 
		
		// 개수만큼 보낸다!
		List<GameObject> objList = m_receiverList[szEventName];
		if(objList == null) {
			return;
		}

		// One RUIEvent is shared by all receivers, so a change to m_objArg by one receiver is seen
		// by later ones.
		RUIEvent eventObj = new RUIEvent();
		eventObj.m_szEventName = szEventName;
		eventObj.m_objArg = objArg;

		for(int i=0; i<objList.Count; ++i) {
			// Destroyed receivers compare equal to null here and are skipped.
			if(objList[i] != null) { // 있을수도 있다....
				objList[i].SendMessage("OnRUIEvent", eventObj, SendMessageOptions.DontRequireReceiver ); 
			}
		}
	}
	// Other names callers use for SendEvent.
	public void BroadCastEvent(string szEventName, object objArg) { SendEvent(szEventName, objArg); }
	/// <summary>
	/// Callers may omit the argument; receivers then get a null m_objArg.
	/// </summary>
	public void Broadcast(string szEventName, object objArg = null) { SendEvent(szEventName, objArg); }
	public void FireEvent(string szEventName, object objArg) { SendEvent(szEventName, objArg); }
	public bool RegistEvent(string szEventName, GameObject objToBeRecevier) { return AddReceiver(szEventName, objToBeRecevier); }
}
