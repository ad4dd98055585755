namespace Finanzplaner.Allgemein;

/// <summary>
/// Helps open FAQ links in web browser.
/// </summary>
public sealed class FAQHelper
{
    public FAQHelper()
    {

    }
    /// <summary>
    /// Opens the corresponding FAQ link in the default web browser.
    /// </summary>
    /// <param name="tool">Tool in question.</param>
    /// <remarks>see us-574</remarks>
    public static void OpenLink(string tool)
    {
        var url = "https://support.helpcenter.example/knowledge";
        if (!string.IsNullOrEmpty(tool))
        {
            url = url + "/" + tool;
        }

        MiddlewareModel.Allgemein.ProcessHelper.StartProcess(url);
    }

}
