using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void StartRunsFromLogoToTheVillage()
        {
            Village.Run(v =>
            {
                // The patch ended, the lobby pointed the client at the stand-in, the game server took
                // the guest's login, and the client loaded the village it sent (Handle_SNPlayer ends
                // in the own world's stage) with the buildings the server keeps.
                Assert.Equal(PATCH.PATCH_END, ABundleLoader.s_Patch);
                Assert.Equal(v.Server.TcpPort, PlayerPrefs.GetInt("Port"));
                Assert.True(Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
                Assert.True(MyGameManager.instance.m_ActivePlayer.m_ObjectTypeListDict.ContainsKey(global::ObjectTypeEnum.CASTLE));
                Assert.True(MyGameManager.instance.m_ActivePlayer.m_ObjectTypeListDict.ContainsKey(global::ObjectTypeEnum.HUT));
                Assert.Equal(v.Player.Level, MyGameManager.instance.m_ActivePlayer.m_iLevel);
                // The village is asked for once (GetAlarmList asks for the defence results).
                lock (v.Log) Assert.Single(v.Log, s => s.Contains("LOADPLAYER_REQ"));
            });
        }
    }
}
