/*
 * Runs the plug-in's private Awake through reflection, as the host in example/ does, and checks
 * the cards it leaves in the static NewCard.cards. The constructor empties that list before each
 * test, so a test sees only its own run. Card finds one registered card by its internal name. The
 * last test runs a copy of the plug-in DLL from a temporary folder whose Artwork lacks the hawk
 * portrait. It checks that Awake throws there and keeps the cards it added before that point.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using APIPlugin;
using CardLoaderMod;
using DiskCardGame;
using Xunit;

namespace ClassicPack.Tests
{
    // NewCard.cards is static: each test clears it, and xunit runs the tests of one class one at a time.
    public class PluginTests
    {
        public PluginTests()
        {
            NewCard.cards.Clear();
        }

        // Creates the plug-in and calls its private Awake, as the mod loader and the engine do.
        private static void RunAwake(Type pluginType)
        {
            object plugin = Activator.CreateInstance(pluginType);
            try
            {
                pluginType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping the reflection exception lets Assert.Throws see the plug-in's own
                // FileNotFoundException rather than TargetInvocationException.
                throw e.InnerException;
            }
        }

        private static CardInfo Card(string name)
        {
            // Single fails when no card or more than one card has this name, so a missing or
            // duplicated registration fails the test.
            return NewCard.cards.Single(card => card.name == name);
        }

        [Fact]
        public void AwakeLogsAndRegistersTheFourteenCardsWithTheirPortraits()
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            // LogInfo writes through Console.WriteLine, so redirecting Console.Out captures the
            // plug-in's log; the finally restores it even when Awake throws.
            Console.SetOut(log);
            try
            {
                RunAwake(typeof(Plugin));
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("Loaded ClassicPack!", log.ToString());
            Assert.Equal(new[] { "Adder", "Elk", "Grizzly", "Grizzly Cub", "Hawk", "Hunter", "Raven", "Starving Man", "Stoat", "Wolf", "Wolf Cub", "Warren", "Cat", "Beehive" },
                NewCard.cards.Select(card => card.displayedName));
            // With 14 cards in the list, 14 distinct internal names means no two cards share one,
            // which lookups through Card depend on.
            Assert.Equal(14, NewCard.cards.Select(card => card.name).Distinct().Count());

            CardInfo adder = Card("AdderClassic");
            Assert.Equal((1, 1, 2, 0, 0), (adder.baseAttack, adder.baseHealth, adder.bloodCost, adder.bonesCost, adder.energyCost));
            Assert.Equal(new[] { Ability.Deathtouch }, adder.abilities);
            Assert.Equal(new[] { Tribe.Reptile }, adder.tribes);
            CardInfo hawk = Card("HawkClassic");
            Assert.Equal((0, 4, 0), (hawk.bloodCost, hawk.bonesCost, hawk.energyCost));
            // Warren lists DrawRabbits twice, and the sequence comparison requires both copies.
            Assert.Equal(new[] { Ability.DrawRabbits, Ability.DrawRabbits }, Card("WarrenClassic").abilities);

            foreach (CardInfo card in NewCard.cards)
            {
                // Grizzly and Starving Man carry only GBCPack; every other card carries ChoiceNode
                // then TraderOffer, in that order.
                CardMetaCategory[] expected = card.name == "GrizzlyClassic" || card.name == "StarvingManClassic"
                    ? new[] { CardMetaCategory.GBCPack }
                    : new[] { CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer };
                Assert.Equal(expected, card.metaCategories);
                Assert.Equal((114, 94), (card.portraitTex.width, card.portraitTex.height));
            }
        }

        [Fact]
        public void CubsEvolveIntoRegisteredCards()
        {
            RunAwake(typeof(Plugin));

            EvolveIdentifier grizzlyCub = Card("GrizzlyCubClassic").evolution;
            // The evolution holds the target's internal name; looking it up fails unless that card
            // was registered too.
            Assert.Equal("Grizzly", Card(grizzlyCub.name).displayedName);
            Assert.Equal(2, grizzlyCub.turnsToEvolve);
            EvolveIdentifier wolfCub = Card("WolfCubClassic").evolution;
            Assert.Equal("Wolf", Card(wolfCub.name).displayedName);
            Assert.Equal(1, wolfCub.turnsToEvolve);
        }

        [Fact]
        public void MissingPortraitEndsAwakeAfterTheCardsBeforeIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Artwork"));
            try
            {
                string dll = Path.Combine(folder, "ClassicPack.dll");
                // BaseUnityPlugin takes Info.Location from the type's assembly location, so the
                // copy looks for Artwork inside this temporary folder.
                File.Copy(typeof(Plugin).Assembly.Location, dll);
                string artwork = Path.Combine(AppContext.BaseDirectory, "Artwork");
                foreach (string portrait in Directory.GetFiles(artwork).Where(file => Path.GetFileName(file) != "portrait_hawk.png"))
                {
                    File.Copy(portrait, Path.Combine(folder, "Artwork", Path.GetFileName(portrait)));
                }

                Type copy = Assembly.LoadFile(dll).GetType(typeof(Plugin).FullName);
                Assert.Throws<FileNotFoundException>(() => RunAwake(copy));
                // Hawk is fifth in registration order, so only the four cards before it are
                // registered.
                Assert.Equal(new[] { "Adder", "Elk", "Grizzly", "Grizzly Cub" }, NewCard.cards.Select(card => card.displayedName));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
