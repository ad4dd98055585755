// The code was written for PDFsharp 1.50, where XFontStyle is the flags enum Regular/Bold/Italic/...;
// in PDFsharp 6 that enum is XFontStyleEx (same members) and XFontStyle is a struct.
global using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
