// Stand-in for Inscryption itself (namespace DiskCardGame): the card data the mod registers, and a plain battle board
// (slots, cards, triggers, upkeep and attacks) that lets the mod's sigils play. No rendering, no animation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using InscryptionAPI.Card;
using InscryptionAPI.Triggers;
using UnityEngine;

namespace DiskCardGame
{
    public enum Ability
    {
        /// <summary>
        /// The game's Ability enum holds far more sigils; this stub keeps only a few of them.
        /// </summary>
        None, Submerge, Strafe, MadeOfStone, SplitStrike, Flying, Sentry, Sharp, Reach, IceCube, PreventAttack, Morsel, NUM_ABILITIES
    }

    public enum Tribe
    {
        /// <summary>
        /// The game also has Squirrel, Bird, Rodent and Hooved tribes, which this stub lacks.
        /// </summary>
        None, Canine, Reptile, Insect, NUM_TRIBES
    }

    public enum Trait
    {
        Uncuttable, Terrain
    }

    public enum CardMetaCategory
    {
        ChoiceNode, TraderOffer, Rare
    }

    public enum AbilityMetaCategory
    {
        Part1Rulebook, Part1Modular
    }

    public class CardAppearanceBehaviour
    {
        public enum Appearance
        {
            RareCardBackground, GoldEmission, TerrainBackground
        }
    }

    public class CardInfo : ScriptableObject
    {
        public string displayedName;
        public string description;
        public int baseAttack;
        public int baseHealth;
        public int cost;
        public int bonesCost;
        public int energyCost;
        public Texture2D portraitTex;
        public Texture2D emissivePortrait;
        public Texture2D pixelPortrait;
        public IceCubeParams iceCubeParams;
        public List<Ability> abilities = new();
        public List<Tribe> tribes = new();
        public List<Trait> traits = new();
        public List<CardMetaCategory> metaCategories = new();
        public List<CardAppearanceBehaviour.Appearance> appearanceBehaviour = new();

        public int Attack => baseAttack;
        public int Health => baseHealth;
    }

    public class IceCubeParams
    {
        public CardInfo creatureWithin;
    }

    public class AbilityInfo : ScriptableObject
    {
        public Ability ability;
        public string rulebookName;
        public string rulebookDescription;
        public int powerLevel;
        public bool activated;
        public Texture2D pixelIcon;
        public List<AbilityMetaCategory> metaCategories = new();
    }

    public class StarterDeckInfo : ScriptableObject
    {
        public string title;
        public Sprite iconSprite;
        public List<CardInfo> cards;
    }

    public class CardModificationInfo
    {
        public int attackAdjustment;
        public int healthAdjustment;
        public List<Ability> abilities = new();
        public List<Ability> negateAbilities = new();
    }

    public class EncounterBlueprintData : ScriptableObject
    {
        public class CardBlueprint
        {
            public CardInfo card;
        }

        public List<Tribe> dominantTribes = new();
        public List<List<CardBlueprint>> turns = new();
    }

    public class RegionData : ScriptableObject
    {
        public List<EncounterBlueprintData> encounters = new();
        public List<CardInfo> terrainCards = new();
        public List<CardInfo> likelyCards = new();
        public List<Tribe> dominantTribes = new();
    }

    public static class CardLoader
    {
        public static List<CardInfo> AllData = new();

        public static CardInfo GetCardByName(string name)
        {
            return AllData.Find(card => card.name == name);
        }
    }

    // Every manager of the battle lives on one GameObject; a new battle is a new GameObject.
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
    {
        /// <summary>
        /// This stub creates a missing manager on the battle object; the game's Singleton only
        /// finds one that already exists in the scene.
        /// </summary>
        public static T Instance => BoardManager.Battle.GetComponent<T>() ?? BoardManager.Battle.AddComponent<T>();
    }

    public class CardSlot
    {
        public PlayableCard Card;
        public int Index;
        public bool IsPlayerSlot;
        public CardSlot opposingSlot;
    }

    public class BoardManager : Singleton<BoardManager>
    {
        public static GameObject Battle { get; private set; } = new GameObject();

        // The slot the player clicks when ChooseTarget asks for one.
        public CardSlot chosenTarget;

        private readonly List<CardSlot> playerSlots = Row(true);
        private readonly List<CardSlot> opponentSlots = Row(false);

        public BoardManager()
        {
            for (int i = 0; i < playerSlots.Count; i++)
            {
                playerSlots[i].opposingSlot = opponentSlots[i];
                opponentSlots[i].opposingSlot = playerSlots[i];
            }
        }

        public static void NewBattle()
        {
            Battle = new GameObject();
        }

        private static List<CardSlot> Row(bool isPlayerSlot)
        {
            return Enumerable.Range(0, 4).Select(i => new CardSlot { Index = i, IsPlayerSlot = isPlayerSlot }).ToList();
        }

        public List<CardSlot> PlayerSlotsCopy => new List<CardSlot>(playerSlots);
        public List<CardSlot> OpponentSlotsCopy => new List<CardSlot>(opponentSlots);
        public List<CardSlot> AllSlotsCopy => PlayerSlotsCopy.Concat(opponentSlots).ToList();

        public List<CardSlot> GetAdjacentSlots(CardSlot slot)
        {
            return (slot.IsPlayerSlot ? playerSlots : opponentSlots).FindAll(other => Math.Abs(other.Index - slot.Index) == 1);
        }

        public IEnumerator CreateCardInSlot(CardInfo info, CardSlot slot)
        {
            yield return ResolveCardOnBoard(CardSpawner.SpawnPlayableCard(info), slot);
        }

        public IEnumerator ResolveCardOnBoard(PlayableCard card, CardSlot slot)
        {
            yield return AssignCardToSlot(card, slot);
            yield return card.Trigger(r => r.RespondsToResolveOnBoard(), r => r.OnResolveOnBoard());
        }

        public IEnumerator AssignCardToSlot(PlayableCard card, CardSlot slot)
        {
            if (card.Slot != null)
                card.Slot.Card = null;
            card.Slot = slot;
            card.OpponentCard = !slot.IsPlayerSlot;
            slot.Card = card;
            yield break;
        }

        public IEnumerator ChooseTarget(List<CardSlot> allTargets, List<CardSlot> validTargets, Action<CardSlot> targetSelectedCallback)
        {
            // This stub takes the preset chosenTarget at once and skips the callback when that
            // slot is not valid; the game waits for the player to click a valid slot.
            if (validTargets.Contains(chosenTarget))
                targetSelectedCallback(chosenTarget);
            yield break;
        }

        internal IEnumerator TriggerCardsOnBoard(Func<TriggerReceiver, bool> respondsTo, Func<TriggerReceiver, IEnumerator> on)
        {
            foreach (PlayableCard card in AllSlotsCopy.Where(slot => slot.Card != null).Select(slot => slot.Card).ToList())
            {
                if (!card.Dead)
                    yield return card.Trigger(respondsTo, on);
            }
        }
    }

    public class CardSpawner : Singleton<CardSpawner>
    {
        public static PlayableCard SpawnPlayableCard(CardInfo info)
        {
            PlayableCard card = new GameObject().AddComponent<PlayableCard>();
            card.Info = info;
            card.AddBehaviours(info.abilities);
            return card;
        }

        public IEnumerator SpawnCardToHand(CardInfo info)
        {
            Singleton<PlayerHand>.Instance.CardsInHand.Add(SpawnPlayableCard(info));
            yield break;
        }
    }

    public class PlayerHand : Singleton<PlayerHand>
    {
        public List<PlayableCard> CardsInHand = new();
    }

    public class ResourcesManager : Singleton<ResourcesManager>
    {
        public int PlayerEnergy;

        public IEnumerator SpendEnergy(int amount)
        {
            PlayerEnergy -= amount;
            yield break;
        }
    }

    public class TurnManager : Singleton<TurnManager>
    {
        public IEnumerator DoUpkeepPhase(bool playerUpkeep)
        {
            yield return Singleton<BoardManager>.Instance.TriggerCardsOnBoard(r => r.RespondsToUpkeep(playerUpkeep), r => r.OnUpkeep(playerUpkeep));
        }
    }

    public class CombatPhaseManager : Singleton<CombatPhaseManager>
    {
        public IEnumerator SlotAttackSlot(CardSlot attackingSlot, CardSlot opposingSlot)
        {
            PlayableCard attacker = attackingSlot.Card;
            yield return Singleton<BoardManager>.Instance.TriggerCardsOnBoard(
                r => r.RespondsToSlotTargetedForAttack(opposingSlot, attacker), r => r.OnSlotTargetedForAttack(opposingSlot, attacker));
            PlayableCard target = opposingSlot.Card;
            // Here an empty target slot ends the attack, while in the game a hit on an empty slot
            // goes to the opponent as direct damage.
            if (target == null || attacker.Attack <= 0)
                yield break;
            int damageBefore = target.Status.damageTaken;
            yield return target.TakeDamage(attacker.Attack, attacker);
            int damage = target.Status.damageTaken - damageBefore;
            if (damage > 0)
                yield return attacker.Trigger(r => r.RespondsToDealDamage(damage, target), r => r.OnDealDamage(damage, target));
        }
    }

    public class PlayableCardStatus
    {
        public int damageTaken;
    }

    public class PlayableCard : MonoBehaviour
    {
        public CardInfo Info;
        public CardSlot Slot;
        public bool OpponentCard;
        public bool Dead;
        public PlayableCardStatus Status = new();
        public List<CardModificationInfo> TemporaryMods = new();

        public int Attack => Info.Attack + TemporaryMods.Sum(mod => mod.attackAdjustment);
        public int Health => Info.Health + TemporaryMods.Sum(mod => mod.healthAdjustment) - Status.damageTaken;

        public bool HasAbility(Ability ability)
        {
            return (Info.abilities.Contains(ability) || TemporaryMods.Exists(mod => mod.abilities.Contains(ability)))
                && !TemporaryMods.Exists(mod => mod.negateAbilities.Contains(ability));
        }

        public void AddTemporaryMod(CardModificationInfo mod)
        {
            TemporaryMods.Add(mod);
            AddBehaviours(mod.abilities);
        }

        public void RemoveTemporaryMod(CardModificationInfo mod)
        {
            TemporaryMods.Remove(mod);
        }

        internal void AddBehaviours(IEnumerable<Ability> abilities)
        {
            foreach (Type behaviour in abilities.Select(AbilityManager.GetBehaviour))
            {
                if (behaviour != null && !GetComponents<TriggerReceiver>().Any(receiver => receiver.GetType() == behaviour))
                    gameObject.AddComponent(behaviour);
            }
        }

        // A trigger reaches only the behaviours whose sigil the card still has.
        private bool Reaches(object receiver)
        {
            return receiver is not AbilityBehaviour behaviour || HasAbility(behaviour.Ability);
        }

        internal IEnumerator Trigger(Func<TriggerReceiver, bool> respondsTo, Func<TriggerReceiver, IEnumerator> on)
        {
            foreach (TriggerReceiver receiver in GetComponents<TriggerReceiver>())
            {
                if (Reaches(receiver) && respondsTo(receiver))
                    yield return on(receiver);
            }
        }

        public IEnumerator TakeDamage(int damage, PlayableCard attacker)
        {
            foreach (IModifyDamageTaken modifier in GetComponents<IModifyDamageTaken>())
            {
                if (Reaches(modifier))
                    damage = modifier.OnModifyDamageTaken(this, damage, attacker);
            }
            if (damage <= 0)
                yield break;
            Status.damageTaken += damage;
            yield return Trigger(r => r.RespondsToTakeDamage(attacker), r => r.OnTakeDamage(attacker));
            if (Health <= 0)
                yield return Die(false, attacker);
        }

        public IEnumerator Die(bool wasSacrifice, PlayableCard killer = null)
        {
            if (Dead)
                yield break;
            Dead = true;
            CardSlot deathSlot = Slot;
            yield return Trigger(r => r.RespondsToDie(wasSacrifice, killer), r => r.OnDie(wasSacrifice, killer));
            deathSlot.Card = null;
            yield return Singleton<BoardManager>.Instance.TriggerCardsOnBoard(
                r => r.RespondsToOtherCardDie(this, deathSlot, killer != null, killer), r => r.OnOtherCardDie(this, deathSlot, killer != null, killer));
        }

        public IEnumerator ExitBoard(float tweenLength, Vector3 destinationOffset)
        {
            Slot.Card = null;
            yield break;
        }
    }

    public class TriggerReceiver : MonoBehaviour
    {
        public virtual bool RespondsToResolveOnBoard() => false;
        public virtual IEnumerator OnResolveOnBoard() { yield break; }
        public virtual bool RespondsToUpkeep(bool playerUpkeep) => false;
        public virtual IEnumerator OnUpkeep(bool playerUpkeep) { yield break; }
        public virtual bool RespondsToTakeDamage(PlayableCard source) => false;
        public virtual IEnumerator OnTakeDamage(PlayableCard source) { yield break; }
        public virtual bool RespondsToDealDamage(int amount, PlayableCard target) => false;
        public virtual IEnumerator OnDealDamage(int amount, PlayableCard target) { yield break; }
        public virtual bool RespondsToDie(bool wasSacrifice, PlayableCard killer) => false;
        public virtual IEnumerator OnDie(bool wasSacrifice, PlayableCard killer) { yield break; }
        public virtual bool RespondsToOtherCardDie(PlayableCard card, CardSlot deathSlot, bool fromCombat, PlayableCard killer) => false;
        public virtual IEnumerator OnOtherCardDie(PlayableCard card, CardSlot deathSlot, bool fromCombat, PlayableCard killer) { yield break; }
        public virtual bool RespondsToSlotTargetedForAttack(CardSlot slot, PlayableCard attacker) => false;
        public virtual IEnumerator OnSlotTargetedForAttack(CardSlot slot, PlayableCard attacker) { yield break; }
    }

    public abstract class AbilityBehaviour : TriggerReceiver
    {
        public abstract Ability Ability { get; }

        public PlayableCard Card => GetComponent<PlayableCard>();
    }

    public abstract class ActivatedAbilityBehaviour : AbilityBehaviour
    {
        public abstract int EnergyCost { get; }

        public virtual bool CanActivate() => true;

        public abstract IEnumerator Activate();

        // The player clicking the sigil.
        public IEnumerator OnActivatedAbility()
        {
            ResourcesManager resources = Singleton<ResourcesManager>.Instance;
            if (resources.PlayerEnergy < EnergyCost || !CanActivate())
                yield break;
            yield return resources.SpendEnergy(EnergyCost);
            yield return Activate();
        }
    }
}
