/*
 * Sigil whose damage-taken trigger keeps the damage only when Random.value falls below 0.25 and
 * returns zero otherwise.
 */
using DiskCardGame;
using InscryptionAPI.Triggers;
using UnityEngine;

namespace MoreStuffsidk
{
    public class EvasionAbility : AbilityBehaviour, IModifyDamageTaken
    {
        public static Ability ability;
        public override Ability Ability => ability;

        // Only one hit in four goes through.
        public int OnModifyDamageTaken(PlayableCard target, int damage, PlayableCard attacker) => Random.value < 0.25f ? damage : 0;
    }
}
