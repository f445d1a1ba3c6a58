/*
 * Tests the translation constants: TranslatedItem serialization and reading from XML and from
 * comma-separated files, the built-in lists used while General.TranslationDocument is null,
 * lookups from a loaded document, and the key comparer. Tests that set the shared static document
 * reset it to null afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using CALLAREL.Constants;
using Xunit;

namespace CALLAREL.Tests.Constants
{
    // One collection: some tests load General.TranslationDocument, which every lookup reads.
    [Collection("TranslationDocument")]
    public class ConstantsTests
    {
        [Fact]
        public void TranslatedItemsRoundTripThroughXmlAndFile()
        {
            // The ampersand checks that XmlSerialize escapes its text; the empty EN of the second
            // item checks the fallback to the key.
            var items = new[] { new TranslatedItem("K1", "One", "Eins", "Uno", "Un & co"),
                                new TranslatedItem("K2", "", "Zwei", "Due", "Deux") };
            var doc = new XmlDocument();
            // The Blank element carries no item fields and is skipped, which the count of 2
            // proves.
            doc.LoadXml("<List>" + string.Concat(items.Select(i => "<Item>" + i.XmlSerialize() + "</Item>")) + "<Blank> </Blank></List>");
            ArrayList fromXml = TranslatedItemIO.GetListFromXml(doc.DocumentElement);
            Assert.Equal(2, fromXml.Count);
            Assert.Equal("Un & co", ((TranslatedItem)fromXml[0]).FR);
            Assert.Equal("K2", ((TranslatedItem)fromXml[1]).EN); // a blank text falls back to the key

            string file = Path.GetTempFileName();
            // Each line holds the key, then EN, DE, IT and FR in the same order as the constructor
            // takes them, so "Zwei" is the DE text of K2.
            File.WriteAllLines(file, new[] { "K1,One,Eins,Uno,Un", "K2,Two,Zwei,Due,Deux" });
            ArrayList fromFile = TranslatedItemIO.GetListFromFile(file);
            // The file is deleted before the assertions, so a failing assertion leaves no temp
            // file behind.
            File.Delete(file);
            Assert.Equal(new[] { "K1", "K2" }, fromFile.Cast<TranslatedItem>().Select(i => i.Key));
            Assert.Equal("Zwei", ((TranslatedItem)fromFile[1])["DE"]);
            // The indexer accepts only the upper-case language code; "de" throws
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => ((TranslatedItem)fromFile[1])["de"]);
        }

        [Fact]
        public void LookupsFallBackToBuiltInListsWithoutDocument()
        {
            General.TranslationDocument = null;
            ArrayList cantons = Cantons.getCantons(false);
            // The parameterless overload returns one item more than getCantons(false); the next
            // test shows that this extra item is the Expatriate entry.
            Assert.Equal(27, cantons.Count);
            Assert.Equal(28, Cantons.getCantons().Count);
            Assert.Contains(cantons.Cast<TranslatedItem>(), c => c.Key == "TI" && c.DE == "Tessin");
            Assert.Contains(Countries.getCountries().Cast<TranslatedItem>(), c => c.Key == "CH" && c.EN == "Switzerland");
            Assert.Equal("MM", ((TranslatedItem)Languages.getApplicationLanguagesForUsers()[0]).Key);
            Assert.Equal("January", General.Months[1].EN);
            Assert.Equal("Dezember", General.Months[12].DE);
            // Months is indexed from 1 to 12, so index 13 throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => General.Months[13]);
        }

        [Fact]
        public void LookupsReadTheLoadedTranslationDocument()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Constants><Months><M><Key>1</Key><DE>Jan</DE><EN>Jan.</EN><FR>janv.</FR><IT>gen.</IT></M></Months>"
                + "<Cantons><CantonsList><C><Key>ZH</Key><DE>Zürich</DE><EN>Zurich</EN><FR>Zurich</FR><IT>Zurigo</IT></C></CantonsList>"
                + "<Expatriate><Key>EX</Key><DE>Ausland</DE><EN>Abroad</EN><FR>Etranger</FR><IT>Estero</IT></Expatriate></Cantons></Constants>");
            General.TranslationDocument = doc;
            // The finally block resets the shared document, so later tests see the built-in lists
            // again.
            try
            {
                Assert.Equal("janv.", General.Months[1].FR);
                // The cantons come in document order, with the Expatriate entry appended after the
                // list.
                Assert.Equal(new[] { "ZH", "EX" }, Cantons.getCantons().Cast<TranslatedItem>().Select(c => c.Key));
            }
            finally
            {
                General.TranslationDocument = null;
            }
        }

        [Fact]
        public void KeyComparerSortsItemsAndFindsThemByKeyString()
        {
            var list = new ArrayList { new TranslatedItem("GE", "", "", "", ""), new TranslatedItem("AG", "", "", "", ""), new TranslatedItem("BE", "", "", "", "") };
            var comparer = new TranslatedItemKeyComparer();
            list.Sort(comparer);
            Assert.Equal(new[] { "AG", "BE", "GE" }, list.Cast<TranslatedItem>().Select(i => i.Key));
            // BinarySearch compares items against a plain key string, so the comparer must accept
            // a TranslatedItem against a string; the list must first be sorted with the same
            // comparer.
            Assert.Equal(1, list.BinarySearch("BE", comparer));
            // An operand that is neither an item nor a key string is refused with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => comparer.Compare(42, "BE"));
        }
    }
}
