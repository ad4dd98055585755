/*
 * Sets up the online planner's view model: sidebar and FAQ come first, then the name, with SOS and
 * video shown and GOC hidden.
 */
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF;

public sealed class FPOnlineViewModel : ViewModelBaseGUIRechentool
{
    #region Constructors

    public FPOnlineViewModel()
    {
        InitSidebarAndFaq();
        Name = "FinanzAplaner Online";
        ShowSOS = true;
        ShowGOC = false;
        ShowVideo = true;
    }

    #endregion Constructors
}
