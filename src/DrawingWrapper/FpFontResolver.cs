using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using PdfSharp.Fonts;

namespace DrawingWrapper
{
    /// <summary>
    /// Font resolver for the Core build of PDFsharp 6, which finds no fonts by itself off Windows.
    /// It maps the families the reports ask for (Arial, Roboto, Inter, Open Sans, the icon fonts) to
    /// font files of this machine: the Windows font folders, and on Linux Debian's fonts-liberation,
    /// whose Liberation Sans has the metrics of Arial. A family without a file of its own is drawn
    /// with the Arial files; a missing bold or italic face is simulated from the regular one.
    /// </summary>
    public sealed class FpFontResolver : IFontResolver
    {
        private static readonly string[] FontFolders =
        {
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Windows", "Fonts"),
            "/usr/share/fonts/truetype/liberation"
        };

        /// <summary>File names per family for regular, bold, italic and bold italic, best first.</summary>
        private static readonly Dictionary<string, string[][]> Families = new Dictionary<string, string[][]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Arial", new[] {
                new[] { "arial.ttf", "LiberationSans-Regular.ttf" },
                new[] { "arialbd.ttf", "LiberationSans-Bold.ttf" },
                new[] { "ariali.ttf", "LiberationSans-Italic.ttf" },
                new[] { "arialbi.ttf", "LiberationSans-BoldItalic.ttf" } } },
            { "Roboto", new[] {
                new[] { "Roboto-Regular.ttf" }, new[] { "Roboto-Bold.ttf" },
                new[] { "Roboto-Italic.ttf" }, new[] { "Roboto-BoldItalic.ttf" } } },
            { "Inter", new[] {
                new[] { "Inter-Regular.ttf", "Inter-Regular.otf" }, new[] { "Inter-Bold.ttf", "Inter-Bold.otf" },
                new[] { "Inter-Italic.ttf", "Inter-Italic.otf" }, new[] { "Inter-BoldItalic.ttf", "Inter-BoldItalic.otf" } } },
            { "Open Sans", new[] {
                new[] { "OpenSans-Regular.ttf" }, new[] { "OpenSans-Bold.ttf" },
                new[] { "OpenSans-Italic.ttf" }, new[] { "OpenSans-BoldItalic.ttf" } } },
            { "Font Awesome", new[] {
                new[] { "fontawesome-webfont.ttf", "FontAwesome.ttf" }, new string[0], new string[0], new string[0] } },
        };

        private static readonly object Lock = new object();

        [ModuleInitializer]
        internal static void Register()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FpFontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string[][] files;
            if (!Families.TryGetValue(familyName ?? "", out files) || FindFile(files[0]) == null)
                files = Families["Arial"];

            string file = FindFile(files[(isBold ? 1 : 0) + (isItalic ? 2 : 0)]);
            if (file != null)
                return new FontResolverInfo(file);

            // No face of that style: the regular face, with bold/italic simulated.
            file = FindFile(files[0]);
            return file == null ? null : new FontResolverInfo(file, isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        private static string FindFile(string[] names)
        {
            foreach (string folder in FontFolders)
            {
                if (string.IsNullOrEmpty(folder))
                    continue;
                foreach (string name in names)
                {
                    string path = Path.Combine(folder, name);
                    if (File.Exists(path))
                        return path;
                }
            }
            return null;
        }
    }
}
