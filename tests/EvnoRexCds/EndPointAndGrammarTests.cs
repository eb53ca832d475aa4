using System.Collections.Generic;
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
            Assert.Equal("http://cds.example:8080/cds/services/AuthorSet", plain.GetUrlStringForService("AuthorSet"));

            EndPoint account = new EndPoint { Url = "http://cds.example:8080/cds", AccountID = "ACC7" };
            Assert.Equal("http://cds.example:8080/cds/services/AuthorSet?ID=ACC7", account.GetUrlStringForService("AuthorSet"));
        }

        [Fact]
        public void MacroNamesBecomeSpeechPhrasesThatMapBackToTheMacro()
        {
            List<Macro> macros = new List<Macro> { new Macro { Name = "NormalChest" }, new Macro { Name = "CTHead2" } };

            string grammar = new MacroGrammarGenerator().GenerateGrammar(macros);

            Assert.StartsWith("#JSGF V1.0 ASCII en;", grammar);
            Assert.Contains("<command>=\"insert normal\";", grammar);
            Assert.Contains("( normal chest  ) { this.command = \"NormalChest\";}|", grammar);
            Assert.EndsWith("( CT head 2  ) { this.command = \"CTHead2\";};", grammar);

            // The recognizer hands back the rule's command as JSON.
            Assert.Equal("CTHead2", MacroGrammarUtil.getCommandString("{\"command\":\"CTHead2\"}"));
        }
    }
}
