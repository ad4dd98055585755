using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Finanzplaner.Tests
{
    public class GarviTraTests
    {
        /// <summary>
        /// The assembly also holds WPF types that Mono cannot load; the others are enough here.
        /// </summary>
        private static IEnumerable<Type> LadbareTypen(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>
        /// Every GarviTra enum converter gives each member's StringValue and reads it back to the
        /// same member; two members with one text, or values with gaps, fail here.
        /// </summary>
        [Fact]
        public void EachConverterMapsEveryValueToItsTextAndBack()
        {
            var fehler = new List<string>();
            var konverter = LadbareTypen(typeof(GarviTra.Input).Assembly)
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("GarviTra") && t.Name.EndsWith("Converter"));
            int geprueft = 0;
            foreach (var t in konverter)
            {
                var convert = t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == "Convert").ToList();
                var nachText = convert.FirstOrDefault(m => m.ReturnType == typeof(string) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsEnum);
                if (nachText == null) continue;
                var enumTyp = nachText.GetParameters()[0].ParameterType;
                var nachWert = convert.First(m => m.ReturnType == enumTyp && m.GetParameters()[0].ParameterType == typeof(string));
                foreach (Enum wert in Enum.GetValues(enumTyp))
                {
                    string text = (string)nachText.Invoke(null, new object[] { wert });
                    object zurueck = nachWert.Invoke(null, new object[] { text });
                    if (text != Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(wert) || !wert.Equals(zurueck))
                        fehler.Add(t.FullName + ": " + wert + " -> \"" + text + "\" -> " + zurueck);
                }
                geprueft++;
            }
            Assert.Empty(fehler);
            Assert.True(geprueft > 100, "converters checked: " + geprueft);
        }
    }
}
