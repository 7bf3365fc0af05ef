/*
 * Claims castle level-up bonus items when the reward button is clicked, then closes.
 */
using UnityEngine;

public class CastleLvUpRewardWindow : BasePopupWindow
{
	void OnClickRewardBtn( GameObject sender )
	{
		bool bIsGetReward = MyUIManager.instance.ProcessCastleUpgradeBonusitems();
		CloseWindow();
	}
}
