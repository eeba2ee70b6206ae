/*
 * Caps every hit on its card at 1: a hit of 3 becomes 1, and a hit of 1 or less passes unchanged.
 */
using DiskCardGame;
using InscryptionAPI.Triggers;

namespace MoreStuffsidk
{
    public class GooeyAbility : AbilityBehaviour, IModifyDamageTaken
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public int OnModifyDamageTaken(PlayableCard target, int damage, PlayableCard attacker) => damage > 1 ? 1 : damage;
    }
}
