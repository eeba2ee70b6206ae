/*
 * Assembles the Sewers region from the four Sewer encounters, two terrain cards and the
 * Sewer-tribe cards in CardLoader.AllData, and turns per-turn lists of card names into encounter
 * turns. AddRegion reads each encounter's static field and the card list at the moment it is
 * called, so every AddEncounter and every card registration must come first; anything added later
 * is left out.
 */
using System.Collections.Generic;
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Regions;

namespace MoreStuffsidk
{
    public static class SewerRegion
    {
        public static void AddRegion()
        {
            RegionData region = RegionManager.New("Sewers", 0);
            region.encounters.AddRange(new[] { RatcounterClass.encounter, Snakecounter.encounter, Flycounter.encounter, Slimecounter.encounter });
            region.dominantTribes.Add(Plugin.Sewer_Tribe);
            region.terrainCards.AddRange(new[] { CardLoader.GetCardByName("Ara_Puddle"), CardLoader.GetCardByName("Ara_Sewers_Grass") });
            region.likelyCards.AddRange(CardLoader.AllData.FindAll(card => card.tribes.Contains(Plugin.Sewer_Tribe)));
        }

        // The turns of a Sewer encounter, from the names of the cards each turn brings.
        internal static List<List<EncounterBlueprintData.CardBlueprint>> Turns(params string[][] turns)
        {
            return turns.Select(turn => turn.Select(name => new EncounterBlueprintData.CardBlueprint { card = CardLoader.GetCardByName(name) }).ToList()).ToList();
        }
    }
}
