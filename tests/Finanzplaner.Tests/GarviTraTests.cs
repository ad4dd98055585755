using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Finanzplaner.Schnittstellen.Middleware;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Xunit;

namespace Finanzplaner.Tests
{
    public class GarviTraTests
    {
        /// <summary>
        /// Leaves out the Ergebnisse objects: they hold screen flags that the input setters derive,
        /// not inputs.
        /// </summary>
        private class NurEingaben : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                if (p.PropertyName == "Ergebnisse") p.Ignored = true;
                return p;
            }
        }

        private static readonly JsonSerializerSettings Einstellungen = new JsonSerializerSettings { ContractResolver = new NurEingaben() };

        /// <summary>
        /// The assembly also holds WPF types that Mono cannot load; the others are enough here.
        /// </summary>
        private static IEnumerable<Type> LadbareTypen(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>
        /// Sets every writable enum property of an input (and of its nested inputs) to the enum's
        /// last member, so the round trip carries values other than the defaults.
        /// </summary>
        private static void SetzeLetzteEnumWerte(object eingabe)
        {
            foreach (var p in eingabe.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                if (p.PropertyType.IsEnum && p.CanWrite)
                {
                    var werte = Enum.GetValues(p.PropertyType);
                    p.SetValue(eingabe, werte.GetValue(werte.Length - 1));
                }
                else if (typeof(GarviTra.Input).IsAssignableFrom(p.PropertyType) && p.GetValue(eingabe) != null)
                {
                    SetzeLetzteEnumWerte(p.GetValue(eingabe));
                }
            }
        }

        /// <summary>
        /// Compares the values of two inputs field by field, nested inputs too; JSON text alone
        /// would not show a value that two members write under the same text.
        /// </summary>
        private static void VergleicheWerte(object erwartet, object ist, string pfad, List<string> fehler)
        {
            foreach (var p in erwartet.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0 || p.Name == "Ergebnisse") continue;
                object a = p.GetValue(erwartet), b = p.GetValue(ist);
                if (a is GarviTra.Input && b != null)
                    VergleicheWerte(a, b, pfad + "." + p.Name, fehler);
                else if ((p.PropertyType.IsEnum || p.PropertyType == typeof(string)) && !Equals(a, b))
                    fehler.Add(pfad + "." + p.Name + ": " + a + " -> " + b);
            }
        }

        /// <summary>
        /// The ten lines' inputs as the middleware bundles them, each with every enum field off its
        /// default, are written to JSON and read back with the same values.
        /// </summary>
        [Fact]
        public void EachLinesInputsRoundTripThroughJson()
        {
            var sachvers = new MiddlewareEingaben().SachversicherungsEingaben;
            var linien = typeof(MiddlewareEingaben.SachversEingaben).GetProperties().Where(p => typeof(GarviTra.Input).IsAssignableFrom(p.PropertyType)).ToList();
            Assert.Equal(10, linien.Count);
            var fehler = new List<string>();
            foreach (var linie in linien)
            {
                var eingaben = linie.GetValue(sachvers);
                SetzeLetzteEnumWerte(eingaben);
                string json = JsonConvert.SerializeObject(eingaben, Einstellungen);
                var zurueck = JsonConvert.DeserializeObject(json, linie.PropertyType, Einstellungen);
                Assert.Equal(linie.Name + json, linie.Name + JsonConvert.SerializeObject(zurueck, Einstellungen));
                VergleicheWerte(eingaben, zurueck, linie.Name, fehler);
            }
            Assert.Empty(fehler);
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
