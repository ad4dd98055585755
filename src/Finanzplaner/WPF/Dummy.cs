/*
 * Declares an empty sealed subclass of ViewModelBaseGUI with no members of its own.
 */
using System.Windows;
using Finanzplaner.Common;
using Finanzplaner.Data;

namespace Finanzplaner.WPF
{
    public sealed class Dummy : Finanzplaner.ViewModel.ViewModelBaseGUI
    {        
    }
}
