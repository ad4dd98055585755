// Fixed point: drop every file with a compile error (method bodies included) until the rest compiles.
// args: <sources> <refs> <root> <xaml list> <out Pending.props>
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

var sources = File.ReadAllLines(args[0]).Where(l => l.Length > 0).Distinct().ToList();
var references = File.ReadAllLines(args[1]).Where(l => l.Length > 0).Distinct()
    .Select(p => (MetadataReference)MetadataReference.CreateFromFile(p)).ToList();
var root = Path.GetFullPath(args[2]).TrimEnd('/') + "/";
var xamls = File.ReadAllLines(args[3]).Where(l => l.Length > 0).ToHashSet();  // xaml pages already known bad, full paths
var badXaml = new HashSet<string>(File.Exists(args[5]) ? File.ReadAllLines(args[5]) : new string[0]);
var options = new CSharpParseOptions(LanguageVersion.CSharp13);
var trees = sources.AsParallel().Select(f => CSharpSyntaxTree.ParseText(File.ReadAllText(f), options, f)).ToList();
string Rel(string p) => p.StartsWith(root) ? p.Substring(root.Length) : p;
// g.cs under obj/ -> its page: obj/<cfg>/<tfm>/<relpath>.g.cs  ->  <relpath>.xaml
string PageOf(string g) {
    var rel = Rel(g); var parts = rel.Split('/');
    var r = string.Join("/", parts.Skip(3)); r = r.Substring(0, r.Length - ".g.cs".Length) + ".xaml";
    return root + r;
}
bool IsG(string p) => p.EndsWith(".g.cs") && Rel(p).StartsWith("obj/") && Rel(p).Split('/').Length > 4;
var removed = new HashSet<string>();  // full paths of .cs and .xaml
foreach (var x in badXaml) { removed.Add(x); if (File.Exists(x + ".cs")) removed.Add(x + ".cs"); }
for (int round = 1; ; round++) {
    var live = trees.Where(t => IsG(t.FilePath) ? !removed.Contains(PageOf(t.FilePath)) : !removed.Contains(t.FilePath)).ToList();
    var comp = CSharpCompilation.Create("x", live, references,
        new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true));
    var bad = live.AsParallel().Where(t => comp.GetSemanticModel(t).GetDiagnostics().Any(d => d.Severity == DiagnosticSeverity.Error))
        .Select(t => t.FilePath).ToList();
    var global = comp.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error && d.Location.SourceTree != null)
        .Select(d => d.Location.SourceTree!.FilePath);
    bad = bad.Concat(global).Distinct().ToList();
    Console.Error.WriteLine($"round {round}: {live.Count} files, {bad.Count} with errors");
    if (bad.Count == 0) break;
    foreach (var b in bad) {
        if (IsG(b)) { var pg = PageOf(b); removed.Add(pg); if (File.Exists(pg + ".cs")) removed.Add(pg + ".cs"); }
        else { removed.Add(b); if (b.EndsWith(".xaml.cs")) removed.Add(b.Substring(0, b.Length - 3)); }
    }
}
var lines = removed.Where(p => p.EndsWith(".cs") || p.EndsWith(".xaml")).OrderBy(p => p, StringComparer.Ordinal)
    .Select(p => p.EndsWith(".xaml") ? $"    <Page Remove=\"{Rel(p)}\" />" : $"    <Compile Remove=\"{Rel(p)}\" />");
File.WriteAllText(args[4], "<Project>\n  <ItemGroup>\n" + string.Join("\n", lines) + "\n  </ItemGroup>\n</Project>\n");
Console.Error.WriteLine($"{removed.Count} files pending");
