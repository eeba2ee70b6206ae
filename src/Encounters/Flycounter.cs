/*
 * Builds the Ara_Flycounter encounter of the Sewer tribe, with one Ara_Fly_Swarm in each of two
 * turns and then two, and stores it in encounter for SewerRegion.AddRegion to read.
 */
using DiskCardGame;
using InscryptionAPI.Encounters;

namespace MoreStuffsidk
{
    public static class Flycounter
    {
        public static EncounterBlueprintData encounter;

        public static void AddEncounter()
        {
            encounter = EncounterManager.New("Ara_Flycounter");
            encounter.dominantTribes.Add(Plugin.Sewer_Tribe);
            encounter.turns = SewerRegion.Turns(
                new[] { "Ara_Fly_Swarm" },
                new[] { "Ara_Fly_Swarm" },
                new[] { "Ara_Fly_Swarm", "Ara_Fly_Swarm" });
        }
    }
}
