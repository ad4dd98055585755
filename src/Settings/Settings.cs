/*
 * Holds process-wide static configuration: which deployment environment the code targets, build
 * and release version strings, and fixed lists of person ids. The static constructor runs once
 * before any member is first used; it stops startup when the Redis workaround flag is on outside
 * LocalWithLiveDB, then fills the version fields and id lists. Every query method switches on
 * ProductionEnvironment alone to choose a base URL, a name prefix, or a flag for the database
 * family or a local host. An environment with no case either throws or falls to a default branch,
 * and which one happens differs from method to method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Settings
{
	public static class Settings
	{
        #region Produktionsumgebungen

        /// <summary>
        /// Mutable, not readonly: every Get and Is method reads it at call time, so a change takes
        /// effect on their next call, but the static constructor check sees only the value present
        /// at type initialization.
        /// </summary>
        public static eProductionEnvironment ProductionEnvironment = eProductionEnvironment.Live;

        /// <summary>
        /// Set independently of ProductionEnvironment; changing one does not change this field or
        /// the two below it, and the methods of this class never read any of the three.
        /// </summary>
        public static eProductionEnvironment ProductionEnvironmentMiddleware = eProductionEnvironment.Live;

        public static eProductionEnvironment ProductionEnvironmentBackupService = eProductionEnvironment.Live;

        public static eProductionEnvironment ProductionEnvironmentRedis = eProductionEnvironment.Live;

        public static readonly bool UsePrintWebervice = true;

        //Setzen wir auf true, wenn wir mit eProductionEnvironment.LocalWithLiveDB Produktivdaten zum Debuggen aus der DB holen wollen. Wird bei allen anderen ProductionEnvironment ignoriert
        public static readonly bool UseRedisWorkaroundForInterStats = false;


        /// <summary>
        /// Token für den PrintWebservice.
        /// </summary>
        public static readonly Guid TokenPrintWebservice = new Guid("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// wenn wir in der php Middleware die Inter Stats aufrufen, soll sie die Zeit zum Aufbau der selben stehen haben um uns Datenbankprobleme zu
        /// ersparen. Bei Ajax.Interaction.php ist der Anfang und wenn GetBackendInformations.php zum ersten Mal angefragt wird muss jetzt Schluss sein
        /// Angabe in Millisekunden, zusätzlicher Time der bisher gebraucht wurde
        /// </summary>
        public static int GetBackendInformationsInterval = 10000;

        #endregion Produktionsumgebungen
        /// <summary>
        /// Created once, when the type is initialized, so upd_scripts returns the same value for
        /// the life of the process and a different one after a restart.
        /// </summary>
        private static Guid originalGuid = Guid.NewGuid();

        public static string upd_scripts
        {
            // The "N" format writes 32 hex digits with no hyphens or braces.
            get { return originalGuid.ToString("N"); }
        }

        public static string GlaeubigerID = "DE10 ZZZ0 0000 6600 68";

        public static string GlaeubigerOnlineID = "DE10 ZZZ0 0000 6600 68";


        /// <summary>
        /// These fields have no initializers and are filled by the static constructor; because they
        /// are not readonly, any caller can overwrite them afterwards.
        /// </summary>
        public static Version Version;
        public static string Zeit;
        public static string FpVersionLogin;
        public static string FpVersion;
        public static string CurrentReleaseVersion;
        public static string VersionDruck;
        /// <summary>
        /// Both lists are single shared instances, so adding or removing an id is visible to every
        /// caller.
        /// </summary>
        public static List<int> PersonenIdsDev;
        public static List<int> PersonenIdsStage;


        /// <summary>
        /// Field initializers run before this body in text order, so the flag and
        /// ProductionEnvironment already hold their values when they are checked. If it throws,
        /// type initialization fails and every later access to Settings raises
        /// TypeInitializationException.
        /// </summary>
        static Settings()
        {
            //Der Workaround soll nie applicationweit aktiv sein
            if (UseRedisWorkaroundForInterStats && ProductionEnvironment != eProductionEnvironment.LocalWithLiveDB)
            {
                // With UseRedisWorkaroundForInterStats left false, the condition is never true and
                // this line is not reached.
                throw new Exception("if (UseRedisWorkaroundForInterStats && ProductionEnvironment != eProductionEnvironment.LocalWithLiveDB) is true!!! You tried to completly kill our security");
            }

            PersonenIdsDev = new List<int>() { 23, 25, 27, 132, 143, 371 };
            PersonenIdsStage = new List<int>() { 22, 23, 25, 716, 730 };

            Version = typeof(Settings).Assembly.GetName().Version;

            // Zeit is appended to both FpVersionLogin and FpVersion, so editing it here keeps the
            // two strings in step.
            Zeit = "23:15";
            FpVersionLogin = "Mittwoch, 24. April um " + Zeit;
            FpVersion = "24.04.2024 " + Zeit;
            VersionDruck = Version.ToString();
            // A literal that does not depend on Version, so the two values can disagree.
            CurrentReleaseVersion = "v1.105.10";
        }

        /// <summary>
        /// The host follows where the code runs, not which database it uses: DevWithLiveDB gets the
        /// dev host. LiveBackup, DevWithLiveCopyDB, TempWithDevDB and LocalWithDevDBTest have no
        /// case and reach the throwing default.
        /// </summary>
        public static string GetDefaultUrl()
        {

            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.Live:
                case eProductionEnvironment.LiveDR:
                    return "https://cloud.portal.example";

                case eProductionEnvironment.Dev:
                case eProductionEnvironment.DevWithStageDB:
                case eProductionEnvironment.DevWithLiveDB:
                    return "https://devcloud.portal.example";

                case eProductionEnvironment.Stage:
                case eProductionEnvironment.StageWithDevDB:
                case eProductionEnvironment.StageWithLiveDB:
                    return "https://stagecloud.portal.example";

                case eProductionEnvironment.LocalWithDevDB:
                case eProductionEnvironment.LocalWithStageDB:
                case eProductionEnvironment.LocalWithLiveDB:
                case eProductionEnvironment.LocalWithLiveBackup:
                case eProductionEnvironment.LocalWithLiveCopyDB:
                    return "http://localhost";

                default:
                    throw new Exception("Backend not implemented");
            }
        }


        /// <summary>
        /// Grouped like GetDefaultUrl, except that LocalWithDevDBTest also maps to the local
        /// endpoint on port 62450.
        /// </summary>
        public static string GetPrintServiceEndpointURL()
        {
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.Live:
                case eProductionEnvironment.LiveDR:
                    return "https://print-prod.portal.example/api/print";

                case eProductionEnvironment.Dev:
                case eProductionEnvironment.DevWithStageDB:
                case eProductionEnvironment.DevWithLiveDB:
                    return "https://print-dev.portal.example/api/print";

                case eProductionEnvironment.Stage:
                case eProductionEnvironment.StageWithDevDB:
                case eProductionEnvironment.StageWithLiveDB:
                    return "https://print-stage.portal.example/api/print";

                case eProductionEnvironment.LocalWithDevDB:
                case eProductionEnvironment.LocalWithStageDB:
                case eProductionEnvironment.LocalWithLiveDB:
                case eProductionEnvironment.LocalWithLiveBackup:
                case eProductionEnvironment.LocalWithLiveCopyDB:
                case eProductionEnvironment.LocalWithDevDBTest:
                    return "http://localhost:62450/api/print";

                default:
                    // {0} is filled with the enum member's name, for example TempWithDevDB, so the
                    // message shows which environment had no URL.
                    throw new Exception(string.Format("Für ProductionEnvironment {0} gibt es keine passende URL", ProductionEnvironment));
            }
        }

        /// <summary>
        /// Returns true whatever ProductionEnvironment holds.
        /// </summary>
        public static bool IsFPOnline()
        {
            return true;
        }

        /// <summary>
        /// Decides by the database, not the host, so DevWithLiveDB and StageWithLiveDB return true.
        /// </summary>
        public static bool IsLiveDB()
        {
            // LiveBackup, DevWithLiveCopyDB, TempWithDevDB and LocalWithDevDBTest are not
            // listed and throw. The backup and copy variants count as not live here.
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.Live:
                case eProductionEnvironment.LiveDR:
                case eProductionEnvironment.DevWithLiveDB:
                case eProductionEnvironment.StageWithLiveDB:
                case eProductionEnvironment.LocalWithLiveDB:
                    return true;

                case eProductionEnvironment.Dev:
                case eProductionEnvironment.DevWithStageDB:
                case eProductionEnvironment.Stage:
                case eProductionEnvironment.StageWithDevDB:
                case eProductionEnvironment.LocalWithDevDB:
                case eProductionEnvironment.LocalWithStageDB:
                case eProductionEnvironment.LocalWithLiveBackup:
                case eProductionEnvironment.LocalWithLiveCopyDB:
                    return false;

                default:
                    throw new Exception("Backend not implemented");
            }
        }

        /// <summary>
        /// Unlike IsLiveDB, there is no throwing default: every value not listed, including unknown
        /// ones, returns false. StageWithDevDB returns false here because its database is dev.
        /// </summary>
        public static bool IsStageDB()
        {
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.DevWithStageDB:
                case eProductionEnvironment.Stage:
                case eProductionEnvironment.LocalWithStageDB:
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Only the two copy variants return true; LocalWithLiveCopyDB returns false in IsLiveDB.
        /// </summary>
        public static bool IsLiveCopyDB()
        {
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.DevWithLiveCopyDB:
                case eProductionEnvironment.LocalWithLiveCopyDB:
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Goes by the database: StageWithDevDB is true and DevWithStageDB is false. Values not
        /// listed, including LocalWithDevDBTest and TempWithDevDB, return false without throwing.
        /// </summary>
        public static bool IsDevDB()
        {
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.Dev:
                case eProductionEnvironment.StageWithDevDB:
                case eProductionEnvironment.LocalWithDevDB:
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Only the five listed Local cases return true. TempWithDevDB and LocalWithDevDBTest have
        /// no case and throw.
        /// </summary>
        public static bool IsLocal()
        {
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.Live:
                case eProductionEnvironment.LiveBackup:
                case eProductionEnvironment.LiveDR:
                case eProductionEnvironment.Dev:
                case eProductionEnvironment.DevWithStageDB:
                case eProductionEnvironment.DevWithLiveDB:
                case eProductionEnvironment.Stage:
                case eProductionEnvironment.StageWithDevDB:
                case eProductionEnvironment.StageWithLiveDB:
                case eProductionEnvironment.DevWithLiveCopyDB:
                    return false;

                case eProductionEnvironment.LocalWithDevDB:
                case eProductionEnvironment.LocalWithStageDB:
                case eProductionEnvironment.LocalWithLiveDB:
                case eProductionEnvironment.LocalWithLiveBackup:
                case eProductionEnvironment.LocalWithLiveCopyDB:
                    return true;

                default:
                    throw new Exception("Backend not implemented");
            }
        }


        /// <summary>
        /// Never throws: any value not listed, such as TempWithDevDB or LocalWithDevDBTest, falls
        /// to "local". DevWithLiveCopyDB is grouped with dev here.
        /// </summary>
        public static string GetPrefixForEnvironment()
        {
            switch (ProductionEnvironment)
            {
                case eProductionEnvironment.Dev:
                case eProductionEnvironment.DevWithStageDB:
                case eProductionEnvironment.DevWithLiveDB:
                case eProductionEnvironment.DevWithLiveCopyDB:
                    return "dev";

                case eProductionEnvironment.Stage:
                case eProductionEnvironment.StageWithDevDB:
                case eProductionEnvironment.StageWithLiveDB:
                    return "stage";

                case eProductionEnvironment.Live:
                case eProductionEnvironment.LiveBackup:
                case eProductionEnvironment.LiveDR:
                    // The live variants get no prefix at all.
                    return string.Empty;

                default:
                    return "local";
            }
        }
    }



    /// <summary>
    /// Members take implicit values from 0 in declaration order, so Live is 0 and
    /// default(eProductionEnvironment) is Live. Inserting a member anywhere but the end shifts the
    /// numeric value of every member after it.
    /// </summary>
    public enum eProductionEnvironment
    {
        Live,
        LiveBackup,
        LiveDR,

        Dev,
        DevWithStageDB,
        DevWithLiveDB,


        Stage,
        StageWithDevDB,
        StageWithLiveDB,

        LocalWithDevDB,
        LocalWithStageDB,
        LocalWithLiveDB,
        LocalWithLiveBackup,
        LocalWithLiveCopyDB,

        DevWithLiveCopyDB,
        TempWithDevDB,

        LocalWithDevDBTest
    }

}
