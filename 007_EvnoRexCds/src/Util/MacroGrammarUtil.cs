namespace EvnoRex.Cds.Util
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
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
            JsonReader reader = new JsonTextReader(new StringReader(json));
            JsonSerializer serializer = new JsonSerializer();
            // Throws InvalidCastException when the top-level JSON is not an object.
            JObject o = (JObject)serializer.Deserialize(reader);
            // A missing "command" key gives null rather than throwing.
            string command = (string)o["command"];
            
            return command;
        }
    }
} // namespace EvnoRex.Cds.Util
