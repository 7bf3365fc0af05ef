using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A message waits m_fDelay seconds of frame time, then Execute runs every frame until it returns
/// false.
/// </summary>
public abstract class MyMessage
{
	protected float		m_fDelay = 0f;

	protected MyMessage()
	{ }

	//실패했을 경우 경우 false를 리턴한다.
	public abstract bool Execute();

	public bool Update()
	{
		m_fDelay -= Time.deltaTime;

		return (m_fDelay <= 0f);
	}

	public bool IsDelayFinish() { return (m_fDelay <= 0f); }	
}

public class MyMessageHandler : NeverDieMonoSingleton<MyMessageHandler>
{
	//실행 할 게임 메세지 리스트
	List<MyMessage> _MessageList = new List<MyMessage>();

	//실행완료되어서 삭제할 메세지 리스트
	List<MyMessage> _RemoveList  = new List<MyMessage>();

	// Update is called once per frame
	public void Update()
	{
		//apply wait action
		_UpdateMessage(_MessageList);
	}

	public void Clear()
	{
		// Drops only the waiting messages; _RemoveList is emptied on every update anyway.
		_MessageList.Clear();
	}
	// The names the game manager uses: run the waiting messages each frame, drop them at purge.
	public void ProcessMyZoneInputMsgQ() { Update(); }
	public void ClearProtocolQ() { Clear(); }

	void _UpdateMessage(List<MyMessage> messageList)
	{
		if( messageList.Count > 0 )
		{
			foreach (MyMessage gm in messageList) 
			{
				// Messages still in their delay are skipped this frame.
				if( false == gm.Update()) continue;

				//현재 메세지 성공 체크하고 실패하면 바로 지운다.
				if(false == gm.Execute())
				{
					_RemoveList.Add(gm);
				}			
			}
		}	
		
		
		// Removal happens after the loop, because the list cannot change during its foreach.
		if (_RemoveList.Count > 0) 
		{
			foreach (MyMessage rd in _RemoveList) 
			{
				bool ret = messageList.Remove(rd);
			}
			
			//Clear remove list
			_RemoveList.Clear ();
		}
	}

	//실행메세지 추가. gm.delay가 0인경우 바로 실행한다.
	public void AddMessage(MyMessage gm)
	{
		// A message with no delay runs once here and is never queued, whatever Execute returns.
		if( true == gm.IsDelayFinish())
		{ 
			if( true == gm.Execute())
			{
				Debug.Log("No Return false." + gm.ToString());
			}
		}
		else
		{
			_MessageList.Add(gm);
		}
	}
}

public class MyMsgConnectServer : MyMessage
{
	string	m_Url;
	int		m_Port;
	bool	m_bMyMoney;

	public MyMsgConnectServer(string url, int port, float delay = 0.1f, bool bMyMoney =false)
	{
		m_Url = url;
		m_Port = port;
		m_fDelay = delay;
		m_bMyMoney = bMyMoney;
	}
	
	//실패했을 경우 경우 false를 리턴한다.
	public override bool Execute()
	{
				
		return false;
	}
}
