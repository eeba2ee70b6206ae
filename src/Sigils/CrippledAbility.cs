/*
 * On each upkeep of its own side, toggles a temporary mod that cancels the card's base attack: the
 * mod is added on the first upkeep, removed on the second, and so on.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class CrippledAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        /// <summary>
        /// Holds the mod while it is applied; null means the attack is intact, and that decides
        /// whether the next upkeep adds or removes it.
        /// </summary>
        private CardModificationInfo weakness;

        public override bool RespondsToUpkeep(bool playerUpkeep) => playerUpkeep != Card.OpponentCard;

        // Every other turn its base attack is taken away; a buff still counts on those turns.
        public override IEnumerator OnUpkeep(bool playerUpkeep)
        {
            if (weakness == null)
            {
                // Example: a base attack of 2 gives -2, and with a +1 buff the attack is 1.
                weakness = new CardModificationInfo { attackAdjustment = -Card.Info.Attack };
                Card.AddTemporaryMod(weakness);
            }
            else
            {
                Card.RemoveTemporaryMod(weakness);
                weakness = null;
            }
            yield break;
        }
    }
}
