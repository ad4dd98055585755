/*
 * Builds a fixed set of logo resource paths and PdfSharp colours from the enum value given to the
 * constructor. The constructor walks an if/else chain over that value; the first matching branch
 * assigns the per-value fields, and any value without its own branch falls to the final else. All
 * fields are readonly, so an instance never changes after construction and different styling needs
 * a new instance. Two colours have field initializers that act as defaults and are replaced only
 * by the branches that assign them.
 */
using PdfSharp.Drawing;

namespace Finanzplaner
{
    public class MIRINIACustomizing
    {
        /// <summary>
        /// Holds the enum value passed to the constructor, unchanged.
        /// </summary>
        public readonly eKnownCompanies Company;
        /// <summary>
        /// These four colours, together with ColorPieChartDeckblatt and ColorBigLettersDeckblatt,
        /// are assigned in every branch including the else, so none of them is left at the struct's
        /// default value.
        /// </summary>
        public readonly XColor ColorVerlaufHeaderDark;
        public readonly XColor ColorVerlaufHeaderMedium;
        public readonly XColor ColorVerlaufHeaderBright;
        public readonly XColor ColorVerlaufFooter;
        /// <summary>
        /// Default footer text colour; six branches replace it and the rest, the else included,
        /// keep gray.
        /// </summary>
        public readonly XColor ColorTextFooter = XColors.Gray;
        public readonly XColor ColorPieChartDeckblatt;
        public readonly XColor ColorBigLettersDeckblatt;
        /// <summary>
        /// Readonly fields with initializers can still be reassigned in the constructor body, which
        /// runs after the initializer; six branches override this default this way.
        /// </summary>
        public readonly XColor ColorBackgroundHeadlines = XColor.FromArgb(170, 197, 223);

        /// <summary>
        /// Both logo paths are set in every branch; most are dotted names under
        /// Finanzplaner.Ressourcen.Bilder, while the fallback is a bare file name.
        /// </summary>
        public readonly string LogoPathResource;
        public readonly string LogoPathResourceFooter;

        /// <summary>
        /// Compares the argument with each listed enum value in turn using ==; a value added to the
        /// enum without a branch here gets the else styling with no error.
        /// </summary>
        public MIRINIACustomizing(eKnownCompanies company)
        {
            Company = company;
            if (company == eKnownCompanies.Fenravex)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Fenravex.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Fenravex.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(160, 195, 200);
                ColorVerlaufHeaderMedium = XColor.FromArgb(111, 146, 169);
                ColorVerlaufHeaderDark = XColor.FromArgb(55, 90, 133);
                ColorVerlaufFooter = XColor.FromArgb(225, 245, 250);
                // Leading zeros in literals such as 06 or 091 are plain decimal in C#, so 06 is 6
                // and 091 is 91.
                ColorPieChartDeckblatt = XColor.FromArgb(06, 86, 166);
                ColorBigLettersDeckblatt = XColor.FromArgb(243, 247, 251);
            }
            else if (company == eKnownCompanies.SVPelvitra)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_SV_PelviTra.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_SV_PelviTra.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(255, 160, 160);
                ColorVerlaufHeaderMedium = XColor.FromArgb(255, 100, 100);
                ColorVerlaufHeaderDark = XColor.FromArgb(255, 0, 0);
                ColorVerlaufFooter = XColor.FromArgb(255, 220, 220);
                ColorPieChartDeckblatt = XColor.FromArgb(255, 66, 66);
                ColorBigLettersDeckblatt = XColor.FromArgb(255, 244, 244);
            }
            else if (company == eKnownCompanies.TelviVia)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.logo_TelviVia.png";
                // The footer logo is a separate image from the main logo here; every branch with a
                // distinct footer logo also overrides ColorTextFooter.
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.logo_TelviVia_White.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(29, 129, 97);
                ColorVerlaufHeaderMedium = XColor.FromArgb(15, 116, 82);
                ColorVerlaufHeaderDark = XColor.FromArgb(000, 103, 66);
                ColorVerlaufFooter = XColor.FromArgb(88, 88, 90);
                ColorTextFooter = XColor.FromArgb(255, 253, 234);

                ColorPieChartDeckblatt = XColor.FromArgb(242, 101, 34);
                ColorBigLettersDeckblatt = XColor.FromArgb(242, 247, 246);
            }
            else if (company == eKnownCompanies.GARVITIA)
            {
                // This branch takes its logo from the Bilder folder itself rather than the
                // Firmenlogos subfolder, and uses the same header colours as the else branch.
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.logo_fponline.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.logo_fponline.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(172, 199, 226);
                ColorVerlaufHeaderMedium = XColor.FromArgb(128, 169, 209);
                ColorVerlaufHeaderDark = XColor.FromArgb(091, 144, 196);
                ColorVerlaufFooter = XColor.FromArgb(231, 239, 247);
                ColorPieChartDeckblatt = XColor.FromArgb(06, 86, 166);
                ColorBigLettersDeckblatt = XColor.FromArgb(243, 247, 251);
            }
            else if (company == eKnownCompanies.Evrenex)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Evrenex.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Evrenex.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(222, 222, 222);
                ColorVerlaufHeaderMedium = XColor.FromArgb(188, 188, 188);
                ColorVerlaufHeaderDark = XColor.FromArgb(111, 111, 111);
                ColorVerlaufFooter = XColor.FromArgb(55, 55, 55);
                ColorPieChartDeckblatt = XColor.FromArgb(06, 86, 166);
                ColorBigLettersDeckblatt = XColor.FromArgb(246, 246, 247);
            }
            else if (company == eKnownCompanies.Albatros)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Albatros.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Albatros.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(035, 060, 088);
                ColorVerlaufHeaderMedium = XColor.FromArgb(018, 045, 077);
                ColorVerlaufHeaderDark = XColor.FromArgb(5, 22, 77);
                ColorVerlaufFooter = XColor.FromArgb(255, 172, 1);
                ColorPieChartDeckblatt = XColor.FromArgb(255, 0, 0);
                ColorBigLettersDeckblatt = XColor.FromArgb(243, 247, 251);

                ColorTextFooter = XColor.FromArgb(000, 000, 000);
                // Copies ColorVerlaufFooter, so this assignment must stay after the footer one;
                // moved above it, it would copy the field's unassigned default XColor instead.
                ColorBackgroundHeadlines = ColorVerlaufFooter;
            }
            else if (company == eKnownCompanies.Landevio)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Landevio.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_LandevioWeiss.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(208, 181, 121);
                ColorVerlaufHeaderMedium = XColor.FromArgb(197, 171, 113);
                ColorVerlaufHeaderDark = XColor.FromArgb(180, 155, 100);
                ColorVerlaufFooter = XColor.FromArgb(88, 88, 90);
                ColorTextFooter = XColor.FromArgb(255, 253, 234);

                ColorPieChartDeckblatt = XColor.FromArgb(242, 101, 34);
                ColorBigLettersDeckblatt = XColor.FromArgb(251, 250, 237);
                // Same RGB values as ColorVerlaufHeaderMedium in this branch, written as a
                // separate literal, so changing one does not change the other.
                ColorBackgroundHeadlines = XColor.FromArgb(197, 171, 113);
            }
            else if (company == eKnownCompanies.Zallenor)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Zallenor.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Zallenor_Footer.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(95, 109, 157);
                ColorVerlaufHeaderMedium = XColor.FromArgb(52, 69, 122);
                ColorVerlaufHeaderDark = XColor.FromArgb(000, 31, 084);
                ColorVerlaufFooter = XColor.FromArgb(44, 46, 53);
                ColorTextFooter = XColor.FromArgb(255, 253, 234);

                ColorPieChartDeckblatt = XColor.FromArgb(242, 101, 34);
                ColorBigLettersDeckblatt = XColor.FromArgb(244, 244, 244);
                // Same values as ColorVerlaufHeaderBright here, as a separate literal rather than
                // a copy of that field.
                ColorBackgroundHeadlines = XColor.FromArgb(95, 109, 157);
            }
            else if (company == eKnownCompanies.Ergo)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Ergo.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Ergo.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(234, 82, 107);
                ColorVerlaufHeaderMedium = XColor.FromArgb(218, 050, 075);
                ColorVerlaufHeaderDark = XColor.FromArgb(186, 18, 043);
                ColorVerlaufFooter = XColor.FromArgb(255, 220, 220);
                ColorPieChartDeckblatt = XColor.FromArgb(255, 66, 66);
                ColorBigLettersDeckblatt = XColor.FromArgb(255, 244, 244);
                // Again repeats ColorVerlaufHeaderBright's values as its own literal.
                ColorBackgroundHeadlines = XColor.FromArgb(234, 082, 107);
            }
            else if (company == eKnownCompanies.Stuttgarter)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Stuttgarter.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_Stuttgarter.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(000, 165, 226);
                ColorVerlaufHeaderMedium = XColor.FromArgb(000, 100, 165);
                ColorVerlaufHeaderDark = XColor.FromArgb(000, 035, 085);
                ColorVerlaufFooter = XColor.FromArgb(225, 245, 250);
                ColorPieChartDeckblatt = XColor.FromArgb(06, 86, 166);
                ColorBigLettersDeckblatt = XColor.FromArgb(243, 247, 251);

                ColorTextFooter = XColor.FromArgb(000, 000, 000);
                // Copies the footer colour as in the branch above, with the same ordering
                // requirement.
                ColorBackgroundHeadlines = ColorVerlaufFooter;
            }
            else if (company == eKnownCompanies.DalvaRel)
            {
                LogoPathResource = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_FendaZa.png";
                LogoPathResourceFooter = "Finanzplaner.Ressourcen.Bilder.Firmenlogos.Logo_FendaZa.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(030, 136, 190);
                ColorVerlaufHeaderMedium = XColor.FromArgb(039, 153, 209);
                ColorVerlaufHeaderDark = XColor.FromArgb(047, 166, 230);
                ColorVerlaufFooter = XColor.FromArgb(236, 248, 247);
                ColorPieChartDeckblatt = XColor.FromArgb(06, 86, 166);
                ColorBigLettersDeckblatt = XColor.FromArgb(243, 247, 251);

                ColorTextFooter = XColor.FromArgb(000, 000, 000);
                // Same copy of ColorVerlaufFooter, which likewise must stay after that field is
                // set.
                ColorBackgroundHeadlines = ColorVerlaufFooter;
            }
            else
            {
                // Fallback for every enum value not matched above; ColorTextFooter and
                // ColorBackgroundHeadlines keep their initializer values here.
                LogoPathResource = "KEIN_LOGO.png";
                LogoPathResourceFooter= "KEIN_LOGO.png";
                ColorVerlaufHeaderBright = XColor.FromArgb(172, 199, 226);
                ColorVerlaufHeaderMedium = XColor.FromArgb(128, 169, 209);
                ColorVerlaufHeaderDark = XColor.FromArgb(091, 144, 196);
                ColorVerlaufFooter = XColor.FromArgb(236, 248, 247);
                ColorPieChartDeckblatt = XColor.FromArgb(06, 86, 166);
                ColorBigLettersDeckblatt = XColor.FromArgb(243, 247, 251);
            }
        }
    }
}
