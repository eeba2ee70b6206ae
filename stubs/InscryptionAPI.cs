// Stand-in for InscryptionAPI, the modding library that registers cards, sigils, tribes, starter decks, encounters and
// regions with the game: only the members the project calls, keeping what it registers where the game stand-in finds it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BepInEx;
using DiskCardGame;
using InscryptionAPI.Helpers;
using UnityEngine;

namespace InscryptionAPI
{
    public static class InscryptionAPIPlugin
    {
        public const string ModGUID = "cyantist.inscryption.api";
    }
}

namespace InscryptionAPI.Card
{
    public static class CardManager
    {
        // Cards named in an ice cube before they are added, with the card that holds them.
        internal static readonly Dictionary<string, CardInfo> PendingIceCubes = new();

        public static CardInfo New(string modPrefix, string name, string displayName, int attack, int health, string description = null)
        {
            CardInfo info = ScriptableObject.CreateInstance<CardInfo>();
            info.name = $"{modPrefix}_{name}";
            info.displayedName = displayName;
            info.baseAttack = attack;
            info.baseHealth = health;
            info.description = description;
            return info;
        }

        public static void Add(string modPrefix, CardInfo info)
        {
            if (CardLoader.AllData.Contains(info))
                return;
            CardLoader.AllData.Add(info);
            if (PendingIceCubes.Remove(info.name, out CardInfo holder))
                holder.iceCubeParams.creatureWithin = info;
        }
    }

    public static class CardExtensions
    {
        public static CardInfo SetCost(this CardInfo info, int bloodCost = 0, int bonesCost = 0, int energyCost = 0)
        {
            info.cost = bloodCost;
            info.bonesCost = bonesCost;
            info.energyCost = energyCost;
            return info;
        }

        public static CardInfo SetDefaultPart1Card(this CardInfo info)
        {
            return info.AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
        }

        public static CardInfo SetPortrait(this CardInfo info, string pathToArt)
        {
            info.portraitTex = TextureHelper.GetImageAsTexture(pathToArt);
            return info;
        }

        public static CardInfo SetEmissivePortrait(this CardInfo info, string pathToArt)
        {
            info.emissivePortrait = TextureHelper.GetImageAsTexture(pathToArt);
            return info;
        }

        public static CardInfo SetPixelPortrait(this CardInfo info, string pathToArt)
        {
            info.pixelPortrait = TextureHelper.GetImageAsTexture(pathToArt);
            return info;
        }

        public static CardInfo SetIceCube(this CardInfo info, string creatureWithin)
        {
            info.iceCubeParams = new IceCubeParams { creatureWithin = CardLoader.GetCardByName(creatureWithin) };
            if (info.iceCubeParams.creatureWithin == null)
                CardManager.PendingIceCubes[creatureWithin] = info;
            return info;
        }

        public static CardInfo AddAbilities(this CardInfo info, params Ability[] abilities) => info.Add(info.abilities, abilities);
        public static CardInfo AddTribes(this CardInfo info, params Tribe[] tribes) => info.Add(info.tribes, tribes);
        public static CardInfo AddTraits(this CardInfo info, params Trait[] traits) => info.Add(info.traits, traits);
        public static CardInfo AddMetaCategories(this CardInfo info, params CardMetaCategory[] categories) => info.Add(info.metaCategories, categories);
        public static CardInfo AddAppearances(this CardInfo info, params CardAppearanceBehaviour.Appearance[] appearances) => info.Add(info.appearanceBehaviour, appearances);

        private static CardInfo Add<T>(this CardInfo info, List<T> list, T[] items)
        {
            list.AddRange(items.Where(item => !list.Contains(item)));
            return info;
        }
    }

    public static class AbilityManager
    {
        public record FullAbility(AbilityInfo Info, Type AbilityBehavior, Texture2D Texture);

        public static List<FullAbility> AllAbilities = new();

        private static readonly Dictionary<(string, string), Ability> Ids = new();

        public static AbilityInfo New(string guid, string rulebookName, string rulebookDescription, Type behavior, string pathToArt)
        {
            if (!Ids.TryGetValue((guid, rulebookName), out Ability id))
                Ids[(guid, rulebookName)] = id = Ability.NUM_ABILITIES + Ids.Count;
            AbilityInfo info = ScriptableObject.CreateInstance<AbilityInfo>();
            info.ability = id;
            info.rulebookName = rulebookName;
            info.rulebookDescription = rulebookDescription;
            AllAbilities.Add(new FullAbility(info, behavior, TextureHelper.GetImageAsTexture(pathToArt)));
            return info;
        }

        internal static Type GetBehaviour(Ability ability)
        {
            return AllAbilities.Find(full => full.Info.ability == ability)?.AbilityBehavior;
        }
    }

    public static class AbilityExtensions
    {
        public static AbilityInfo SetDefaultPart1Ability(this AbilityInfo info)
        {
            info.metaCategories.AddRange(new[] { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular });
            return info;
        }

        public static AbilityInfo SetPixelAbilityIcon(this AbilityInfo info, Texture2D icon)
        {
            info.pixelIcon = icon;
            return info;
        }
    }

    public static class TribeManager
    {
        public record TribeInfo(Tribe tribe, string name, Texture2D icon);

        public static List<TribeInfo> NewTribes = new();

        public static Tribe Add(string guid, string name, Texture2D tribeIcon)
        {
            Tribe tribe = Tribe.NUM_TRIBES + NewTribes.Count;
            NewTribes.Add(new TribeInfo(tribe, name, tribeIcon));
            return tribe;
        }
    }
}

namespace InscryptionAPI.Ascension
{
    public static class StarterDeckManager
    {
        public record FullStarterDeck(StarterDeckInfo Info, int UnlockLevel);

        public static List<FullStarterDeck> NewDecks = new();

        public static void Add(string pluginGuid, StarterDeckInfo info, int unlockLevel)
        {
            NewDecks.Add(new FullStarterDeck(info, unlockLevel));
        }
    }
}

namespace InscryptionAPI.Helpers
{
    public static class TextureHelper
    {
        public enum SpriteType
        {
            StarterDeckIcon
        }

        public static Texture2D GetImageAsTexture(string pathCocatenated)
        {
            string path = Directory.EnumerateFiles(Paths.PluginPath, pathCocatenated, SearchOption.AllDirectories).FirstOrDefault()
                ?? throw new FileNotFoundException($"No image {pathCocatenated} under {Paths.PluginPath}", pathCocatenated);
            Texture2D texture = new Texture2D { name = pathCocatenated };
            texture.LoadImage(File.ReadAllBytes(path));
            return texture;
        }

        public static Sprite GetImageAsSprite(string pathCocatenated, SpriteType spriteType)
        {
            // The sprite type argument is ignored in this stub, so every sprite gets the whole
            // texture and no rect or pivot, whereas InscryptionAPI uses the type to choose the
            // sprite's size and pivot.
            return new Sprite { name = pathCocatenated, texture = GetImageAsTexture(pathCocatenated) };
        }
    }
}

namespace InscryptionAPI.Helpers.Extensions
{
    public static class BoardManagerExtensions
    {
        public static List<PlayableCard> GetPlayerCards(this BoardManager manager, Func<PlayableCard, bool> filter = null)
        {
            return Cards(manager.PlayerSlotsCopy, filter);
        }

        public static List<PlayableCard> GetOpponentCards(this BoardManager manager, Func<PlayableCard, bool> filter = null)
        {
            return Cards(manager.OpponentSlotsCopy, filter);
        }

        private static List<PlayableCard> Cards(List<CardSlot> slots, Func<PlayableCard, bool> filter)
        {
            return slots.Select(slot => slot.Card).Where(card => card != null && (filter == null || filter(card))).ToList();
        }
    }
}

namespace InscryptionAPI.Triggers
{
    // A sigil that changes the damage its card is about to take.
    public interface IModifyDamageTaken
    {
        int OnModifyDamageTaken(PlayableCard target, int damage, PlayableCard attacker);
    }
}

namespace InscryptionAPI.Encounters
{
    public static class EncounterManager
    {
        public static List<EncounterBlueprintData> NewEncounters = new();

        public static EncounterBlueprintData New(string name)
        {
            EncounterBlueprintData encounter = ScriptableObject.CreateInstance<EncounterBlueprintData>();
            encounter.name = name;
            NewEncounters.Add(encounter);
            return encounter;
        }
    }
}

namespace InscryptionAPI.Regions
{
    public static class RegionManager
    {
        public static List<(RegionData Region, int Tier)> NewRegions = new();

        public static RegionData New(string name, int tier)
        {
            RegionData region = ScriptableObject.CreateInstance<RegionData>();
            region.name = name;
            NewRegions.Add((region, tier));
            return region;
        }
    }
}
