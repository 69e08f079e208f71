/*
 * Starts the program either as a window or, when given a command-line argument, as a silent run
 * that exports one saved document. Main sets the skin on both paths. RunUnattended reads the
 * configuration XML, creates the configuration type its root element names, loads it, builds the
 * report and passes each enabled output file to Export, which picks the format from the extension.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // The user skin is the look of every window.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = new DevExpress.UserSkins.DalneZa().SkinInfo[0];
            // Any argument selects unattended mode. Only the first is read, as a configuration
            // path, and its result becomes the process exit code.
            if (args.Length > 0)
            {
                return RunUnattended(args[0]);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
            return 0;
        }

        /// <summary>
        /// Loads a saved configuration in silent mode, builds its document and writes the files
        /// that its GenerationOfFiles section names; returns 0 when done, 1 on an error.
        /// </summary>
        internal static int RunUnattended(string configurationFile)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(configurationFile);
                // Passing true makes GetType throw when no type in this assembly matches; the
                // catch turns that into exit code 1.
                Type type = typeof(Program).Assembly.GetType(xml.DocumentElement.GetAttribute(DocumentConfiguration.TypeAttribute), true);
                ReportConfiguration configuration = (ReportConfiguration)Activator.CreateInstance(type);
                configuration.SilentMode = true;
                configuration.Load(xml);
                XtraReport report = (XtraReport)configuration.GetDocument();
                // The pages are built once here, so every export below writes from the same built
                // document.
                report.CreateDocument();
                // Null or disabled entries are skipped. A failing export stops the rest and
                // returns 1, and files already written stay.
                foreach (TypeBoolString file in new TypeBoolString[] { configuration.FileToGenerate1, configuration.FileToGenerate2, configuration.FileToGenerate3 })
                {
                    if (file != null && file.Enabled)
                    {
                        Export(report, file.Value);
                        Console.WriteLine("Written: " + file.Value);
                    }
                }
                return 0;
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception.Message);
                return 1;
            }
        }

        /// <summary>
        /// Writes the report in the format its file extension names.
        /// </summary>
        private static void Export(XtraReport report, string path)
        {
            // For example "Out.PDF" gives ".pdf" and so PDF; an unlisted or missing extension
            // writes plain text.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".pdf": report.ExportToPdf(path); break;
                case ".rtf": report.ExportToRtf(path); break;
                case ".htm":
                case ".html": report.ExportToHtml(path); break;
                case ".mht": report.ExportToMht(path); break;
                case ".xls": report.ExportToXls(path); break;
                case ".xlsx": report.ExportToXlsx(path); break;
                case ".csv": report.ExportToCsv(path); break;
                default: report.ExportToText(path); break;
            }
        }
    }
}
