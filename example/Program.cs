// The host's part, as BepInEx and Unity do it in the game: register the installed plugins, add LorviLia to a
// GameObject, let Unity call Awake then Start, then print what the game now holds.
using System;
using System.Linq;
using BepInEx;
using BepInEx.Bootstrap;
using DiskCardGame;
using Infiniscryption.PackManagement;
using InscryptionAPI;
using InscryptionAPI.Ascension;
using InscryptionAPI.Card;
using InscryptionAPI.Regions;
using MoreStuffsidk;
using UnityEngine;

public static class Host
{
    public static void Load(string[] args)
    {
        // Registered before the plugin is created, so whatever its Awake or Start reads from
        // Chainloader.PluginInfos already holds these GUIDs.
        Chainloader.PluginInfos[InscryptionAPIPlugin.ModGUID] = new PluginInfo();
        // With --no-packmanager the pack manager's GUID stays out, so the plugin runs as though
        // that mod were not installed.
        if (!args.Contains("--no-packmanager"))
            Chainloader.PluginInfos["zorro.inscryption.infiniscryption.packmanager"] = new PluginInfo();
        Plugin plugin = new GameObject().AddComponent<Plugin>();
        // SendMessage reaches the lifecycle methods by name, and Awake must run before Start, in
        // the order Unity keeps.
        plugin.SendMessage("Awake");
        plugin.SendMessage("Start");
    }

    public static void Main(string[] args)
    {
        Load(args);
        foreach (CardInfo card in CardLoader.AllData)
        {
            Console.WriteLine($"{card.name} \"{card.displayedName}\" {card.Attack}/{card.Health}, cost {card.cost} blood {card.bonesCost} bones {card.energyCost} energy"
                + $"; sigils: {string.Join(", ", card.abilities.Select(SigilName))}; tribes: {string.Join(", ", card.tribes.Select(TribeName))}");
        }
        foreach (StarterDeckManager.FullStarterDeck deck in StarterDeckManager.NewDecks)
            Console.WriteLine($"Starter deck {deck.Info.title}: {string.Join(", ", deck.Info.cards.Select(card => card.displayedName))}");
        foreach ((RegionData region, int tier) in RegionManager.NewRegions)
            Console.WriteLine($"Region {region.name} (tier {tier}): {string.Join(", ", region.encounters.Select(encounter => encounter.name))}");
        foreach (PackInfo pack in PackManager.Packs.Values)
            Console.WriteLine($"Pack: {pack.Title}");
    }

    /// <summary>
    /// With no matching entry, ?. gives null and ?? prints the enum value itself: a named member
    /// prints as its name, an id with no member prints as its number.
    /// </summary>
    private static string SigilName(Ability ability) => AbilityManager.AllAbilities.Find(full => full.Info.ability == ability)?.Info.rulebookName ?? $"{ability}";

    /// <summary>
    /// Only tribes listed in NewTribes get a name here; any other tribe falls back to its enum text
    /// in the same way.
    /// </summary>
    private static string TribeName(Tribe tribe) => TribeManager.NewTribes.Find(info => info.tribe == tribe)?.name ?? $"{tribe}";
}
