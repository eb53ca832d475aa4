namespace EvnoRex.Cds.Util
{
    using Newtonsoft.Json;
    using System.IO;

    /// <summary>
    /// Utility for picking the command out of a recognized macro
    /// </summary>
    public class MacroGrammarUtil
    {
   
        /// <summary>
        /// extracts the command from a recognized macro json string
        /// </summary>
        /// <param name="json">json string from recognizer</param>
        /// <returns>command string for application</returns>
        public static string getCommandString(string json){
            JsonReader reader = new JsonReader(new StringReader(json));
            JsonSerializer serializer = new JsonSerializer();
            JavaScriptObject o = (JavaScriptObject)serializer.Deserialize(reader);
            string command = (string)o["command"];
            
            return command;
        }
    }
} // namespace EvnoRex.Cds.Util
