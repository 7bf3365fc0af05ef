using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class SendersTests
    {
        [Fact]
        public void ResetTutorialButtonReachesItsRequestAndTheClientEndsOnTheAnswer() => Village.Run(v =>
        {
            // The select menu's tutorial button asks first; agreed, RESETTUTORIAL goes out.
            MyUIManager.instance.m_SelectManager.OnResetTutorial();
            PopupSpecialWindow box = Object.FindObjectsOfType<PopupSpecialWindow>().First(w => w.m_ForcedFinishForTutorialReqWindow.activeSelf);
            box.SendMessage("OnOKBtn", box.gameObject);
            Assert.True(v.Until(() => v.Log.Any(s => s.Contains("RESETTUTORIAL_REQ -> ") && s.Contains("SNResetTurorialResponse"))));
            Assert.Equal(ulong.MaxValue, v.Player.CompleteTutorials);
            // SNResetTurorialResponse ends the run (the player starts the game again).
            Assert.True(v.Until(() => !EngineLoop.RunFrame(0.02f)));
        });
    }
}
