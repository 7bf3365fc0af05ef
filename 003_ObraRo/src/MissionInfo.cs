using UnityEngine;

public class MissionInfo
{
	public MissionTypeEnum		m_MissionType;

	public int					m_iTotalCount;			//몬스터 수 , 스테이지 수 
	public int					m_iClearCount;			//몬스터 죽은수 , 스테이지 클리어 수
	public int					m_iIsSortieFloor;		//몇층에서 클리어 해야하는지 체크하는 변수 GetFloor
	public int					mCurMissionEndLv;		// level reached
	public int					mCurMissionRewardLv;	// level whose reward was taken
	
	/// <summary>
	/// mCurMissionEndLv and mCurMissionRewardLv are not set here and start at 0.
	/// </summary>
	public MissionInfo(MissionTypeEnum	     type,
	                    int			TotalCount,
	                    int			ClearCount,
	                    int			IsSortieFloor)
	{
		m_MissionType		= type;
		m_iTotalCount		= TotalCount;
		m_iClearCount        = ClearCount;
		m_iIsSortieFloor     = IsSortieFloor;
	}
}
