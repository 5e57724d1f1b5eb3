/*
 * Finds the folder of the running executable, checks that the embedded python.exe and the launcher
 * script are there, and starts that interpreter on the script without a console window. It returns
 * 1 after a message box when files are missing or the start fails, otherwise 0.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

// Petit exécutable de Windows : double-clic => lance le lanceur.
// Il pointe sur le Python embarqué du dossier et lance python.exe
// directement, sans fenêtre noire qui clignote.
internal static class Programme
{
    [STAThread]
    private static int Main()
    {
        string dossier = System.IO.Path.GetDirectoryName(
            Assembly.GetExecutingAssembly().Location);

        string python = System.IO.Path.Combine(dossier, "python", "python.exe");
        string lanceur = System.IO.Path.Combine(dossier, "lanceur", "lanceur_cendrelune.py");

        if (!System.IO.File.Exists(python) || !System.IO.File.Exists(lanceur))
        {
            MessageBox.Show(
                "Il manque des fichiers à côté du lanceur.\n\n"
                + "Décompressez d'abord tout le fichier .zip "
                + "(clic droit > « Extraire tout »), puis ouvrez "
                + "« Lanceur Cendrelune » dans le dossier Cendrelune.",
                "Cendrelune", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 1;
        }

        // -I isolates Python from user environment variables and site-packages, -B stops .pyc
        // writing, and the quotes keep a path with spaces as one argument.
        ProcessStartInfo info = new ProcessStartInfo(
            python, "-I -B \"" + lanceur + "\"");
        info.WorkingDirectory = dossier;
        // Required for CreateNoWindow to take effect.
        info.UseShellExecute = false;
        info.CreateNoWindow = true;

        try
        {
            // Not awaited, so 0 means started, not finished.
            Process.Start(info);
        }
        catch (Exception problem)
        {
            MessageBox.Show(
                "Windows a refusé d'ouvrir le lanceur : " + problem.Message,
                "Cendrelune", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return 1;
        }
        return 0;
    }
}
