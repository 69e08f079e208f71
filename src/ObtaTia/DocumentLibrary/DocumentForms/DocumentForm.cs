using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.DocumentLibrary.DocumentForms
{
    /// <summary>
    /// The tabbed page that shows a configuration's generated document.
    /// </summary>
    public class DocumentForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly TextBox documentText;

        /// <summary>
        /// Identifies the configuration shown, so that it opens again in this page.
        /// </summary>
        public string InternalName;

        /// <summary>
        /// True while the document is being generated.
        /// </summary>
        public bool IsBusy;

        public object Document;

        public DocumentForm()
        {
            documentText = new TextBox();
            documentText.Multiline = true;
            documentText.ReadOnly = true;
            documentText.WordWrap = false;
            documentText.ScrollBars = ScrollBars.Both;
            documentText.Dock = DockStyle.Fill;
            documentText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            Controls.Add(documentText);
        }

        public string DocumentText
        {
            get { return documentText.Text; }
        }

        /// <summary>
        /// Builds the configuration's document and shows its text; an error is shown instead.
        /// </summary>
        public void ShowDocument(DocumentConfiguration configuration)
        {
            IsBusy = true;
            try
            {
                InternalName = configuration.GetType().FullName;
                Text = configuration.Title;
                configuration.DocumentForm = this;
                Document = configuration.GetDocument();
                XtraReport report = Document as XtraReport;
                if (report != null)
                {
                    report.CreateDocument();
                    documentText.Text = report.DocumentText;
                }
                else
                {
                    documentText.Text = Convert.ToString(Document);
                }
            }
            catch (Exception exception)
            {
                documentText.Text = "The document could not be generated: " + exception.Message;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
