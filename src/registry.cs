/*
 * Keeps settings in a named subkey under the current user's registry hive. Writes pass non-null
 * values straight to the key. Reads take a default object whose runtime type picks the path.
 * Primitives and strings are converted from the stored value, and arrays are read as string
 * arrays. Other objects have writable int properties filled from a stored "{Name=Value, ...}"
 * string.
 */
using System;
using System.Collections;
using System.Reflection;

namespace CDGEditor
{
    internal class Registry
    {
        private Microsoft.Win32.RegistryKey m_Key;

        public Registry(string keyName)
        {
            // CreateSubKey opens the subkey or creates it if absent, so the key is ready for reads
            // and writes from construction on.
            m_Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                $"Software\\alnovia\\CDGEditor\\{keyName}");
        }

        public void SetValue(string entry, object val)
        {
            // A null value is skipped, so any earlier stored entry keeps its value.
            if (val != null)
            {
                m_Key.SetValue(entry, val);
            }
        }

        public object GetValue(string entry, object obj)
        {
            // The default must be non-null, since its runtime type chooses the branch.
            Type tp = obj.GetType();
            if (tp.IsPrimitive || obj is string)
            {
                object o = m_Key.GetValue(entry);
                if (o != null)
                {
                    // Booleans are stored by the registry as text or a number, so they are
                    // converted back; other primitives, such as float and double kept as text,
                    // are converted to the default's type.
                    if (obj is bool)
                    {
                        obj = Convert.ToBoolean(o);
                    }
                    else
                    {
                        obj = Convert.ChangeType(o, tp);
                    }
                }
            }
            else if (tp.IsArray)
            {
                obj = GetStringArray(entry);
            }
            else
            {
                Hashtable props = GetProperties(entry);
                PropertyInfo[] pis = tp.GetProperties();
                object o;
                foreach (PropertyInfo pi in pis)
                {
                    if (pi.CanWrite)
                    {
                        o = pi.GetValue(obj, null);
                        // Only properties whose current value is an int and whose name appears in
                        // the stored text are set; the rest keep their values.
                        if (o.GetType() == typeof(int) && props.Contains(pi.Name))
                        {
                            pi.SetValue(obj, Convert.ToInt32(props[pi.Name]), null);
                        }
                    }
                }
            }
            return obj;
        }

        private Hashtable GetProperties(string entry)
        {
            Hashtable hash = new Hashtable();
            string s = (string)m_Key.GetValue(entry);
            if (s != null)
            {
                // For example, "{Width=10, Height=20}" becomes the pairs Width→"10" and
                // Height→"20"; a pair without exactly one '=' is dropped.
                s = s.Trim(new char[] { '{', '}' });
                string[] pairs = s.Split(new char[] { ',' });
                string[] kv;
                foreach (string pair in pairs)
                {
                    kv = pair.Split(new char[] { '=' });
                    if (kv.Length == 2)
                    {
                        hash.Add(kv[0].Trim(), kv[1].Trim());
                    }
                }
            }
            return hash;
        }

        private string[] GetStringArray(string entry)
        {
            // A missing entry yields null; a stored value that is not a string array makes the
            // cast throw.
            return (string[])m_Key.GetValue(entry);
        }
    }
}
