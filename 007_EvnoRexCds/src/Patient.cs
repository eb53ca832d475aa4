/*
 * Holds a patient's identifiers, name, optional sex and birth date, and a GenericFields dictionary
 * created empty on first read, so a read never returns null.
 */
using System;

using System.Xml.Serialization;

namespace EvnoRex.Cds
{
	public sealed class Patient
	{
		public string PatientId;
		public PersonName Name;
		public Sex? Sex;
		public DateTime? DateOfBirth;
		public string Mrn;
        private SerializableDictionary _genericFields;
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
