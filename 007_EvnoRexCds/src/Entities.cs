/*
 * Defines the data objects for visits, orders and exams, and a string-keyed dictionary that stores
 * extra values of any XML-serializable type. Visit links to Patient, Order links to its Visit and
 * its Exams, and each Exam points back to its Order. Exam, Order, Visit and Organization each
 * expose a GenericFields dictionary that is created on first read. SerializableDictionary writes
 * each entry together with its runtime type name and reads it back by resolving that name before
 * deserializing the value.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EvnoRex.Cds
{
	/// <summary>
	/// An age split into years, months, weeks and days; nothing here keeps the parts consistent
	/// with each other.
	/// </summary>
	public sealed class Age
	{
		public int Years;
		public int Months;
		public int Weeks;
		public int Days;
	};

	public sealed class Exam
	{
		public string ExamId;
		public string Accession;
		public string Code;
		public string Description;
		public string Status;
		/// <summary>
		/// Keeps the back-reference out of XML: Order.Exams already holds this exam, so serializing
		/// it would loop Order, Exams, Exam, Order.
		/// </summary>
		[XmlIgnore]
		public Order Order;
		public DateTime? ServiceDate;
		public string Modality;
		public string BodyPart;
        private SerializableDictionary _genericFields;
        public SerializableDictionary GenericFields
        {
            get
            {
                // Created on demand, so reading never returns null; setting null only makes the
                // next read create a new empty dictionary.
                if (_genericFields == null) { _genericFields = new SerializableDictionary(); }
                return (_genericFields);
            }
            set
            {
                _genericFields = value;
            }
        }
	}

	public sealed class Order
	{
		public string OrderNumber;
		public Visit Visit;
		public List<Exam> Exams;
		public string Priority;
		public PersonName Ordering;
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

	public sealed class Visit
	{
		public string AccountNumber;
		public string AdmissionType;
		public Patient Patient;
		public Age PatientAge;
		public string PatientClass;
		public PersonName Attending;
		public PersonName Admitting;
		public PersonName Referring;
		public DateTime? AdmissionDate;
		public DateTime? DischargeDate;
		public string Facility;
		public string Location;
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

    /// <summary>
    /// Carries no data of its own; only its type marks the exception.
    /// </summary>
    public class HandledException : Exception
    {
    }

	public sealed class Organization
	{
		public string Name;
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

    /// <summary>
    /// Exposing the Dictionary as an object that the serializer can process
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary : Dictionary<string, object>, IXmlSerializable
    {
        /// <summary>
        /// Returning null is what IXmlSerializable expects when no schema is supplied.
        /// </summary>
        public XmlSchema GetSchema() { return (null); }
        public void ReadXml(XmlReader reader)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            // The path is absolute, so the loaded element must be named GenericFields, with
            // WriteXml's item elements directly inside it. That is the wrapper element
            // XmlSerializer writes for each entity's GenericFields property.
            foreach (XmlNode item in doc.SelectNodes("/GenericFields/item"))
            {
                XmlElement element = (XmlElement)item;
                // Each item needs both a type and a key attribute.
                string type = element.Attributes["type"].Value;
                string key = element.Attributes["key"].Value;
                string value = element.InnerXml;
                // WriteXml names a value by its full name, which Type.GetType finds in mscorlib or
                // this assembly; only types of those two are taken here, so a document naming a
                // type of another assembly does not choose what is deserialized. Any other name,
                // as those of types from loaded modules, is asked of the workflow information
                // service.
                Type thisType = Type.GetType(type);
                if (thisType == null || !isExpected(thisType))
                {
                    thisType = Workflow.Instance.WorkflowInformation.GetType(type);
                }
                // The item's inner XML is what WriteXml wrote for the value. For key "k" holding
                // 5, the item carries type "System.Int32", Type.GetType finds it in mscorlib, and
                // the int serializer reads 5 back.
                object obj = new System.Xml.Serialization.XmlSerializer(thisType).Deserialize(new System.IO.StringReader(value));
                // Add throws on a key already present, so a document that repeats a key fails
                // partway through, with the earlier entries already added.
                Add(key, obj);
            }
        }
        private static bool isExpected(Type type)
        {
            // An array is checked by its element type and a generic type by its arguments too.
            if (type.HasElementType)
                return isExpected(type.GetElementType());
            // For example, int[] is checked as int, and List<string> is checked as List plus
            // string; all of these are in mscorlib, so both pass.
            return (type.Assembly == typeof(object).Assembly || type.Assembly == typeof(SerializableDictionary).Assembly)
                && Array.TrueForAll(type.GetGenericArguments(), isExpected);
        }
        public void WriteXml(XmlWriter writer)
        {
            foreach (string key in Keys)
            {
                writer.WriteStartElement("item");
                writer.WriteAttributeString("key", key);
                object value = this[key];
                if (value == null)
                {
                    // A null value is written under the type name of object, so it is read back
                    // through the object serializer.
                    writer.WriteAttributeString("type", new object().GetType().FullName);
                    new System.Xml.Serialization.XmlSerializer(new object().GetType()).Serialize(writer, value);
                }
                else
                {
                    writer.WriteAttributeString("type", value.GetType().FullName);
                    new System.Xml.Serialization.XmlSerializer(value.GetType()).Serialize(writer, value);
                }
                writer.WriteEndElement();
            }
        }
    }
}
