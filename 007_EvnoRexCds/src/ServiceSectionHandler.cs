/*
 * Builds service objects from configuration sections. Create reads a section's factory attribute
 * as a class name and an assembly path, then loads that assembly from disk. It calls the class's
 * constructor, passing a dictionary of the section's Add key/value pairs when there are any.
 * Sections named Login and Reporting must yield objects of those types; the object for any other
 * section name is returned unchecked.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using System.Reflection;
using System.IO;

namespace EvnoRex.Cds
{
	/// <summary>
	/// Cds.Workflow configuration handler
	/// </summary>
    public class ServiceSectionHandler : IConfigurationSectionHandler
    {
        private static object staticLock_ = new object();

        public ServiceSectionHandler()
        {
        }

        /// <summary>
        /// The section's element name decides only the type check; the object is built the same way
        /// in every case.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            string name = section.LocalName;

            if (name == "Login")
            {
                object generic = BuildGenericService(section);

                // An object of the wrong type fails here with a configuration error instead of at
                // a caller's cast.
                if (!(generic is Login))
                    throw new ConfigurationErrorsException(string.Format("Module '{0}' is not of type EvnoRex.Cds.Login", name));

                return generic;
            }
            else if (name == "Reporting")
            {
                object generic = BuildGenericService(section);

                if (!(generic is Reporting))
                    throw new ConfigurationErrorsException(string.Format("Module '{0}' is not of type EvnoRex.Cds.Reporting", name));

                return generic;
            }

            return BuildGenericService(section);
        }

        private static object BuildGenericService(XmlNode section)
        {
            string name = section.LocalName;

            // The factory attribute has the form "Class.Name, Assembly.dll"; a relative assembly
            // path is taken from the program's directory.
            XmlAttribute factoryAttr = section.Attributes["factory"];
            if (factoryAttr == null)
                throw new ConfigurationErrorsException(string.Format("Factory for service {0} missing", name));

            ModuleLocation location = DecodeModuleLocation(name, factoryAttr.Value);

            Type objModuleType = LoadModule(location);
            if (objModuleType == null)
                throw new ConfigurationErrorsException(string.Format("Unable to load module {0} via factory '{1}' is not of type the correct type", name, location.ClassName));

            IDictionary<string,string> configParams = null;

            // Only Add elements directly under the section are read.
            XmlNodeList parameters = section.SelectNodes("./Add");
            if (parameters != null && parameters.Count > 0)
            {
                // Once any Add element exists, the dictionary is created even if every element is
                // skipped for lacking a key. An empty dictionary still selects the constructor
                // that takes one.
                configParams = new Dictionary<string, string>();

                // pull parameters into configuration
                foreach (XmlNode node in parameters)
                {
                    XmlAttribute sKey = node.Attributes["key"];
                    if (sKey == null || String.IsNullOrEmpty(sKey.Value)) // without a key, skip
                        continue; 

                    string key = sKey.Value;
                    XmlAttribute sValue = node.Attributes["value"];
                    // An Add element with a key but no value attribute stores null.
                    string value = sValue == null ? null : sValue.Value;

                    // A repeated key keeps the value of its last Add element.
                    if (configParams.ContainsKey(key))
                        configParams[key] = value;
                    else 
                        configParams.Add(key, value);
                }
            }

            object obj = Instanciate(objModuleType, configParams);
            return obj;
        }

        private static ModuleLocation DecodeModuleLocation(string name, string factory)
        {
            if (string.IsNullOrEmpty(factory))
                throw new ConfigurationErrorsException(string.Format("Factory for service {0} missing", name));

            // For "A.B, Mod.dll" the split gives "A.B" and "Mod.dll". An assembly name containing
            // a further comma, such as a full name with version, makes three parts and is
            // rejected.
            string[] split = factory.Split(new char[] { ',' });
            if (split.Length != 2)
                throw new ConfigurationErrorsException(string.Format("Factory definition invalid for {0}. Assembly missing ({1})?", name, factory));

            string sClassName = split[0].Trim();
            string sAssemblyName = split[1].Trim();
            // A relative name becomes ExecDir, a separator and the name, so "Mod.dll" under
            // program directory P becomes P, separator, "Mod.dll".
            sAssemblyName = Path.IsPathRooted(sAssemblyName)
                ? sAssemblyName
                : ExecDir + Path.DirectorySeparatorChar + sAssemblyName;

            return new ModuleLocation(sClassName, sAssemblyName);
        }

        private static Type LoadModule(ModuleLocation module)
        {
            // Assembly.LoadFile needs an absolute path, hence the ExecDir prefix for relative
            // names. GetType returns null for a class it cannot find, and the caller turns that
            // into an error.
            Assembly libModule = Assembly.LoadFile(module.AssemblyName);
            Type objModuleType = libModule.GetType(module.ClassName);
            return objModuleType;
        }

        private static object Instanciate(Type type, IDictionary<string,string> config)
        {
            // Without parameters the public parameterless constructor is used; otherwise the one
            // taking IDictionary<string,string> is used. The module class must declare whichever
            // constructor the section calls for.
            System.Reflection.ConstructorInfo constructor = (config == null)
                ? type.GetConstructor(new Type[] { })
                : type.GetConstructor(new Type[] { typeof(IDictionary<string,string>) });

            return (config == null) ? constructor.Invoke(null) : constructor.Invoke(new Object[] { config }); 
        }

        /// <summary>
        /// The program's own directory (the application domain's base directory), not the library's own location.
        /// </summary>
        public static string ExecDir
        {
            get
            {
                string exedir;

                lock (staticLock_)
                {
                    // TrimEnd drops the trailing separator BaseDirectory usually ends with, so
                    // joining one separator and a file name yields a single separator.
                    exedir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
                }

                return exedir;
            }
        }

        /// <summary>
        /// The class name and assembly path parsed from one factory attribute.
        /// </summary>
        class ModuleLocation
        {
            private string assemblyName_;
            private string className_;

            public ModuleLocation(string className, string assemblyName)
            {
                this.AssemblyName = assemblyName;
                this.ClassName = className;
            }
            public string AssemblyName
            {
                get { return assemblyName_; }
                set { assemblyName_ = value; }
            }

            public string ClassName
            {
                get { return className_; }
                set { className_ = value; }
            }
        }
    }
}
