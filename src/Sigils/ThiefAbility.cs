/*
 * When its card deals damage to a card that still holds a sigil, the thief takes that card's first
 * sigil and then leaves the board. FirstSigil and Steal are shared with ViciousThiefAbility.
 */
using System.Collections;
using System.Linq;
using DiskCardGame;
using UnityEngine;

namespace MoreStuffsidk
{
    public class ThiefAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToDealDamage(int amount, PlayableCard target) => FirstSigil(target) != Ability.None;

        public override IEnumerator OnDealDamage(int amount, PlayableCard target)
        {
            Steal(Card, target);
            yield return Card.ExitBoard(0.3f, Vector3.zero);
        }

        internal static Ability FirstSigil(PlayableCard card)
        {
            // Base abilities are looked at first, then those from temporary mods, and the first
            // one that HasAbility still confirms is kept, so a negated sigil is passed over. When
            // none is found, FirstOrDefault returns the enum's default, and callers compare that
            // with Ability.None.
            return card.Info.abilities.Concat(card.TemporaryMods.SelectMany(mod => mod.abilities)).FirstOrDefault(card.HasAbility);
        }

        // The robbed card loses its first sigil and the thief gains it.
        internal static void Steal(PlayableCard thief, PlayableCard target)
        {
            Ability sigil = FirstSigil(target);
            target.AddTemporaryMod(new CardModificationInfo { negateAbilities = { sigil } });
            thief.AddTemporaryMod(new CardModificationInfo { abilities = { sigil } });
        }
    }
}
