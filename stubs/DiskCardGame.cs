// Stand-in for DiskCardGame, the game's own types: only the members that src/Plugin.cs and the
// card API stand-in use.
using System.Collections.Generic;
using UnityEngine;

namespace DiskCardGame
{
    public enum CardMetaCategory
    {
        ChoiceNode,
        TraderOffer,
        GBCPack
    }

    public enum CardComplexity
    {
        Simple
    }

    public enum CardTemple
    {
        Nature
    }

    public enum Ability
    {
        Deathtouch,
        Strafe,
        Evolve,
        Flying,
        BeesOnHit,
        Sacrificial,
        DrawRabbits
    }

    public enum Tribe
    {
        Reptile,
        Hooved,
        Bird,
        Canine,
        Insect
    }

    public class CardModificationInfo
    {
    }

    /// <summary>
    /// The card that the card API builds: one field for each value that NewCard.Add receives.
    /// </summary>
    public class CardInfo
    {
        public string name;
        public string displayedName;
        public int baseAttack;
        public int baseHealth;
        public List<CardMetaCategory> metaCategories;
        public CardComplexity cardComplexity;
        public CardTemple temple;
        public string description;
        public bool hideAttackAndHealth;
        public int bloodCost;
        public int bonesCost;
        public int energyCost;
        public Texture2D portraitTex;
        public List<Ability> abilities;
        public List<Tribe> tribes;
        public APIPlugin.EvolveIdentifier evolution;
    }
}
