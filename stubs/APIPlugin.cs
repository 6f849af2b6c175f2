// Stand-in for APIPlugin, the card API plug-in that src/Plugin.cs depends on: only the members
// that it uses. Add builds the card and keeps it in NewCard.cards, where a host reads it.
using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;

namespace APIPlugin
{
    /// <summary>
    /// The card that an evolving card becomes, named by its internal name, after turnsToEvolve turns.
    /// </summary>
    public class EvolveIdentifier
    {
        public EvolveIdentifier(string name, int turnsToEvolve, CardModificationInfo mods)
        {
            this.name = name;
            this.turnsToEvolve = turnsToEvolve;
        }

        public string name { get; }

        public int turnsToEvolve { get; }
    }

    public static class NewCard
    {
        public static List<CardInfo> cards = new List<CardInfo>();

        public static void Add(string name, string displayedName, int baseAttack, int baseHealth, List<CardMetaCategory> metaCategories, CardComplexity cardComplexity, CardTemple temple, string description, bool hideAttackAndHealth, int bloodCost, int bonesCost, int energyCost, Texture2D spriteTex = null, List<Ability> specialAbilities = null, List<Tribe> tribes = null, EvolveIdentifier evolution = null)
        {
            cards.Add(new CardInfo
            {
                name = name,
                displayedName = displayedName,
                baseAttack = baseAttack,
                baseHealth = baseHealth,
                metaCategories = metaCategories,
                cardComplexity = cardComplexity,
                temple = temple,
                description = description,
                hideAttackAndHealth = hideAttackAndHealth,
                bloodCost = bloodCost,
                bonesCost = bonesCost,
                energyCost = energyCost,
                portraitTex = spriteTex,
                abilities = specialAbilities ?? new List<Ability>(),
                tribes = tribes ?? new List<Tribe>(),
                evolution = evolution
            });
        }
    }
}
