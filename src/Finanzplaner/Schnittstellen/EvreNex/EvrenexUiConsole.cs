/*
 * Console front end for assigning EvreNex rows to a Vorsorgeart, Versicherungssparte or
 * Vertragsart. GetValueForEnum lists the options, reads a number and then a j/n answer for Merken.
 * The three typed getters only supply the matching converter and int cast. The answer object
 * carries the chosen value, whether to remember it, and whether the row was skipped.
 */
using System;
using System.Text;

namespace Finanzplaner.Schnittstellen.EvreNex
{
    public sealed class EvrenexUiAnswer<T>
    {
        public T EnumWert;
        public bool Merken;
        public bool Skip;

        public EvrenexUiAnswer()
        {
            Merken = false;
            Skip = false;
        }

        public EvrenexUiAnswer(bool merken, bool skip)
        {
            Merken = merken;
            Skip = skip;
        }
    }

    public sealed class EvrenexUiConsole : EvrenexUi
    {
        public EvrenexUiConsole()
        {
        }

        private static void SchreibeZeile(string s)
        {
            Console.WriteLine(s);
        }


        /// <summary>
        /// Options are listed from 0 upward until enumToString throws, so it must throw for the
        /// first unused index or the listing never ends; the same call later checks the typed
        /// number. The question repeats until the input parses and is either -1 or accepted by
        /// enumToString.
        /// </summary>
        public EvrenexUiAnswer<T> GetValueForEnum<T>(EvrenexRow row, Func<int, string> enumToString, Func<int, T> intToEnum)
        {
            bool correct = true;
            int antwort;
            var returnValue = new EvrenexUiAnswer<T>();

            do
            {
                SchreibeZeile("Um welche " + typeof(T) + " handelt es sich bei: " + row.Tarif);
                int i = 0;
                while (true)
                {
                    try
                    {
                        SchreibeZeile(i + ")\t" + enumToString(i));
                    }
                    catch
                    {
                        break;
                    }
                    i++;
                }
                SchreibeZeile("-1)\tÜberspringen");

                correct = int.TryParse(Console.ReadLine(), out antwort);

                if (correct)
                {
                    // Skipping returns before the j/n question, so EnumWert stays default(T) and
                    // Merken stays false.
                    if (antwort == -1)
                    {
                        returnValue.Skip = true;
                        return returnValue;
                    }

                    try
                    {
                        string dummy = enumToString(antwort);
                    }
                    catch (Exception)
                    {
                        correct = false;
                    }
                }

            } while (!correct);

            char taste;

            // Only lowercase j and n end this loop; any other key, including J or N, is read
            // again, so the default case below cannot be reached.
            do
            {
                SchreibeZeile("");
                taste = Console.ReadKey().KeyChar;
            } while (taste != 'j' && taste != 'n');

            switch (taste)
            {
                case 'j': returnValue.Merken = true; break;
                case 'n': returnValue.Merken = false; break;
                default: throw new Exception("Logicerror");
            }

            // The number is cast only here, after it has passed the enumToString check.
            returnValue.EnumWert = intToEnum(antwort);

            return returnValue;
        }

        public EvrenexUiAnswer<eVorsorgeart> GetVorsorgeart(EvrenexRow row)
        {
            return GetValueForEnum(row, i => VorsorgeartConverter.Convert((eVorsorgeart)i),
                    i => (eVorsorgeart)i);
        }

        public EvrenexUiAnswer<eVersicherungssparte> GetVersicherungssparte(EvrenexRow row)
        {
            return GetValueForEnum(row, i => VersicherungsspartenConverter.Convert((eVersicherungssparte)i),
                    i => (eVersicherungssparte)i);
        }

        public EvrenexUiAnswer<eVertragsart> GetVorsorgeOderHuksOderDarlehen(EvrenexRow row)
        {
            return GetValueForEnum(row, i => VertragsartConverter.Convert((eVertragsart)i),
                    i => (eVertragsart)i);
        }

        /// <summary>
        /// Only the error text reaches the console; the counts and the fertig flag are not shown.
        /// </summary>
        public void UpdateStatus(int gesamt, int vorsorgen, int huks, int darlehen, int uebersprungen, bool fertig, string error)
        {
            if (error != null)
                SchreibeZeile("Es ist ein Fehler aufgetreten: " + error);
        }
    }
}
