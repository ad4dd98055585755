namespace Steuerelemente
{
    /// <summary>
    /// fpSwitch of the calculator window's tool bar (display on/off).
    /// </summary>
    public class fpImageSwitch : fpSwitch
    {
    }
}
