using UnityEngine;
using System.Collections.Generic;
using A = GameProtocol;

/// <summary>
/// 나의 친구 데이터
/// </summary>
public class FriendData
{
    /// <summary>
    /// Hive Uid 있는지 없는지
    /// </summary>
	public bool m_HiveLogin = false;

    /// <summary>
    /// HiveUID
    /// </summary>
	public ulong m_HiveCode;

	/// <summary>
	/// Set only in AddGameUninstallFriends.
	/// </summary>
	public bool m_Facebook = false;
	public int  m_BoxTypeCount = 0;
	/// <summary>
	/// 첵 & 빼뺴로 갯수
	/// </summary>
	public int m_ChoeckStickCount = 0;
	/// <summary>
	/// 좌협 & 하트 갯수
	/// </summary>
	public int m_HeartCount = 0;

    public int m_HeroCnt = 0;

	public string m_HeroName = string.Empty;

	public float m_HeroDps = 0;

	public int m_HeroGrade	= 0;

	public Texture m_HeroTexture = null;

	public string UniqueID = string.Empty;

	public string m_AppName = string.Empty;

	public string m_Id = string.Empty;

	public string m_Comment = string.Empty;

	public bool m_Nickname = true;

	public PlatformManager.PlatformTypeEnum m_Platfrom = PlatformManager.PlatformTypeEnum.FB;

	public string m_HiveCodeString = string.Empty;

	public bool m_HiveCodeStringVis = true;

	// Photo address from the platform; the photo itself is downloaded into m_HeroTexture.
	public string m_pPicUrl = string.Empty;
	public string m_Photo_url { get { return m_pPicUrl; } }
	// A friend can be sent one gift until the next refresh.
	public bool m_bPossibleToGift = true;
	public PlatformManager.PlatformTypeEnum PlatformID { get { return m_Platfrom; } }
	// Only friends playing the game carry a Hive code.
	public bool m_bNoPlayUser { get { return m_HiveCode == 0; } }
}

/// <summary>
/// Friends data manager.
/// 친구 정보 관리
/// </summary>
public class FriendsDataManager
{
	/// <summary>
	/// 이동하려는 친구
	/// </summary>
	[System.NonSerialized]
	public ulong m_SelectFriendCode = 0;

	/// <summary>
	/// 이동하려는 Index
	/// </summary>
	[System.NonSerialized]
	public int m_SelectFriendHeroIndex = 0;

	/// <summary>
	/// 화신석 아이템
	/// </summary>
	[System.NonSerialized]
	public UsingGachaItem m_UsingGachaItem = null;
	
	
	// Packet		
	[System.NonSerialized]
	public bool m_EquipPacket = false;

	[System.NonSerialized]
	public List<string>	m_asdas = new List<string>();

	[System.NonSerialized]
	public List<FriendData> m_FriendsInSameApp = new List<FriendData>();	

    [System.NonSerialized]
    public List<FriendData> m_FriendsInGameOrFB = new List<FriendData>();

    [System.NonSerialized]
    public List<FriendData> m_FBFriendsNotInstalledGame = new List<FriendData>();

    [System.NonSerialized]
	public bool m_FirstUpdateTime = true;

    /// <summary>
    /// int : 가챠 슬롯 몇번째 인지
    /// Item : 화신석 주소값
    /// </summary>
    [System.NonSerialized]
	public List<UsingGachaItem>		m_GachaItemlist = new List<UsingGachaItem>();
	
	/// <summary>
	/// 친구 데이터 초기화
	/// </summary>
	public void Reset()
	{
		m_FriendsInSameApp.Clear();
		m_FriendsInGameOrFB.Clear();

        m_FBFriendsNotInstalledGame.Clear();
    }

	/// <summary>
	/// Searches only m_FriendsInSameApp and returns null when nothing matches; the other lists are
	/// not searched.
	/// </summary>
	public FriendData GetFriendData(string uid)
	{
		for(int i = 0; i < m_FriendsInSameApp.Count; ++i)
		{
			if(uid==m_FriendsInSameApp[i].m_Id)
			{	
				return m_FriendsInSameApp[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// Sorts a friend into one list: logged-in friends go to m_FriendsInSameApp whatever isFacebook
	/// is; other friends go to the Facebook list or to m_FriendsInGameOrFB. m_Id is left empty, so
	/// GetFriendData cannot find these entries.
	/// </summary>
	public void AddFriendsInGameOrFB(bool isLogin, bool isFacebook, string unique, int RewardCount)
	{
		FriendData data = new FriendData();

		data.m_HiveLogin = isLogin;
		data.m_AppName = unique;
		data.m_ChoeckStickCount = RewardCount;

		data.UniqueID = unique;

		// No duplicate check here, so calling this twice with the same unique adds two entries.
		if(isLogin)
		{
			m_FriendsInSameApp.Add(data);
		}
		else
		{
			if (isFacebook)
            {
                data.m_Platfrom = PlatformManager.PlatformTypeEnum.FB;
				m_FBFriendsNotInstalledGame.Add(data);
            }
            else
            {
                m_FriendsInGameOrFB.Add(data);
            }
        }
	}

	/// <summary>
	/// 게임에 로그인 하는 친구들 정보
	/// </summary>
	/// <param name="Data">Data.</param>
	public void AddFriendsInSameApp(A.LoginUser Data)
	{
		FriendData data = null;
		
		// Looks up by pidx as a string, so an entry reported again is updated in place instead of
		// added twice.
		data = GetFriendData(Data.pidx.ToString());
		if(data==null)
		{
			data = new FriendData();
			m_FriendsInSameApp.Add(data);
		}
		
		data.m_HiveLogin= true;	
		data.m_AppName = Data.nickname;
		data.m_Id = Data.pidx.ToString();
		data.m_HiveCode = Data.pidx;
		data.m_HeroCnt = Data.dcnt;
		data.m_HeroName = Data.cnm;
		data.m_HeroDps = Data.dps;
		data.m_HeroGrade = Data.cgr;

		data.UniqueID = Data.pidx.ToString();


		// 친구 닉네임
		Dictionary<string, PlatformManager.PlatfomUserInfo> platforminfo = PlatformManager.instance.m_AppFriends;
		// When the platform friend map has this pidx, its nickname and thumbnail replace the
		// server nickname.
		if(platforminfo != null)
		{
			if(platforminfo.ContainsKey(Data.pidx.ToString()))
			{
				PlatformManager.PlatfomUserInfo info = platforminfo[Data.pidx.ToString()];
				data.m_AppName = info.m_Name;  
				data.m_HiveCodeString = info.m_Name;
				data.m_HeroTexture = info.m_Picture;
				data.m_pPicUrl = info.m_szPhotoURL;
			}
		}

	}

	public void AddGameUninstallFriends( bool bfacebook,string id, string nickname, string appname, Texture thumbnail)
	{
		// m_HiveLogin is true even though the friend has not installed the game; bfacebook alone
		// picks the list.
		FriendData data = new FriendData();
		data.m_HiveLogin = true;
		data.m_AppName = nickname;
		data.m_Id = id;
		data.m_HiveCodeString = appname;
		data.m_HeroTexture = thumbnail;
		data.m_Facebook = bfacebook;
		if(bfacebook)
		{
			data.m_Platfrom = PlatformManager.PlatformTypeEnum.FB;
			m_FBFriendsNotInstalledGame.Add(data);
		}
		else
		{
			m_FriendsInGameOrFB.Add(data);
		}
	}

	/// <summary>
	/// Returns true only while logged in and when the first-update flag is set or nalwanttocheck is
	/// true; a true result also clears the flag.
	/// </summary>
	public bool CheckLastUpdateTime(bool nalwanttocheck=false)
	{
		if(PlatformManager.instance.IsLogin()==false)
		{
			return false;
		}

		if(m_FirstUpdateTime || nalwanttocheck)
		{
			m_FirstUpdateTime = false;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Sends every in-app friend's Hive code, and sends the list even when it is empty.
	/// </summary>
	public void SendGamePlayFriendsInfo()
	{
		List<ulong> list = new List<ulong>();
		
		// 게임하고 있는 친구만 : 0명 이면 보류
		if(m_FriendsInSameApp.Count>0)
		{					
			for(int i = 0; i < m_FriendsInSameApp.Count; ++i)
			{
				list.Add(m_FriendsInSameApp[i].m_HiveCode);
			}
		}
		
		GamePacketSend.instance.SendPacket_GetUserAttackDeck(list);
		
		MyUIManager.instance.m_AttackMenuManager.OnRequestFriendHeroInfo();
	}

	/// <summary>
	/// Equips each listed gacha item again from the last to the first, then m_UsingGachaItem, and
	/// then clears the selection state.
	/// </summary>
	public void ResetSelectedGachaFaceness()
	{
		for(int i = m_GachaItemlist.Count-1; i>=0 ; --i)
		{
			MyGameManager.instance.m_ActivePlayer.m_kInven.RequestEquipUsingItem(m_GachaItemlist[i]);
		}
		
		if(m_UsingGachaItem != null)
		{
			MyGameManager.instance.m_ActivePlayer.m_kInven.RequestEquipUsingItem(m_UsingGachaItem);	
		}
		
		m_GachaItemlist.Clear();
		
		m_UsingGachaItem = null;
		m_SelectFriendCode = 0; 
		m_EquipPacket = false;

	}



	public void OnClearAllFriendInfo() { Reset(); }

	// Friends the server suggests inviting.
	public List<FriendData> m_SuggestInfoList = new List<FriendData>();
	// Server of the friend picked for the coming battle.
	public int m_FriendServerID;
	// The friend hero sent with the last enemy search, kept for the battle.
	public A.SSearchEnemyResponse.ReplayDataRecord m_tempFriendHeros;

	public void ResetTempGuestHeroData()
	{
		m_tempFriendHeros = null;
	}

	/// <summary>
	/// A friend the server reports as playing: kept among the in-app friends once, by its code.
	/// </summary>
	public void OnAddFriendInfo(int friendCode)
	{
		if (GetFriendData(friendCode.ToString()) != null)
			return;

		FriendData data = new FriendData();
		data.m_HiveLogin = true;
		data.m_HiveCode = (ulong)friendCode;
		data.m_Id = friendCode.ToString();
		data.UniqueID = data.m_Id;
		m_FriendsInSameApp.Add(data);
	}

	// The friend choice is saved when a battle starts and given back when it ends.
	private Stack<KeyValuePair<ulong, int>> m_SavedSelections = new Stack<KeyValuePair<ulong, int>>();

	public void PushFriendData()
	{
		m_SavedSelections.Push(new KeyValuePair<ulong, int>(m_SelectFriendCode, m_SelectFriendHeroIndex));
	}

	public void PopLastFriendData()
	{
		if (m_SavedSelections.Count == 0)
			return;

		KeyValuePair<ulong, int> saved = m_SavedSelections.Pop();
		m_SelectFriendCode = saved.Key;
		m_SelectFriendHeroIndex = saved.Value;
	}

	// The friend picked for the coming battle.
	public ulong m_FriendPlayerID { get { return m_SelectFriendCode; } }
	public FriendData m_FriendPlayerInfo { get { return GetFriendData(m_SelectFriendCode.ToString()); } }

	/// <summary>
	/// A platform friend known only by name, photo and id (not playing, or not yet answered by the
	/// server): kept in the Facebook list or the other list like AddGameUninstallFriends.
	/// </summary>
	public void RecvUserInfoMinimum(bool bFacebook, string nickname, int countryIndex, string photoUrl, string id)
	{
		AddGameUninstallFriends(bFacebook, id, nickname, string.Empty, null);
		List<FriendData> list = bFacebook ? m_FBFriendsNotInstalledGame : m_FriendsInGameOrFB;
		list[list.Count - 1].m_pPicUrl = photoUrl;
	}
}
