/*
 * Bundles this installation's product data and its monthly print and usage counters, and uploads
 * them to the Evtator service in one fire-and-forget call. Callers fill the properties first and
 * then call SendToEvtatorServiceASync. That method copies the properties one by one into an
 * UpdateDruckStatsRequest, and a continuation closes or aborts the client once the call has ended.
 */
using System;
using Finanzplaner.Allgemein.Update;
using Finanzplaner.EvtatorService;

namespace Finanzplaner.Schnittstellen.DruckStats
{
    /// <summary>
    /// The usage and print statistics of this installation (counters as CSV: this month, last
    /// month, the month before), sent to the Evtator service (UpdateDruckStats).
    /// </summary>
    public sealed class TransferData
    {
        private static readonly Guid Token = new Guid("00000000-0000-0000-0000-000000000000");

        /// <summary>FP Offline oder FP Online.</summary>
        public string FPProdukttyp { get; set; }
        public string Produktnummer { get; set; }
        public string Vermittlerstatus { get; set; }
        /// <summary>True for a demo (unregistered) installation.</summary>
        public bool IsDemo { get; set; }
        public string Username { get; set; }
        public bool IsDranevel24 { get; set; }

        public string CSVPaper { get; set; }
        public string CSVPaperLastMonth { get; set; }
        public string CSVPaperPenultimateMonth { get; set; }
        public string CSVPreview { get; set; }
        public string CSVPreviewLastMonth { get; set; }
        public string CSVPreviewPenultimateMonth { get; set; }
        public string CSVPdf { get; set; }
        public string CSVPdfLastMonth { get; set; }
        public string CSVPdfPenultimateMonth { get; set; }
        public string CSVRechnerStarts { get; set; }
        public string CSVRechnerStartsLastMonth { get; set; }
        public string CSVRechnerStartsPenultimateMonth { get; set; }

        /// <summary>
        /// Starts the upload and returns at once; a failure on the way is dropped (statistics
        /// never stop the program).
        /// </summary>
        public void SendToEvtatorServiceASync()
        {
            // The client lives only in this call; the continuation below captures it and alone
            // decides when it is released.
            EvtatorServiceClient client = EvtatorConnector.GetDefaultClient(null);
            // The returned task is not handed back, so the caller cannot wait for or observe the
            // upload; the method returns as soon as the request has been started.
            client.UpdateDruckStatsAsync(new UpdateDruckStatsRequest
            {
                Token = Token,
                FPProdukttyp = FPProdukttyp,
                Produktnummer = Produktnummer,
                Vermittlerstatus = Vermittlerstatus,
                IsDemo = IsDemo,
                Username = Username,
                IsDranevel24 = IsDranevel24,
                CSVPaper = CSVPaper,
                CSVPaperLastMonth = CSVPaperLastMonth,
                CSVPaperPenultimateMonth = CSVPaperPenultimateMonth,
                CSVPreview = CSVPreview,
                CSVPreviewLastMonth = CSVPreviewLastMonth,
                CSVPreviewPenultimateMonth = CSVPreviewPenultimateMonth,
                CSVPdf = CSVPdf,
                CSVPdfLastMonth = CSVPdfLastMonth,
                CSVPdfPenultimateMonth = CSVPdfPenultimateMonth,
                CSVRechnerStarts = CSVRechnerStarts,
                CSVRechnerStartsLastMonth = CSVRechnerStartsLastMonth,
                CSVRechnerStartsPenultimateMonth = CSVRechnerStartsPenultimateMonth
            }).ContinueWith(t =>
            {
                // Runs when the request ends, whether it succeeded or not; a cancelled task is not
                // faulted and therefore goes to Close.
                if (t.IsFaulted)
                {
                    // Reading Task.Exception marks the failure as observed, so it is not raised
                    // later as an unobserved task exception.
                    var ignoriert = t.Exception;
                    // A failed call may leave the channel faulted, and Close on a faulted
                    // communication object throws, so Abort releases it without that handshake.
                    client.Abort();
                }
                else
                {
                    client.Close();
                }
            });
        }
    }
}
