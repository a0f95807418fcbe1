// Replacement of ILRuntime's AppDomain (ILRuntime.Runtime.Enviorment): the guest assembly is loaded with System.Reflection
// and its methods are invoked by reflection instead of being interpreted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        private readonly List<Assembly> m_Assemblies = new List<Assembly>();

        public void LoadAssemblyFile(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                LoadAssembly(fs);
            }
        }

        public void LoadAssembly(Stream stream)
        {
            LoadAssembly(stream, null, null);
        }

        /// <summary>
        /// Loads the assembly from its bytes (and its symbols when given); the symbol reader provider is not used.
        /// </summary>
        public void LoadAssembly(Stream stream, Stream symbol, object symbolReader)
        {
            byte[] raw = ReadAll(stream);
            Assembly asm = symbol != null ? Assembly.Load(raw, ReadAll(symbol)) : Assembly.Load(raw);
            m_Assemblies.Add(asm);
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public Type GetType(string fullName)
        {
            foreach (Assembly asm in m_Assemblies)
            {
                Type t = asm.GetType(fullName);
                if (t != null)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// Calls the named method of the type, static when instance is null, picked by its number of parameters.
        /// </summary>
        public object Invoke(string type, string method, object instance, params object[] p)
        {
            Type t = GetType(type);
            if (t == null)
                throw new TypeLoadException("ILRuntime: type " + type + " is not loaded");
            int count = p != null ? p.Length : 0;
            BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (instance == null ? BindingFlags.Static : BindingFlags.Instance);
            foreach (MethodInfo m in t.GetMethods(flags))
            {
                if (m.Name == method && m.GetParameters().Length == count)
                    return m.Invoke(instance, p);
            }
            throw new MissingMethodException(type, method);
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    /// <summary>
    /// An object of a guest type; here the guest objects are plain .NET objects.
    /// </summary>
    public class ILTypeInstance
    {
        public object Instance;
    }
}
