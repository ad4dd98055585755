/*
 * Reads and writes values on an object through a dot-separated property path such as "A.B",
 * resolving one property per segment by reflection. GetProperty and SetProperty handle the first
 * segment and recurse on the rejoined rest of the path. Both catch every exception and return ""
 * or false instead. ReflectOnPath walks the same kind of path in a loop and lets exceptions
 * propagate.
 */
using System;
using System.Linq;

using System.Reflection;

namespace Finanzplaner.Schnittstellen
{
    public static class ReflectionHelper
    {
        public static object GetProperty(object target, string property)
        {
            try
            {
                // A path like "Konto.Name" splits into ["Konto", "Name"]; only "Konto" is resolved
                // here, and "Name" is passed on to the recursive call.
                string[] fields = property.Split('.');
                PropertyInfo pi = target.GetType().GetProperty(fields[0]);
                if (fields.Length == 1)
                {
                    object currentValue = pi.GetValue(target, null);
                    if (pi == null)
                        return "";

                    Type piType = currentValue.GetType();

                    return currentValue;
                }
                else
                {

                    return GetProperty(pi.GetValue(target), string.Join(".", fields.Skip(1)));
                }
            }
            catch (Exception e)
            {
                // Any failure along the path, such as an unknown property name or a null
                // intermediate value, ends here as an empty string.
                return "";
            }
        }
        public static bool SetProperty(object target, string property, object setTo)
        {
            try
            {
                string[] fields = property.Split('.');
                PropertyInfo pi = target.GetType().GetProperty(fields[0]);
                if (fields.Length == 1)
                {
                    object currentValue = pi.GetValue(target, null);

                    // The current value must be non-null, because its runtime type decides which
                    // branch runs; a null value throws and the method returns false.
                    Type piType = currentValue.GetType();

                    // For a generic type such as List<T>, setTo is passed to its Add method, so
                    // the item is appended and the property itself is never reassigned.
                    if (piType.IsGenericType)
                    {
                        Type itemType = piType.GetGenericArguments()[0];
                        var result = piType.GetMethod("Add").Invoke(currentValue, new[] { setTo });
                    }
                    else
                    {
                        // Other values are handed to StringToObject as setTo's string form,
                        // together with the current value, and the result is assigned back to the
                        // property.
                        object converted = Allgemein.XMlWriterReader.StringToObject(setTo.ToString(), currentValue, true, false);
                        pi.SetValue(target, converted, null);
                    }
                }
                else if (pi != null)
                {
                    return SetProperty(pi.GetValue(target), string.Join(".", fields.Skip(1)), setTo);
                }
                else
                {
                    // An intermediate segment that names no property makes the whole call fail
                    // with false.
                    return false;
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        public static object ReflectOnPath(object o, string path)
        {
            object latest_valid = o;

            foreach(string j in path.Split('.'))
            {
                // There is no catch here, so an unknown segment or a null value along the path
                // throws to the caller.
                latest_valid = latest_valid.GetType().GetProperty(j).GetValue(latest_valid, null);
            }

            return latest_valid;
        }
    }
}
