/*
 * Once match players are assembled, hides player1's "PlayerProjector" and player2's
 * "EnemyProjector" children unless DoodlePlatform.IsGoodPhone returns true.
 */
using UI.DALMEDOR;
using UnityEngine;
using jalriNor.Unity;
using Database;
using Game;
using UI.PageGamePlayWidget;

namespace Player
{
    public class MatchPlayerContextAssemble : AbsPlayerContextAssemble<MatchPlayerContextAssemble>
    {
        public override void OnFinished()
        {
            if(!DoodlePlatform.IsGoodPhone())
            {
                GameObjectHelper.UIHide(player1.transform.Find("PlayerProjector"));
                GameObjectHelper.UIHide(player2.transform.Find("EnemyProjector"));
            }
        }
    }
}
