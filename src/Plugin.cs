/*
 * Registers fourteen extra Nature cards with the card API plugin this one depends on, once, when
 * the plugin loads. Awake runs each card builder in turn. Each builder lists the pools the card
 * may appear in, reads its portrait PNG from an Artwork folder beside the plugin DLL into a
 * texture, optionally builds ability and tribe lists, and hands everything to NewCard.Add. The
 * builders share no state. The only link between them is that the two cub cards name their grown
 * forms by the string names registered in Grizzly and Wolf.
 */
using BepInEx;
using APIPlugin;
using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;
using System.IO;


namespace CardLoaderMod
{
    /// <summary>
    /// BepInEx reads these attributes to identify the plugin. The hard dependency means BepInEx
    /// will not load this plugin unless the plugin with GUID cyantist.inscryption.api is present,
    /// which ensures NewCard exists when Awake runs.
    /// </summary>
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// BepInEx identifies the plugin by this GUID, so changing it makes the plugin look like a
        /// different plugin to BepInEx and to any plugin that depends on it.
        /// </summary>
        private const string PluginGuid = "mibelor.inscryption.classicpack";
        private const string PluginName = "ClassicPack";
        private const string PluginVersion = "1.0.0.0";

        /// <summary>
        /// Unity calls Awake once when the plugin component is created. If any builder throws, for
        /// example because its portrait file is missing, the builders listed after it never run and
        /// their cards are never registered.
        /// </summary>
        private void Awake()
        {
            Logger.LogInfo("Loaded ClassicPack!");
            Adder();
            Deer();
            Grizzly();
            GrizzlyCub();
            Hawk();
            Hunter();
            Raven();
            StarvingMan();
            Stoat();
            Wolf();
            WolfCub();
            Warren();
            Cat();
            Beehive();
        }

        private void Adder()
        {
            // Twelve of the builders put their card in both the ChoiceNode and TraderOffer
            // categories. Only Grizzly and Starving Man differ.
            List<CardMetaCategory> adderMetaCategories = new List<CardMetaCategory>();
            adderMetaCategories.Add(CardMetaCategory.ChoiceNode);
            adderMetaCategories.Add(CardMetaCategory.TraderOffer);

            // Info.Location is the full path of this plugin's DLL, and removing the file name
            // leaves its folder, so the art is read from an Artwork folder next to the DLL. The
            // DLL must keep the name ClassicPack.dll. Otherwise Replace removes nothing and the
            // combined path points below the DLL's own path. ReadAllBytes throws if the PNG is
            // absent.
            byte[] adderByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_adder.png"));
			// LoadImage resizes the texture to the decoded PNG's own dimensions, so the 2 by 2
			// size given here does not limit the artwork.
			Texture2D adderTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(adderTexture, adderByte);

            // Ability and tribe lists are built only for cards that have them. Cards without them
            // simply leave out the named arguments.
            List<Ability> adderAbility = new List<Ability>()
            {
              Ability.Deathtouch
            };

            List<Tribe> adderTribe = new List<Tribe>()
            {
                Tribe.Reptile
            };

            // APIPlugin.NewCard and the unqualified NewCard used elsewhere are the same class,
            // reached through the using directive. The first string is the card's internal name,
            // the one evolution targets refer to, and the second is the name shown. Arguments
            // passed by name can be left out, and any omitted ones keep the API's defaults.
            APIPlugin.NewCard.Add("AdderClassic", "Adder", 1, 1, adderMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Adder. Damage from it's poison bite is always lethal.", false, 2, 0, 0, spriteTex: adderTexture, specialAbilities: adderAbility, tribes: adderTribe);
        }

        /// <summary>
        /// The card this registers is ElkClassic, shown as Elk, with Strafe and the Hooved tribe.
        /// Only the method and the artwork file use the deer name.
        /// </summary>
        private void Deer()
        {
            List<CardMetaCategory> deerMetaCategories = new List<CardMetaCategory>();
            deerMetaCategories.Add(CardMetaCategory.ChoiceNode);
            deerMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] deerByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_deer.png"));
			Texture2D deerTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(deerTexture, deerByte);

            List<Ability> deerAbility = new List<Ability>()
            {
              Ability.Strafe
            };

            List<Tribe> deerTribe = new List<Tribe>()
            {
                Tribe.Hooved
            };

            APIPlugin.NewCard.Add("ElkClassic", "Elk", 2, 4, deerMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The flighty Elk. It moves after attacking.", false, 2, 0, 0, spriteTex: deerTexture, specialAbilities: deerAbility, tribes: deerTribe);
        }

        private void Grizzly()
        {
            List<CardMetaCategory> grizzlyMetaCategories = new List<CardMetaCategory>();
            // Grizzly goes only into GBCPack, not ChoiceNode or TraderOffer, so it stays out of
            // the pools most cards here join.
            grizzlyMetaCategories.Add(CardMetaCategory.GBCPack);

            byte[] grizzlyByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_grizzly.png"));
			Texture2D grizzlyTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(grizzlyTexture, grizzlyByte);

            // GrizzlyClassic must stay identical to the evolution target string in GrizzlyCub,
            // which refers to this card by that name alone.
            NewCard.Add("GrizzlyClassic", "Grizzly", 4, 5, grizzlyMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The fearsome Grizzly. Beware its mighty claws.", false, 3, 0, 0, spriteTex: grizzlyTexture);
        }

        private void GrizzlyCub()
        {
            List<CardMetaCategory> grizzlyCubMetaCategories = new List<CardMetaCategory>();
            grizzlyCubMetaCategories.Add(CardMetaCategory.ChoiceNode);
            grizzlyCubMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] grizzlyCubByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_grizzlycub.png"));
			Texture2D grizzlyCubTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(grizzlyCubTexture, grizzlyCubByte);

            List<Ability> grizzlyCubAbility = new List<Ability>()
            {
              Ability.Evolve
            };

            // EvolveIdentifier names the grown form by the string registered in Grizzly, and Awake
            // registers Grizzly before this card. Renaming either side alone means the cub no
            // longer names a registered card. The list passed as specialAbilities holds Evolve,
            // paired with this evolution.
            NewCard.Add("GrizzlyCubClassic", "Grizzly Cub", 2, 1, grizzlyCubMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The lost Grizzly Cub. Grows up on it's own.", false, 1, 0, 0, spriteTex: grizzlyCubTexture, specialAbilities: grizzlyCubAbility, evolution: new EvolveIdentifier("GrizzlyClassic", 2, null));
        }

        private void Hawk()
        {
            List<CardMetaCategory> hawkMetaCategories = new List<CardMetaCategory>();
            hawkMetaCategories.Add(CardMetaCategory.ChoiceNode);
            hawkMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] hawkByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_hawk.png"));
			Texture2D hawkTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(hawkTexture, hawkByte);

            List<Ability> hawkAbility = new List<Ability>()
            {
              Ability.Flying
            };

            List<Tribe> hawkTribe = new List<Tribe>()
            {
                Tribe.Bird
            };

            // Stats, ability and tribe match the Raven's 2, 2, Flying and Bird. Only the three
            // trailing numbers differ: the Hawk passes 0, 4, 0 where the Raven passes 2, 0, 0.
            APIPlugin.NewCard.Add("HawkClassic", "Hawk", 2, 2, hawkMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Hawk. Not as good as it's malevolent cousins.", false, 0, 4, 0, spriteTex: hawkTexture, specialAbilities: hawkAbility, tribes: hawkTribe);
        }

        private void Hunter()
        {
            List<CardMetaCategory> hunterMetaCategories = new List<CardMetaCategory>();
            hunterMetaCategories.Add(CardMetaCategory.ChoiceNode);
            hunterMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] hunterByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_hunter.png"));
			Texture2D hunterTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(hunterTexture, hunterByte);

            // Hunter has neither abilities nor tribes, so among the optional arguments it passes
            // only the texture.
            NewCard.Add("HunterClassic", "Hunter", 2, 3, hunterMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Hunter. Always stalking out his next kill.", false, 2, 0, 0, spriteTex: hunterTexture);
        }

        private void Raven()
        {
            List<CardMetaCategory> ravenMetaCategories = new List<CardMetaCategory>();
            ravenMetaCategories.Add(CardMetaCategory.ChoiceNode);
            ravenMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] ravenByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_raven.png"));
			Texture2D ravenTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(ravenTexture, ravenByte);

            List<Ability> ravenAbility = new List<Ability>()
            {
              Ability.Flying
            };

            List<Tribe> ravenTribe = new List<Tribe>()
            {
                Tribe.Bird
            };

            APIPlugin.NewCard.Add("RavenClassic", "Raven", 2, 2, ravenMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The keen-eyed Raven. Attacks it's prey from above.", false, 2, 0, 0, spriteTex: ravenTexture, specialAbilities: ravenAbility, tribes: ravenTribe);
        }

        private void StarvingMan()
        {
            List<CardMetaCategory> starvingManMetaCategories = new List<CardMetaCategory>();
            // Like Grizzly, Starving Man is placed only in GBCPack.
            starvingManMetaCategories.Add(CardMetaCategory.GBCPack);

            byte[] starvingManByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_starvingman.png"));
			Texture2D starvingManTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(starvingManTexture, starvingManByte);

            // This is the one card here whose three trailing numbers are all 0. Stoat and Cat, for
            // comparison, pass 1, 0, 0.
            NewCard.Add("StarvingManClassic", "Starving Man", 1, 1, starvingManMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Starving Man. Once a person like you.", false, 0, 0, 0, spriteTex: starvingManTexture);
        }

        private void Stoat()
        {
            List<CardMetaCategory> stoatMetaCategories = new List<CardMetaCategory>();
            stoatMetaCategories.Add(CardMetaCategory.ChoiceNode);
            stoatMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] stoatByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_stoat.png"));
			Texture2D stoatTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(stoatTexture, stoatByte);

            // Stoat, like Hunter, supplies no ability or tribe lists and keeps the API defaults
            // for both.
            NewCard.Add("StoatClassic", "Stoat", 1, 2, stoatMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The noble Stoat. Used once long ago.", false, 1, 0, 0, spriteTex: stoatTexture);
        }

        private void Wolf()
        {
            List<CardMetaCategory> wolfMetaCategories = new List<CardMetaCategory>();
            wolfMetaCategories.Add(CardMetaCategory.ChoiceNode);
            wolfMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] wolfByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_wolf.png"));
			Texture2D wolfTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(wolfTexture, wolfByte);

            List<Tribe> wolfTribe = new List<Tribe>()
            {
                Tribe.Canine
            };

            // WolfClassic is the evolution target named in WolfCub, and Awake registers this card
            // before the cub.
            NewCard.Add("WolfClassic", "Wolf", 3, 3, wolfMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The ferocious wolf. A vicious contender.", false, 2, 0, 0, spriteTex: wolfTexture, tribes: wolfTribe);
        }

        private void WolfCub()
        {
            List<CardMetaCategory> wolfCubMetaCategories = new List<CardMetaCategory>();
            wolfCubMetaCategories.Add(CardMetaCategory.ChoiceNode);
            wolfCubMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] wolfCubByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_wolfcub.png"));
			Texture2D wolfCubTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(wolfCubTexture, wolfCubByte);

            List<Ability> wolfCubAbility = new List<Ability>()
            {
              Ability.Evolve
            };

            List<Tribe> wolfCubTribe = new List<Tribe>()
            {
                Tribe.Canine
            };

            // The cub's evolution points at WolfClassic by name. Here tribes is passed before
            // specialAbilities, which C# allows because named arguments may come in any order.
            NewCard.Add("WolfCubClassic", "Wolf Cub", 1, 1, wolfCubMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Wolf Cub. As playful as it is dangerous.", false, 1, 0, 0, spriteTex: wolfCubTexture, tribes: wolfCubTribe, specialAbilities: wolfCubAbility, evolution: new EvolveIdentifier("WolfClassic", 1, null));
        }

        private void Beehive()
        {
            List<CardMetaCategory> beehiveMetaCategories = new List<CardMetaCategory>();
            beehiveMetaCategories.Add(CardMetaCategory.ChoiceNode);
            beehiveMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] beehiveByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_beehive.png"));
			Texture2D beehiveTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(beehiveTexture, beehiveByte);

            // BeesOnHit is the ability the card text describes: a bee is drawn when the Beehive is
            // attacked.
            List<Ability> beehiveAbility = new List<Ability>()
            {
              Ability.BeesOnHit
            };

            // Beehive is the only card in this pack given the Insect tribe.
            List<Tribe> beehiveTribe = new List<Tribe>()
            {
                Tribe.Insect
            };

            APIPlugin.NewCard.Add("BeehiveClassic", "Beehive", 0, 3, beehiveMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Beehive. When it is attacked you will draw a bee.", false, 1, 0, 0, spriteTex: beehiveTexture, specialAbilities: beehiveAbility, tribes: beehiveTribe);
        }

        private void Cat()
        {
            List<CardMetaCategory> catMetaCategories = new List<CardMetaCategory>();
            catMetaCategories.Add(CardMetaCategory.ChoiceNode);
            catMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] catByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_cat.png"));
			Texture2D catTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(catTexture, catByte);

            // Sacrificial is the ability the card text describes, letting the Cat survive being
            // sacrificed.
            List<Ability> catAbility = new List<Ability>()
            {
              Ability.Sacrificial
            };

            NewCard.Add("CatClassic", "Cat", 0, 3, catMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Cat. It does not die when sacrificed.", false, 1, 0, 0, spriteTex: catTexture, specialAbilities: catAbility);
        }

        private void Warren()
        {
            List<CardMetaCategory> warrenMetaCategories = new List<CardMetaCategory>();
            warrenMetaCategories.Add(CardMetaCategory.ChoiceNode);
            warrenMetaCategories.Add(CardMetaCategory.TraderOffer);

            byte[] warrenByte = System.IO.File.ReadAllBytes(Path.Combine(Info.Location.Replace("ClassicPack.dll", ""), "Artwork/portrait_warren.png"));
			Texture2D warrenTexture = new Texture2D(2, 2);
			ImageConversion.LoadImage(warrenTexture, warrenByte);

            // DrawRabbits appears twice in this list, matching the two rabbits the card text
            // promises. The list is passed to NewCard.Add as built, duplicate included.
            List<Ability> warrenAbility = new List<Ability>()
            {
              Ability.DrawRabbits, Ability.DrawRabbits
            };

            NewCard.Add("WarrenClassic", "Warren", 0, 3, warrenMetaCategories, CardComplexity.Simple, CardTemple.Nature, "The Warren. You will draw two rabbits when it is played.", false, 1, 0, 0, spriteTex: warrenTexture, specialAbilities: warrenAbility);
        }
    }
}
