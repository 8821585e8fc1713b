/*
 * Reads substitution rules, one "from -> to" pair per line, into the kernel environment's
 * substitution table, and reports any failure to the user instead of throwing.
 */
using System;
using System.IO;
using RFCKernel;

namespace RFCLauncher.loaders {

    public static class SubstitutionsLoader {

        public static void LoadSubstitutions(String file, KernelEnvironment kenv, Launcher launcher) {
            try {
                using (StreamReader reader = new StreamReader(file)) {
                    String line = reader.ReadLine();

                    while (line != null) {
                        if (!line.Trim().Equals("")) {
                            String[] split = line.Split(new String[] { "->" }, StringSplitOptions.RemoveEmptyEntries);

                            // Lines that do not split into exactly two parts are skipped:
                            // "a->b->c" gives three and "a->" gives one. Whitespace-only sides are
                            // not removed by the split, so " ->b" adds an empty key.
                            if (split.Length == 2) {
                                kenv.Substitutions.Add(split[0].Trim(), split[1].Trim());
                            }
                        }
                        line = reader.ReadLine();
                    }
                    reader.Close();
                }
            }
            catch (Exception ex) {
                // Errors are reported through Invoke so the dialog runs on the launcher's UI
                // thread.
                launcher.Invoke(new Launcher.ShowErrorDelegate(launcher.ShowError), new Object[] { ex.Message });
            }
        }
    }
}
