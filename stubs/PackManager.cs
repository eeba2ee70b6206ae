// Stand-in for Infiniscryption's Pack Manager, which groups a mod's cards into a pack: one PackInfo a mod prefix.
using System.Collections.Generic;
using UnityEngine;

namespace Infiniscryption.PackManagement
{
    public class PackInfo
    {
        public enum PackMetacategory
        {
            LeshyPack
        }

        public string Title { get; set; }
        public string Description { get; set; }
        public Texture2D Texture { get; private set; }
        public List<PackMetacategory> ValidFor = new();

        public void SetTexture(Texture2D texture)
        {
            Texture = texture;
        }
    }

    public static class PackManager
    {
        public static Dictionary<string, PackInfo> Packs = new();

        public static PackInfo GetPackInfo(string modPrefix)
        {
            if (!Packs.TryGetValue(modPrefix, out PackInfo pack))
                Packs[modPrefix] = pack = new PackInfo();
            return pack;
        }
    }
}
