/*
 * A tab whose two buttons open the friend invite window in one of its two modes for friends who
 * don't play.
 */
using UnityEngine;

public class FriendNoGameTabWin : FriendPanelBase
{
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	public void OnClickOpenFBFriends()
	{
		MyUIManager.instance.OpenFriendsInviteWindow(FriendWindowMode.NoInstalledFBFriends);
	}
	
	public void OnClickOpenNoPlayEtcFriends()
	{
		MyUIManager.instance.OpenFriendsInviteWindow(FriendWindowMode.NOT_FBGameUser);
	}
}
