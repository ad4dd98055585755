/*
 * Holds one lazily created UpdateSingelton whose Update property builds a single Update from
 * static version numbers and xmldata. These statics must be set before Update is first read; later
 * changes do not affect an Update already built.
 */
using Finanzplaner;
using Finanzplaner.Data;
using System;

namespace Finanzplaner
{
    public sealed class UpdateSingelton
    {
        #region Felder / Konstruktoren


        public static bool Initialized = false;
        private static UpdateSingelton _instance = null;
        public static int majorversion = 0;
        public static int minorversion = 0;
        public static int Rev = 0;
        public static XmlData xmldata = null;

        private Update _update;

        public UpdateSingelton()
        {
        }

        #endregion

        #region Eigenschaften

        public static UpdateSingelton Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UpdateSingelton();
                }

                // Set on every read of Instance, not only when the instance is created.
                Initialized = true;
                return _instance;
            }
        }


        public Update Update
        {
            get
            {
                // Checked on every read, even after _update exists.
                if (xmldata == null) throw new Exception("Vor nutzung des Updatesingletons muss xmldata befüllt werden (Klassenvariable)");
                if (_update == null)
                {
                    // All three parts being zero counts as an unknown version; any single non-zero
                    // part is accepted.
                    if (majorversion == 0 && minorversion == 0 && Rev == 0) throw new Exception("UpdateSingleton: Versionsnummer nicht bekannt!");


                    _update = new Update(majorversion, minorversion, Rev, xmldata);
                }
                return _update;
            }
        }
        #endregion
    }
}
