using System;
using Finanzplaner.PDFGenerator;
using PdfSharp;

namespace Reports
{
    sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Measures a block (draw false), starts a new portrait page when it would run past the
        /// bottom margin, then draws it at currentY and moves currentY below it, as DrawReport does
        /// for each of its blocks.
        /// </summary>
        private void DrawBlock(Func<bool, double> block)
        {
            if (currentY + block(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                pdfWrapper.AddPage(PageOrientation.Portrait);
                currentY = PdfConstants.distance_border_top;
            }
            currentY += block(true) + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// Documents for the advisor: the personal data, the short report with the optimisation
        /// and the pension notice, the variant calculation when a variant plan is set, and the
        /// comparison of the monthly slip with the whole year.
        /// </summary>
        private void DrawAdvisorSection()
        {
            currentY = PdfConstants.distance_border_top;
            currentY += RenderPersonalDataSection() + PdfConstants.distance_between_tables;
            NewPage();
            DrawReport(true, true);
            if (hasBavRoute)
            {
                DrawBlock(draw => RenderVariantInputsTable(currentOutline, draw, draw));
                DrawBlock(draw => RenderVariantCalculation(currentOutline, draw));
                DrawBlock(draw => RenderVariantComparison(currentOutline, draw));
            }
            DrawBlock(DrawMonthlyComparisonTable);
            DrawBlock(DrawYearlyComparisonTable);
            DrawBlock(DrawImportantNotices);
        }

        /// <summary>
        /// Documents for the employer: the employer's comparison of the optimised slip with a plain
        /// gross rise, then the employer's conclusion for each measure that applies.
        /// </summary>
        private void DrawEmployerSection()
        {
            currentY = PdfConstants.distance_border_top;
            // The comparison table files its bookmark under employerOutline, here the section's.
            employerOutline = currentOutline;
            DrawBlock(draw => BuildComparisonTable(draw, draw));
            DrawEmployerConclusions();
            DrawBlock(DrawImportantNotices);
        }

        /// <summary>
        /// The employer's conclusion for each measure that applies.
        /// </summary>
        private void DrawEmployerConclusions()
        {
            if (hasOptimization)
                DrawBlock(DrawEmployerOptimizationConclusion);
            if (hasNewBav)
                DrawBlock(DrawEmployerNewBavConclusion);
            if (hasTwoNewBav)
                DrawBlock(DrawSecondBavEmployerConclusion);
            if (hasTimeAccount)
                DrawBlock(DrawEmployerTimeAccountConclusion);
        }

        /// <summary>
        /// Documents for the employee: the short report with the optimisation (without the
        /// advisor's pension notice), the comparison of the monthly slip with the whole year and
        /// the important notices.
        /// </summary>
        private void DrawEmployeeSection()
        {
            DrawReport(true, false);
            DrawBlock(DrawMonthlyComparisonTable);
            DrawBlock(DrawYearlyComparisonTable);
            DrawBlock(DrawImportantNotices);
        }
    }
}
