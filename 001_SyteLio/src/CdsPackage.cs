/*
 * Defines plain data classes that XmlSerializer maps to and from XML in the urn:cds namespace. No
 * class has methods, so none keeps shared state or needs calls in any order. Callers fill the
 * public fields and pass the object to a serializer, or read the fields after deserializing.
 * XmlInclude lists the subclasses a base-typed field may hold, so the serializer accepts a derived
 * instance and marks it with xsi:type. For example, a ContentDescriptor field can carry an
 * AuthorDescriptor. Most arrays use XmlArray, which puts each element inside a wrapper named after
 * the field, with children named by XmlArrayItem, such as "item". UserSettings instead uses
 * XmlElement on its arrays, so those entries appear as repeated sibling elements with no wrapper.
 * Reference fields marked IsNullable=true are written with xsi:nil="true" when null, instead of
 * being left out.
 */
namespace SyteLio {
        using System.Xml.Serialization;

        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class AccessControlTicket {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public string[] allowedMethods;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public ObjectId[] dataAccessRights;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public string[] deniedMethods;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlInclude(typeof(AccountDescriptor))]
        [System.Xml.Serialization.XmlInclude(typeof(AuthorDescriptor))]
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class ContentDescriptor {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string description;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string externalId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId objectId;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlInclude(typeof(AccountDescriptor))]
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class AuthorDescriptor : ContentDescriptor {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElement(IsNullable=false)]
            public float qualityScore;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElement(IsNullable=false)]
            public int authorStatus;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlInclude(typeof(AuthorProfile))]
        [System.Xml.Serialization.XmlInclude(typeof(TranscriberProfile))]
        [System.Xml.Serialization.XmlInclude(typeof(Facility))]
        [System.Xml.Serialization.XmlInclude(typeof(Customer))]
        [System.Xml.Serialization.XmlInclude(typeof(Department))]
        [System.Xml.Serialization.XmlInclude(typeof(Clinic))]
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class PartitionValue {
            
            /// <summary>
            /// As a const this field is static, so XmlSerializer never writes it and it has no
            /// effect on the XML. The compiler copies a const value into every assembly that uses
            /// it. If the string changes, those assemblies must be rebuilt, or they keep the old
            /// key.
            /// </summary>
            public const string DICTATING_LANGUAGE_KEY = "dictatingLanguage";
            
            /// <summary>
            /// Like the key above, this const is copied into calling assemblies at compile time and
            /// is not serialized. Its value is the lowercase string "en-us", so a caller that
            /// compares it with ordinal, case-sensitive equality gets no match for "en-US".
            /// </summary>
            public const string DEFAULT_LANGUAGE = "en-us";

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string alias;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("content", IsNullable=false)]
            public Property[] content;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string externalId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public EntityName name;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId objectId;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class ChartStatus {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId chartId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> chartLastUpdateTime;
            
            /// <remarks/>
            public int chartVersion;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public CodedValue errorMessage;
            
            /// <remarks/>
            public int state;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlInclude(typeof(CodedValue))]
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class SimpleCode {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string code;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string codeSystem;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class EntityNamePart {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string partType;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public string[] qualifier;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string text;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class MediaDescriptor {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId author;
            
            /// <remarks/>
            public long length;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            [System.Obsolete("Use formatCode and qualityCode instead.")]
            public string mediaFormat;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId objectId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Time uploadDate;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string formatCode;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string qualityCode;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class PatientInfo {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public CodedValue administrativeGenderCode;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Time birthTime;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public EntityName patientName;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class RecognizerDescriptor {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public CodedValue channel;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string description;
            
            /// <remarks/>
            public int majorVersion;
            
            /// <remarks/>
            public int minorVersion;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId recognizerId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId recognizerServiceId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public CodedValue specialty;
        }

        /// <summary>
        /// The value-typed fields of SessionInfo (the float, bools and ints) carry no IsNullable
        /// setting and cannot be null, so each one is always written, even at its default. A new
        /// SessionInfo serializes commandPort and dataPort as 0 and draftAvailable as false. If the
        /// XML leaves one out on reading, the field stays at that default, so a 0 port can't be
        /// told apart from a missing one. The string and GenerationStats fields can be null and are
        /// then written as nil elements. This class has no XmlInclude, so the serializer does not
        /// accept subclass instances in a SessionInfo field.
        /// </summary>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class SessionInfo {
            
            /// <remarks/>
            public float authorQualityScore;
            
            /// <remarks/>
            public bool draftAvailable;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public GenerationStats expectedTurnAroundTime;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string externalId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string sessionId;
            
            /// <remarks/>
            public int commandPort;
            
            /// <remarks/>
            public int dataPort;
            
            /// <remarks/>
            public bool interactiveSession;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string processor;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class TranscriberProfile : PartitionValue {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public ObjectId[] branchAssignment;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public WorkQualification[] qualifications;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string signature;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string group;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string location;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public EntityName supervisor;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlInclude(typeof(UserGroup))]
        [System.Xml.Serialization.XmlInclude(typeof(UserAccount))]
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class UserSettings {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("accessRights", IsNullable=true)]
            public AccessControlTicket[] accessRights;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("preferences", IsNullable=true)]
            public Property[] preferences;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class UserProfileDescriptor {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public CodedValue channel;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string description;
            
            /// <remarks/>
            public int majorVersion;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId recognizerServiceId;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public CodedValue specialty;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId userProfile;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectId userProfileId;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class VocabularyEntry {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string code;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("codeRelations", IsNullable=false)]
            public CodeRelation[] codeRelations;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string description;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string displayName;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public Property[] properties;
            
            /// <remarks/>
            public int state;
        }
}
