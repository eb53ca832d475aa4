/*
 * Carries one macro's name, description, content, speech phrase, shared flag and actions, plus a
 * GenericFields dictionary created on first read.
 */
using System;

using System.Xml.Serialization;

namespace EvnoRex.Cds
{
	public sealed class Macro
	{
		private SerializableDictionary _genericFields;
		public String Name{ get; set; }
		public String Description{ get; set; }
		public String Content{ get; set; }
		public String SpeechPhrase{ get; set; }
		public Boolean IsShared{ get; set; }
		public MacroActions[] Actions{ get; set; }
		public SerializableDictionary GenericFields
		{
			get
			{
				if (_genericFields == null) { _genericFields = new SerializableDictionary(); }
				return (_genericFields);
			}
			set
			{
				_genericFields = value;
			}
		}
    }
}
