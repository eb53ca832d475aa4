namespace SyteLio {
        using System.Xml.Serialization;

        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class ObjectId {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string extension;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string root;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class Property {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string name;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public object value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class AuthorProfile : PartitionValue {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class Facility : PartitionValue {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class Customer : PartitionValue {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class Department : PartitionValue {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class Clinic : PartitionValue {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class UserGroup : UserSettings {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class UserAccount : UserSettings {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class AccountDescriptor : AuthorDescriptor {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class CodedValue : SimpleCode {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string displayName;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class NormalTextDescriptor : ContentDescriptor {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class NormalText {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string content;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string name;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class DocumentModel {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string content;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class EntityName {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
            [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
            public EntityNamePart[] parts;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class Time {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class TimeInterval {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class GenerationStats {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class WorkQualification {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class CodeRelation {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlType(Namespace="urn:cds")]
        public class CdsDocument {
        }
}
