/*
 * These tests cover three client helpers: service URLs built from an EndPoint, a peer's XML
 * profile read through XmlSerializer, and macro names turned into a JSGF grammar whose tags carry
 * each name back.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using EvnoRex.Cds;
using EvnoRex.Cds.Util;
using Xunit;

namespace Tests
{
    public class EndPointAndGrammarTests
    {
        [Fact]
        public void ServiceUrlsWithAndWithoutAnAccount()
        {
            EndPoint plain = new EndPoint { Url = "http://cds.example:8080/cds/" };
            // A trailing slash on Url gives no doubled slash, so "/cds/" plus "services/AuthorSet"
            // becomes "/cds/services/AuthorSet".
            Assert.Equal("http://cds.example:8080/cds/services/AuthorSet", plain.GetUrlStringForService("AuthorSet"));

            EndPoint account = new EndPoint { Url = "http://cds.example:8080/cds", AccountID = "ACC7" };
            // Without a trailing slash the path is the same, and setting AccountID appends
            // "?ID=ACC7".
            Assert.Equal("http://cds.example:8080/cds/services/AuthorSet?ID=ACC7", account.GetUrlStringForService("AuthorSet"));
        }

        [Fact]
        public void APeersTranscriberProfileIsReadInTheCdsNamespace()
        {
            // A PartitionValue holding a TranscriberProfile as a CDS peer writes it: the type name
            // and the fields in urn:cds, like every other SyteLio type.
            string xml = "<profile xmlns=\"urn:cds\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:type=\"TranscriberProfile\"><signature>J. Doe</signature></profile>";
            // The xml is read as the base type PartitionValue, with its root renamed to profile in
            // urn:cds, and xsi:type picks the derived class.
            XmlSerializer serializer = new XmlSerializer(typeof(SyteLio.PartitionValue), new XmlRootAttribute("profile") { Namespace = "urn:cds" });

            SyteLio.TranscriberProfile profile = Assert.IsType<SyteLio.TranscriberProfile>(serializer.Deserialize(new StringReader(xml)));
            Assert.Equal("J. Doe", profile.signature);
        }

        [Fact]
        public void MacroNamesBecomeSpeechPhrasesThatMapBackToTheMacro()
        {
            List<Macro> macros = new List<Macro> { new Macro { Name = "NormalChest" }, new Macro { Name = "CTHead2" } };

            string grammar = new MacroGrammarGenerator().GenerateGrammar(macros);

            Assert.StartsWith("#JSGF V1.0 ASCII en;", grammar);
            Assert.Contains("<command>=\"insert normal\";", grammar);
            // "NormalChest" becomes "normal chest" and "CTHead2" becomes "CT head 2", each tagged
            // with its macro name, and alternatives are joined by "|".
            Assert.Contains("( normal chest  ) { this.command = \"NormalChest\";}|", grammar);
            Assert.EndsWith("( CT head 2  ) { this.command = \"CTHead2\";};", grammar);

            // The recognizer hands back the rule's command as JSON.
            Assert.Equal("CTHead2", MacroGrammarUtil.getCommandString("{\"command\":\"CTHead2\"}"));
        }
    }
}
