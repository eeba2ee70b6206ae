/*
 * Builds the Ara_Snakecounter encounter of the Sewer tribe, with Ara_Sewer_Snake, then
 * Ara_Sewer_Crab, then both together, and stores it in encounter for SewerRegion.AddRegion to
 * read.
 */
using DiskCardGame;
using InscryptionAPI.Encounters;

namespace MoreStuffsidk
{
    public static class Snakecounter
    {
        public static EncounterBlueprintData encounter;

        public static void AddEncounter()
        {
            encounter = EncounterManager.New("Ara_Snakecounter");
            encounter.dominantTribes.Add(Plugin.Sewer_Tribe);
            encounter.turns = SewerRegion.Turns(
                new[] { "Ara_Sewer_Snake" },
                new[] { "Ara_Sewer_Crab" },
                new[] { "Ara_Sewer_Snake", "Ara_Sewer_Crab" });
        }
    }
}
