// Stand-in for the GOLD Parser Builder's command line, which no package registry serves. It
// builds no parse tables: it writes <name>.cgt beside the grammar source named by its argument,
// holding a line that says so and then the source, so the launcher's grammar step has its file.
using System;
using System.IO;

namespace GoldBuilder {
    internal static class Program {
        private static int Main(String[] args) {
            String source = args[0];
            String binary = Path.ChangeExtension(source, ".cgt");
            File.WriteAllText(binary, "Grammar builder stand-in: no parse tables, the source follows." + Environment.NewLine + File.ReadAllText(source));
            return 0;
        }
    }
}
