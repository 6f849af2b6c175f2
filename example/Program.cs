// Stands in for the mod loader (BepInEx) and the engine: loads ClassicPack.dll, creates its
// plug-in, calls its Awake and prints the cards that the plug-in registered with the card API.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using APIPlugin;
using BepInEx;
using DiskCardGame;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string path = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(AppContext.BaseDirectory, "ClassicPack.dll");
            // LoadFile runs the file at this path, so the plug-in's Info.Location is this path.
            Assembly pack = Assembly.LoadFile(path);
            foreach (Type type in pack.GetTypes().Where(type => type.GetCustomAttribute<BepInPlugin>() != null))
            {
                object plugin = Activator.CreateInstance(type);
                try
                {
                    type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine("[Error] " + e.InnerException.Message);
                }
            }

            foreach (CardInfo card in NewCard.cards)
            {
                string line = $"{card.name} \"{card.displayedName}\" {card.baseAttack}/{card.baseHealth}"
                    + $" blood {card.bloodCost} bones {card.bonesCost} energy {card.energyCost}"
                    + $" meta [{string.Join(", ", card.metaCategories)}] sigils [{string.Join(", ", card.abilities)}]"
                    + $" tribes [{string.Join(", ", card.tribes)}] portrait {card.portraitTex.width}x{card.portraitTex.height}";
                if (card.evolution != null)
                {
                    CardInfo target = NewCard.cards.Find(other => other.name == card.evolution.name);
                    line += $" evolves into {target?.displayedName ?? card.evolution.name} in {card.evolution.turnsToEvolve} turns";
                }
                Console.WriteLine(line);
            }
        }
    }
}
