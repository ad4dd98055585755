/*
 * Carries version, date, user, OS type and program information for the web service, and copies it
 * to and from the Finanzplaner core parser's Versionsinfos.
 */
using System;
using Webservice.Mittel;
using Finanzplaner;

namespace Webservice.Eingaben {
    [Serializable]
    public class Versionsinfos {
        public string Version;
        public DateTime Datum;
        public string Username;
        public string OSType;
        public string Programmm;

        public Versionsinfos() {
            init();
        }

        /// <summary>
        /// Empty, so the constructor leaves every field at its default: null strings and
        /// DateTime.MinValue.
        /// </summary>
        public void init() {
        }

        /// <summary>
        /// Writes a field into f only if force_overwrite is set or the field differs from the
        /// snapshot kopie, so fields that are unchanged against kopie keep whatever f already
        /// holds.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Parser.Versionsinfos f, Finanzplaner.Parser.Versionsinfos kopie, Boolean force_overwrite) {
            if (force_overwrite || kopie.Version != this.Version) f.Version = this.Version;
            if (force_overwrite || kopie.Datum != this.Datum) f.Datum = this.Datum;
            if (force_overwrite || kopie.Username != this.Username) f.Username = this.Username;
            if (force_overwrite || kopie.OSType != this.OSType) f.OSType = this.OSType;
            if (force_overwrite || kopie.Programmm != this.Programmm) f.Programmm = this.Programmm;
        }

        public void fromFinanzplanerKern(Finanzplaner.Parser.Versionsinfos f) {
            this.Version = f.Version;
            this.Datum = f.Datum;
            this.Username = f.Username;
            this.OSType = f.OSType;
            this.Programmm = f.Programmm;
        }
    }
}
