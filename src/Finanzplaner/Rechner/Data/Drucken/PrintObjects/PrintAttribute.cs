/*
 * Defines a marker attribute for classes, properties and fields. By default an entry is checked
 * and needs the Basic version; the hidden, root-label and subnode flags default to false.
 */
using System;

namespace Finanzplaner.Rechner.Data.Drucken.PrintObjects
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PrintAttribute : Attribute
    {
        public bool IsChecked { get; set; } = true;
        public eFPVersion MinVersion { get; set; } = eFPVersion.Basic;
        public bool IsHidden { get; set; }
        public bool IsRootLabel { get; set; }
        public bool HasSubnodes { get; set; }
    }
}
